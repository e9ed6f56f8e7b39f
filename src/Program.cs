/*
 * Prepares files, options and culture, then runs the splash form as the main form. It creates the
 * empty MySQL path file and the backup folder, and writes a default options XML on first run
 * before reading the options into MyInformation. The culture comes from settings, adjusted to the
 * configured date and time formats and fixed number formats. Any exception is shown and logged,
 * and Main then returns.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ElveVoLib;
using MelteVo.Data;
using MelteVo.Tools;
using InteractivePreGeneratedViews;
using Syncfusion.Windows.Forms;
using Syncfusion.WinForms.Themes;
using Syncfusion.WinForms.Controls;

namespace MelteVo
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                ElveVoFunctions.GrantAccess(Application.StartupPath);

                // The empty file is read later by the splash, which treats an empty first line as
                // no known MySQL path.
                if (!File.Exists(MyInformation.MySqlBinPath))
                {
                    using (File.Create(MyInformation.MySqlBinPath))
                    {
                    }
                }

                if (!Directory.Exists(MyBackup.DefaultBackupDirectory)) Directory.CreateDirectory(MyBackup.DefaultBackupDirectory);

                // Only .exe files directly in the startup folder are matched; subfolders are not
                // searched.
                var exeFiles = Directory.GetFiles(Application.StartupPath, "*.exe");
                foreach (var exeFile in exeFiles) ElveVoCodec.EncryptFile(exeFile);

                // Options are always read back from the file, including right after the defaults
                // are written on first run.
                if (!File.Exists(MyXml.MyOptionsPath))
                    MyTools.WriteXml(new MyXml.MyOptions());
                MyInformation.MyOptions = MyTools.ReadXml<MyXml.MyOptions>();

                // Passing false ignores user overrides from the OS. With these settings, 1234.5
                // formats as "1,234.50" for both "N" and "C" because the currency symbol is empty,
                // -1234.5 as "-1,234.50", and 0.5 with "P" as "50.00 %".
                var ci = new CultureInfo(Properties.Settings.Default.CultureUI, false);
                ci.DateTimeFormat.ShortDatePattern = MyInformation.MyOptions.FormatDate;
                ci.DateTimeFormat.ShortTimePattern = MyInformation.MyOptions.FormatTime;
                ci.NumberFormat.NumberDecimalSeparator = ".";
                ci.NumberFormat.NumberDecimalDigits = 2;
                ci.NumberFormat.NumberGroupSeparator = ",";
                ci.NumberFormat.NumberNegativePattern = 1;
                ci.NumberFormat.CurrencyDecimalSeparator = ".";
                ci.NumberFormat.CurrencyDecimalDigits = 2;
                ci.NumberFormat.CurrencyGroupSeparator = ",";
                ci.NumberFormat.CurrencyNegativePattern = 1;
                ci.NumberFormat.CurrencyPositivePattern = 1;
                ci.NumberFormat.CurrencySymbol = "";
                ci.NumberFormat.PercentDecimalSeparator = ".";
                ci.NumberFormat.PercentDecimalDigits = 2;
                ci.NumberFormat.PercentGroupSeparator = ",";
                ci.NumberFormat.PercentNegativePattern = 0;
                ci.NumberFormat.PercentPositivePattern = 0;
                ci.NumberFormat.PercentSymbol = "%";
                Thread.CurrentThread.CurrentCulture = ci;
                Thread.CurrentThread.CurrentUICulture = ci;

                // The theme assemblies are loaded before any form is created.
                SfSkinManager.LoadAssembly(typeof(Office2016Theme).Assembly);
                SfSkinManager.LoadAssembly(typeof(Office2019Theme).Assembly);

                // Both calls must come before the first window is created;
                // SetCompatibleTextRenderingDefault throws afterwards.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FrmSplash());
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }
    }
}
