/*
 * Text looked up by Key, with an English form and an Arabic form.
 */
namespace MelteVo.Data
{
    public partial class translation
    {
        public int ID { get; set; }
        public string Key { get; set; }
        public string NameEn { get; set; }
        public string NameAr { get; set; }
    }
}
