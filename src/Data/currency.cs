/*
 * Currency with a name and a Rate. Transaction lines, journal entries and vouchers refer to it by
 * CurID but store their own CurRate, so changing Rate here leaves the rates on existing rows as
 * they are.
 */
namespace MelteVo.Data
{
    using System.Collections.Generic;
    
    public partial class currency
    {
        public currency()
        {
            this.account_transaction = new HashSet<account_transaction>();
            this.journal = new HashSet<journal>();
            this.voucher = new HashSet<voucher>();
        }
    
        public int ID { get; set; }
        public string Name { get; set; }
        public double Rate { get; set; }
    
        public virtual ICollection<account_transaction> account_transaction { get; set; }
        public virtual ICollection<journal> journal { get; set; }
        public virtual ICollection<voucher> voucher { get; set; }
    }
}
