/*
 * Flat voucher row: the voucher's columns plus the type names, two account name columns Account1
 * and Account2 beside AID and AAID, the currency name and a Description next to ServiceCode. Like
 * the other view rows, it has no navigation properties.
 */
namespace MelteVo.Data
{
    using System;
    
    public partial class view_vouchers
    {
        public string TranxNb { get; set; }
        public string Ref { get; set; }
        public int TranxID { get; set; }
        public string TypeEn { get; set; }
        public string TypeAr { get; set; }
        public System.DateTime Date { get; set; }
        public double Amount { get; set; }
        public int AID { get; set; }
        public string Account1 { get; set; }
        public int AAID { get; set; }
        public string Account2 { get; set; }
        public int CurID { get; set; }
        public string Currency { get; set; }
        public double CurRate { get; set; }
        public string Notes { get; set; }
        public string Username { get; set; }
        public string ServiceCode { get; set; }
        public string Description { get; set; }
        public double CostPrice { get; set; }
        public Nullable<System.DateTime> Month { get; set; }
    }
}
