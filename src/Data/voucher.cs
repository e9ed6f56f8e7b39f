/*
 * Voucher for one Amount between the accounts AID and AAID, with an optional Month, a service code
 * and a CostPrice. It shares its TranxNb, TranxID, date, amount and currency columns with journal.
 * FrmMaintenance follows its journal navigation to delete the journal and that journal's
 * transaction lines along with the voucher.
 */
namespace MelteVo.Data
{
    using System;
    
    public partial class voucher
    {
        public string TranxNb { get; set; }
        public string Ref { get; set; }
        public int TranxID { get; set; }
        public System.DateTime Date { get; set; }
        public Nullable<System.DateTime> Month { get; set; }
        public double Amount { get; set; }
        public int AID { get; set; }
        public int AAID { get; set; }
        public int CurID { get; set; }
        public double CurRate { get; set; }
        public string Notes { get; set; }
        public string Username { get; set; }
        public string ServiceCode { get; set; }
        public double CostPrice { get; set; }
    
        public virtual account account { get; set; }
        public virtual account account1 { get; set; }
        public virtual currency currency { get; set; }
        public virtual journal journal { get; set; }
        public virtual transaction_type transaction_type { get; set; }
    }
}
