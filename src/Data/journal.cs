/*
 * Record of one Amount moved between two accounts, AID and AAID, exposed as account and account1.
 * Its account_transaction collection holds the per-account lines linked to it, and voucher is its
 * single matching voucher. FrmMaintenance deletes all three together.
 */
namespace MelteVo.Data
{
    using System;
    using System.Collections.Generic;
    
    public partial class journal
    {
        public journal()
        {
            this.account_transaction = new HashSet<account_transaction>();
        }
    
        public string TranxNb { get; set; }
        public string Ref { get; set; }
        public int TranxID { get; set; }
        public System.DateTime Date { get; set; }
        public double Amount { get; set; }
        public int AID { get; set; }
        public int AAID { get; set; }
        public int CurID { get; set; }
        public double CurRate { get; set; }
        public string Username { get; set; }
    
        public virtual account account { get; set; }
        public virtual account account1 { get; set; }
        public virtual ICollection<account_transaction> account_transaction { get; set; }
        public virtual currency currency { get; set; }
        public virtual transaction_type transaction_type { get; set; }
        public virtual voucher voucher { get; set; }
    }
}
