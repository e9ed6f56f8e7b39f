/*
 * Service row with its category name added in Category beside the bare CatId.
 */
namespace MelteVo.Data
{
    public partial class view_services
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public int CatId { get; set; }
        public string Category { get; set; }
        public double CostPrice { get; set; }
        public double SalePrice { get; set; }
    }
}
