/*
 * Numeric privilege codes grouped by area and checked through MyTools.HavePrivilege, as
 * MyDb.DeleteVoucher does. Each nested class holds one block of codes: accounts 100–104, vouchers
 * 131–136, services 140–144 and other functions 171–181.
 */
namespace MelteVo.Tools
{
    public class MyPrivileges
    {
        #region Tables

        public class P1Account
        {
            public static int AddAccount = 100;
            public static int DeleteAccount = 101;
            public static int EditAccount = 102;
            public static int ViewAccount = 103;
            public static int AccountTransactions = 104;
        }

        /// <summary>
        /// AllowVoucherDelete is the code MyDb.DeleteVoucher requires before it asks for
        /// confirmation.
        /// </summary>
        public class P3Voucher
        {
            public static int ViewVoucher = 131;
            public static int AllowVoucherDelete = 132;
            public static int AllowVoucherEdit = 133;
            public static int Pay = 134;
            public static int Receipt = 135;
            public static int Monthly = 136;
        }

        public class P4Service
        {
            public static int AddService = 140;
            public static int DeleteService = 141;
            public static int EditService = 142;
            public static int ViewService = 143;
            public static int ServiceTransactions = 144;
        }


        public class P7Other
        {
            public static int OtherTables = 171;
            public static int Users = 172;
            public static int Currencies = 173;
            public static int Information = 174;
            public static int Maintenance = 175;
            public static int Translations = 176;
            public static int Transactions = 177;
            public static int DesignReport = 178;
            public static int Reports = 179;
            public static int BackupRestore = 180;
            public static int Options = 181;
        }

        #endregion Tables
    }
}
