/*
 * Flat row for one account transaction line. It repeats the line's own columns and adds the
 * transaction type names, the account's name and contact fields, the account's notes as
 * AccountNotes, a Description and the currency name. With no navigation properties, a line can be
 * shown without loading its account, type or currency separately.
 */
namespace MelteVo.Data
{
    using System;
    
    public partial class view_accounts_transactions
    {
        public int ID { get; set; }
        public string TranxNb { get; set; }
        public string Ref { get; set; }
        public int TranxID { get; set; }
        public string TypeEn { get; set; }
        public string TypeAr { get; set; }
        public int AID { get; set; }
        public string Name { get; set; }
        public string Mobile { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
        public string Email { get; set; }
        public string AccountNotes { get; set; }
        public string Description { get; set; }
        public double Debit { get; set; }
        public double Credit { get; set; }
        public string Notes { get; set; }
        public System.DateTime Date { get; set; }
        public int CurID { get; set; }
        public string Currency { get; set; }
        public double CurRate { get; set; }
        public string Username { get; set; }
        public string ServiceCode { get; set; }
        public Nullable<System.DateTime> Month { get; set; }
    }
}
