/*
 * Flat row for an account: the account's own columns plus the type names TypeEn and TypeAr, the
 * ServiceName and a Region name beside RegionId. It has no navigation properties, so a query
 * returns every column it needs without loading related entities.
 */
namespace MelteVo.Data
{
    using System;
    
    public partial class view_accounts
    {
        public int AID { get; set; }
        public int TID { get; set; }
        public string TypeEn { get; set; }
        public string TypeAr { get; set; }
        public string Name { get; set; }
        public System.DateTime DOB { get; set; }
        public string Mobile { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
        public string Email { get; set; }
        public string Notes { get; set; }
        public int Active { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public string ServiceCode { get; set; }
        public string ServiceName { get; set; }
        public double ServicePrice { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public string IP { get; set; }
        public int RegionId { get; set; }
        public string Region { get; set; }
    }
}
