/*
 * One debit or credit line against a single account, tied to its journal entry through TranxNb and
 * to its type and currency through TranxID and CurID.
 */
namespace MelteVo.Data
{
    using System;
    
    public partial class account_transaction
    {
        public int ID { get; set; }
        public string TranxNb { get; set; }
        public string Ref { get; set; }
        public int TranxID { get; set; }
        public int AID { get; set; }
        public double Debit { get; set; }
        public double Credit { get; set; }
        public string Notes { get; set; }
        public System.DateTime Date { get; set; }
        public int CurID { get; set; }
        /// <summary>
        /// The rate is stored on the line itself, so later edits to currency.Rate do not change it.
        /// </summary>
        public double CurRate { get; set; }
        public string Username { get; set; }
        public string ServiceCode { get; set; }
        public Nullable<System.DateTime> Month { get; set; }
    
        public virtual account account { get; set; }
        public virtual transaction_type transaction_type { get; set; }
        public virtual currency currency { get; set; }
        public virtual journal journal { get; set; }
    }
}
