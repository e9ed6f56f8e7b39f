/*
 * Static helpers for a WinForms app. They gate transactions and privileges on registration state
 * and user rows, move grid and spreadsheet data through file dialogs, and save or load objects as
 * XML beside the executable. They also change a MySQL account's password by piping GRANT
 * statements into the mysql client. UpdateUser quotes its values with QuoteSqlLiteral, then hands
 * the SQL to RunMySql, which quotes the user argument with QuoteArgument and passes the password
 * in the environment. ReadXml and WriteXml build the path the same way, so one reads what the
 * other wrote.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Net.NetworkInformation;
using Syncfusion.Windows.Forms;
using Syncfusion.GridExcelConverter;
using Syncfusion.GroupingGridExcelConverter;
using GemBox.Spreadsheet;
using static MelteVo.Tools.MyInformation;
using MelteVo.Data;
using MelteVo.Properties;
using ElveVoLib;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace MelteVo.Tools
{
    public class MyTools
    {
        #region ----------------- Methods ----------------- 

        /// <summary>
        /// Unregistered installs may add transactions only while the journal has fewer than number
        /// rows. With the default 20, a count of 19 passes, while 20 shows the limit warning and
        /// returns false. CheckRegistration is called with false so a registered copy returns at
        /// once and no extra prompt appears before the count.
        /// </summary>
        public static bool AllowAddTranx(int number = 20)
        {
            using (MyEntity entity = new MyEntity())
            {
                if (CheckRegistration(false))
                    return true;
                var count = entity.journal.Count();
                if (count < number)
                    return true;
                Msg.ShowWarningMessage(Resources.msg_LimitReached + "\n" + Resources.msg_ActivateProduct);
                return false;
            }
        }

        /// <summary>
        /// Any exception while opening the stream counts as offline: DNS failure, timeout or HTTP
        /// error. The response is disposed without being read.
        /// </summary>
        public static bool CheckForInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                    using (client.OpenRead("http://www.google.com"))
                        return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// IsRegistered comes from the statically imported MyInformation.
        /// </summary>
        public static bool CheckRegistration(bool showMessage = true)
        {
            if (!IsRegistered)
            {
                if (showMessage) Msg.ShowWarningMessage(Resources.msg_ActivateProduct);
                return false;
            }
            else
                return true;
        }

        public static void ExportGridToExcel(GridGroupingControl gridGroupingControl)
        {

            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                ValidateNames = true,
                DereferenceLinks = false,
                Filter = @"Excel (*.xlsx)|*.xlsx|Excel (*.xls)|*.xls"
            };

            // A cancelled dialog exits silently. The success message below appears only if the
            // conversion throws nothing.
            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
            GroupingGridExcelConverterControl groupingGridExcelConverterControl = new GroupingGridExcelConverterControl
            {
                ExportBorders = true,
                ExportImage = true,
                ExportStyle = true,
                ExportGroupPlusMinus = true
            };
            groupingGridExcelConverterControl.GroupingGridToExcel(gridGroupingControl, saveFileDialog.FileName, ConverterOptions.Default);
            MyInformation.Msg.ShowOkMessage();
        }

        /// <summary>
        /// UID 1 bypasses every check. Otherwise the user row holds a comma-separated list of
        /// integers, so "1,3,7" grants refs 1, 3 and 7. A missing user or an empty list denies. A
        /// non-numeric entry makes int.Parse throw, which is logged and returns false.
        /// </summary>
        public static bool HavePrivilege(int privilegeRef, bool showMessage = true)
        {
            if (MyInformation.User.UID == 1) return true;
            try
            {
                using (MyEntity dbEntity = new MyEntity())
                {
                    var user = dbEntity.user.FirstOrDefault(row => row.UID == User.UID);
                    if (!string.IsNullOrEmpty(user?.Privileges))
                    {
                        var privileges = user.Privileges.Split(',').Select(int.Parse).ToList();
                        if (privileges.Count > 0 && privileges.Contains(privilegeRef))
                            return true;
                    }
                }

                if (showMessage) Msg.ShowHandMessage(Resources.msg_YouDonTHavePrivilege);
                return false;
            }
            catch (Exception ex)
            {
                Msg.ShowErrorMessageWithLog(ex, true);
                return false;
            }
        }

        public static void ImportExcel(DataTable dataTable)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog
                {
                    Filter = @"XLS files (*.xls, *.xlt)|*.xls;*.xlt|XLSX files (*.xlsx, *.xlsm, *.xltx, *.xltm)|*.xlsx;*.xlsm;*.xltx;*.xltm|CSV files (*.csv, *.tsv)|*.csv;*.tsv",
                    FilterIndex = 2, RestoreDirectory = true
                };
                if (openFileDialog.ShowDialog() != DialogResult.OK) return;
                var excelFile = ExcelFile.Load(openFileDialog.FileName);
                var worksheet = excelFile.Worksheets[0];
                // Only the first worksheet is read, starting at row 0, column 0. Extraction stops
                // at the first empty row even though the row count allows the whole sheet.
                var options = new ExtractToDataTableOptions(0, 0, worksheet.Rows.Count)
                {
                    ExtractDataOptions = ExtractDataOptions.StopReadingOnFirstEmptyRow
                };

                // When a cell's value can't be stored as the column's type, its text is used
                // instead and extraction continues rather than stopping. A null cell value becomes
                // null.
                options.ExcelCellToDataTableCellConverting += (s, e) =>
                {
                    if (e.IsDataTableValueValid) return;
                    e.DataTableValue = e.ExcelCell.Value?.ToString();
                    e.Action = ExtractDataEventAction.Continue;
                };
                worksheet.ExtractToDataTable(dataTable, options);
            }
            catch (Exception ex)
            {
                Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        public static T ReadXml<T>()
        {
            // A type named Settings maps to Settings.xml in the startup folder. A missing file
            // throws to the caller.
            string path = Application.StartupPath + "/" + typeof(T).Name + ".xml";
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StreamReader reader = new StreamReader(path))
                return (T)serializer.Deserialize(reader);
        }

        /// <summary>
        /// Update User Password
        /// </summary>
        public static void UpdateUser(string oldPassword, string newPassword, string binPath = "", string database = "*", string username = "root")
        {
            try
            {
                // An empty binPath falls back to the located MySQL bin folder.
                var workingDirectory = binPath == "" ? ElveVoFunctions.GetMySqlBinPath() : binPath;
                // "*" targets every database. Any other name has its backticks doubled and is
                // wrapped, so my`db becomes `my``db`.*. A null name becomes ``.*.
                var target = (database == "*" ? "*" : "`" + (database ?? "").Replace("`", "``") + "`") + ".* TO " + QuoteSqlLiteral(username);
                // The order matters. The first grant logs in with the old password and sets the
                // new one for the localhost host, so the second grant must log in with the new
                // password to cover the '%' host.
                RunMySql(workingDirectory, username, oldPassword,
                    "GRANT ALL ON " + target + "@'localhost' IDENTIFIED BY " + QuoteSqlLiteral(newPassword) + " WITH GRANT OPTION; FLUSH PRIVILEGES;");
                RunMySql(workingDirectory, username, newPassword,
                    "GRANT ALL ON " + target + "@'%' IDENTIFIED BY " + QuoteSqlLiteral(newPassword) + " WITH GRANT OPTION; FLUSH PRIVILEGES;");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private static void RunMySql(string workingDirectory, string username, string password, string sql)
        {
            var mysqlPath = Path.Combine(workingDirectory ?? "", "mysql.exe");
            // Prefers mysql.exe in workingDirectory and otherwise leaves the lookup to the system
            // path. The password travels in MYSQL_PWD rather than on the command line.
            var processStartInfo = new ProcessStartInfo(File.Exists(mysqlPath) ? mysqlPath : "mysql.exe", QuoteArgument("--user=" + username))
            {
                WorkingDirectory = workingDirectory,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false,
                CreateNoWindow = true,
                Verb = "runas"
            };
            processStartInfo.EnvironmentVariables["MYSQL_PWD"] = password ?? "";
            using (var process = Process.Start(processStartInfo))
            {
                if (process == null) return;
                process.StandardInput.WriteLine(sql);
                // Closing stdin gives the client end of input, so it runs the statements and
                // exits. Draining stdout before WaitForExit keeps a full pipe from blocking the
                // child.
                process.StandardInput.Close();
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
            }
        }

        private static string QuoteSqlLiteral(string value)
        {
            // Backslashes are doubled before quotes are doubled, so O'Brien\ becomes 'O''Brien\\'.
            return "'" + (value ?? "").Replace("\\", "\\\\").Replace("'", "''") + "'";
        }

        /// <summary>
        /// Follows Windows argument parsing, where backslashes are literal unless they precede a
        /// quote. Before a quote, n backslashes become 2n+1. Trailing ones are doubled because the
        /// closing quote follows. Tracing a\"b: 'a' is appended, the backslash is counted, then the
        /// quote gets three backslashes, giving "a\\\"b".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            var builder = new StringBuilder("\"");
            var backslashes = 0;
            foreach (var c in value ?? "")
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                builder.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
                backslashes = 0;
                builder.Append(c);
            }
            builder.Append('\\', backslashes * 2).Append('"');
            return builder.ToString();
        }

        public static void WriteXml<T>(T obj)
        {
            string path = Application.StartupPath + "/" + typeof(T).Name + ".xml";
            XmlSerializer xSerializer = new XmlSerializer(typeof(T));
            // File.Create overwrites an existing file of the same name.
            using (FileStream fStream = File.Create(path))
                xSerializer.Serialize(fStream, obj);
        }

        #endregion
    }
}
