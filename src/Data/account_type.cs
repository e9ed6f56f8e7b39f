/*
 * Account category with English and Arabic names; accounts refer to it through TID, and the
 * account collection starts empty in the constructor.
 */
namespace MelteVo.Data
{
    using System.Collections.Generic;
    
    public partial class account_type
    {
        public account_type()
        {
            this.account = new HashSet<account>();
        }
    
        public int TID { get; set; }
        public string NameEn { get; set; }
        public string NameAr { get; set; }
        public int GenID { get; set; }
    
        public virtual ICollection<account> account { get; set; }
    }
}
