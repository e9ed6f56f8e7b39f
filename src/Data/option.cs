/*
 * Three integer settings stored under an ID, with no navigation to other entities.
 */
namespace MelteVo.Data
{
    public partial class option
    {
        public int ID { get; set; }
        public int CashID { get; set; }
        public int SalesID { get; set; }
        public int PurchasesID { get; set; }
    }
}
