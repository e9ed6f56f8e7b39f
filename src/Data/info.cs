/*
 * Company contact details, with the logo stored as raw image bytes in Logo and no links to other
 * entities.
 */
namespace MelteVo.Data
{
    public partial class info
    {
        public int ID { get; set; }
        public string Company { get; set; }
        public string Address { get; set; }
        public string Mobile { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string Fax { get; set; }
        public string Website { get; set; }
        public byte[] Logo { get; set; }
    }
}
