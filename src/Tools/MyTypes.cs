/*
 * Enumerations for grouping kinds, form editing states, account tree types and privilege groups.
 * OtherGroup numbers its members implicitly from 1, so Region is 2 and Bridge is 3. Every other
 * enum sets each value explicitly, and TypeAccount and TypePrivileges leave gaps between values.
 */
namespace MelteVo.Tools
{
    public class MyTypes
    {
        public enum OtherGroup
        {
            Category = 1,
            Region,
            Bridge
        }

        public enum State
        {
            Insert = 1,
            Select = 2,
            Update = 3,
            View = 4
        }
        /// <summary>
        /// قائمه أنواع شجرة الحسابات 
        /// </summary>
        public enum TypeAccount
        {
            None = 0,
            Client = 411,        //   عملاء
            Workers = 428,        //   موظفين    
            Cash = 530,
            Expense = 626,
            Income = 778        //   ايرادات الخدمات  
        }

        public enum TypePrivileges
        {
            Account = 1,
            Voucher = 3,
            Service = 4,
            Other = 7

        }
    }
}
