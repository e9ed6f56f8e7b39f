/*
 * Service identified by a string Code; account, voucher and account_transaction store this code as
 * ServiceCode.
 */
namespace MelteVo.Data
{
    public partial class service
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public int CatId { get; set; }
        public double CostPrice { get; set; }
        public double SalePrice { get; set; }
    }
}
