/*
 * Application-wide static state shared across the tools. It holds the message helper used for
 * questions, confirmations and errors, the loaded options, the current user and company
 * information, the lookup lists and the translation list. The fields are plain mutable statics, so
 * they must be loaded before readers such as MyStyles use them. MyStyles dereferences MyOptions
 * and Translation without a null check.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ElveVoLib;
using MelteVo.Data;

namespace MelteVo.Tools
{
    public static class MyInformation
    {
        public static ElveVoMessage Msg = new ElveVoMessage(Application.ProductName);

        public static ElveVoMail ElveVoMail = new ElveVoMail(40000);

        public static readonly string FireBasePath = "https://YOUR_FIREBASE_PROJECT.firebaseio.com/";
        public static readonly string FireBaseSecret = "YOUR_FIREBASE_SECRET";

        public static readonly string MySqlBinPath = Application.StartupPath + "\\mysql.txt";

        public static string LcCurrencyName;
        public static MyXml.MyOptions MyOptions;

        public static string MySqlPath;

        public static List<account_type> AccountTypes;
        public static List<currency> Currencies;
        public static info Info;
        public static bool IsRegistered = false;
        public static user User;
        public static option Option;
        /// <summary>
        /// Forms that open a voucher. FrmManageVoucher also serves as the trial's voucher limit.
        /// </summary>
        public enum Source
        {
            FrmMonthly = 1,
            FrmManageVoucher = 20
        }

        public static readonly string YandexKey = "YOUR_YANDEX_TRANSLATE_KEY";


        public static List<translation> Translation;
    }
}
