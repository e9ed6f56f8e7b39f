/*
 * Numeric codes for invoice and voucher kinds. Every member has an explicit value, so reordering
 * members keeps the numbers.
 */
namespace MelteVo.Tools
{
    public class MyTransactions
    {
        public enum Invoice
        {
            Sales = 1,
            ReturnSales = 2,
            Purchase = 3,
            ReturnPurchase = 4
        }

        public enum Voucher
        {
            Pay = 20, //  سند صرف
            Receipt = 22  //  سند قبض
        }
    }
}
