/*
 * Row type for an account, linked to its account_type through TID and to the transaction lines,
 * journal entries and vouchers that refer to it. Journal and voucher each get two collections
 * because each of those rows points at two accounts, AID and AAID.
 */
namespace MelteVo.Data
{
    using System;
    using System.Collections.Generic;
    
    public partial class account
    {
        /// <summary>
        /// Every collection starts empty, so items can be added to a new account before it is
        /// saved.
        /// </summary>
        public account()
        {
            this.account_transaction = new HashSet<account_transaction>();
            this.journal = new HashSet<journal>();
            this.journal1 = new HashSet<journal>();
            this.voucher = new HashSet<voucher>();
            this.voucher1 = new HashSet<voucher>();
        }
    
        public int AID { get; set; }
        public int TID { get; set; }
        public string Name { get; set; }
        public System.DateTime DOB { get; set; }
        public string Mobile { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
        public string Email { get; set; }
        public string Notes { get; set; }
        public int Active { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        /// <summary>
        /// A string matched against service.Code; there is no navigation to service, and
        /// view_accounts carries the matching ServiceName beside it.
        /// </summary>
        public string ServiceCode { get; set; }
        public double ServicePrice { get; set; }
        public string IP { get; set; }
        public int RegionId { get; set; }
    
        public virtual account_type account_type { get; set; }
        public virtual ICollection<account_transaction> account_transaction { get; set; }
        public virtual ICollection<journal> journal { get; set; }
        public virtual ICollection<journal> journal1 { get; set; }
        public virtual ICollection<voucher> voucher { get; set; }
        public virtual ICollection<voucher> voucher1 { get; set; }
    }
}
