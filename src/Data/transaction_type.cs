/*
 * English and Arabic names for each TranxID, the type code that transaction lines, journal entries
 * and vouchers all carry. FrmMaintenance lists only the types whose TranxID is above 15, and it
 * shows NameAr or NameEn according to the language option.
 */
namespace MelteVo.Data
{
    using System.Collections.Generic;
    
    public partial class transaction_type
    {
        public transaction_type()
        {
            this.account_transaction = new HashSet<account_transaction>();
            this.journal = new HashSet<journal>();
            this.voucher = new HashSet<voucher>();
        }
    
        public int TranxID { get; set; }
        public string NameEn { get; set; }
        public string NameAr { get; set; }
    
        public virtual ICollection<account_transaction> account_transaction { get; set; }
        public virtual ICollection<journal> journal { get; set; }
        public virtual ICollection<voucher> voucher { get; set; }
    }
}
