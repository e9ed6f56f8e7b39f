/*
 * Privilege entry with an integer Type and English and Arabic names.
 */
namespace MelteVo.Data
{
    using System;
    
    public partial class privilege
    {
        public int ID { get; set; }
        public int Type { get; set; }
        public string NameEn { get; set; }
        public string NameAr { get; set; }
    }
}
