// Stand-in for ElveVoLib's ElveVoFunctions (the maker's library, not available): folder access,
// process check, the saved MySQL bin folder and a grid export to an .xlsx file.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace ElveVoLib
{
    public static class ElveVoFunctions
    {
        /// <summary>
        /// Makes the folder and everything in it writable for the user. Entries the user may not
        /// change are left as they are.
        /// </summary>
        public static void GrantAccess(string path)
        {
            var dir = new DirectoryInfo(path);
            foreach (var info in new FileSystemInfo[] { dir }.Concat(dir.GetFileSystemInfos("*", SearchOption.AllDirectories)))
            {
                try
                {
                    if ((info.Attributes & FileAttributes.ReadOnly) != 0)
                        info.Attributes &= ~FileAttributes.ReadOnly;
                }
                catch (Exception ex) when (ex is UnauthorizedAccessException || ex is IOException)
                {
                }
            }
        }

        public static bool IsProcessRunning(string name)
        {
            return Process.GetProcessesByName(name).Length > 0;
        }

        /// <summary>
        /// The first line of mysql.txt beside the exe, or "" when there is none.
        /// </summary>
        public static string GetMySqlBinPath()
        {
            var file = Path.Combine(Application.StartupPath, "mysql.txt");
            return File.Exists(file) ? File.ReadLines(file).FirstOrDefault() ?? "" : "";
        }

        /// <summary>
        /// Writes the visible columns and rows of the grid to a new .xlsx file in the temp folder
        /// and opens it with the program the system has for it.
        /// </summary>
        public static void OpenInExcel(DataGridView grid)
        {
            var columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            var file = Path.Combine(Path.GetTempPath(), (string.IsNullOrEmpty(grid.Name) ? "Grid" : grid.Name) + DateTime.Now.ToString("_yyyyMMdd_HHmmss") + ".xlsx");
            using (var book = new XLWorkbook())
            {
                var sheet = book.Worksheets.Add("Sheet1");
                for (var c = 0; c < columns.Count; c++)
                    sheet.Cell(1, c + 1).Value = columns[c].HeaderText;
                var r = 2;
                foreach (DataGridViewRow row in grid.Rows)
                {
                    if (row.IsNewRow || !row.Visible) continue;
                    for (var c = 0; c < columns.Count; c++)
                    {
                        var value = row.Cells[columns[c].Index].Value;
                        if (value != null && value != DBNull.Value) sheet.Cell(r, c + 1).Value = value;
                    }
                    r++;
                }
                book.SaveAs(file);
            }
            try
            {
                Process.Start(new ProcessStartInfo(file) { UseShellExecute = true });
            }
            catch (Win32Exception)
            {
                // No program opens .xlsx here: the user is told where the file is.
                new ElveVoMessage(Application.ProductName).ShowWarningMessage(file);
            }
        }
    }
}
