/*
 * A single integer counter, NextBarcode, stored under an ID.
 */
namespace MelteVo.Data
{
    public partial class next_barcode
    {
        public int ID { get; set; }
        public int NextBarcode { get; set; }
    }
}
