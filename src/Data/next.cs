/*
 * An integer counter and a letter string, stored under an ID.
 */
namespace MelteVo.Data
{
    public partial class next
    {
        public int ID { get; set; }
        public int AutoNbNext { get; set; }
        public string AutoNbLetter { get; set; }
    }
}
