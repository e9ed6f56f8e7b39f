/*
 * Bilingual group name keyed by CID, with the other rows that carry the same CID collected in
 * other.
 */
namespace MelteVo.Data
{
    using System.Collections.Generic;
    
    public partial class other_group
    {
        public other_group()
        {
            this.other = new HashSet<other>();
        }
    
        public int CID { get; set; }
        public string NameEn { get; set; }
        public string NameAr { get; set; }
    
        public virtual ICollection<other> other { get; set; }
    }
}
