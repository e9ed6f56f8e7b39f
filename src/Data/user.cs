/*
 * Login record with an integer Active flag and all of the user's privileges held in one string.
 */
namespace MelteVo.Data
{
    public partial class user
    {
        public int UID { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public int Active { get; set; }
        public string Privileges { get; set; }
    }
}
