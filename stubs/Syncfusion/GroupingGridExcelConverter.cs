// Stand-in for Syncfusion's grouping grid Excel export (not served): writes the grid's visible
// columns and shown rows to an .xlsx file through ClosedXML.
using System;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using Syncfusion.GridExcelConverter;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace Syncfusion.GridExcelConverter
{
    public enum ConverterOptions
    {
        Default
    }
}

namespace Syncfusion.GroupingGridExcelConverter
{
    public class GroupingGridExcelConverterControl
    {
        public bool ExportBorders { get; set; }
        /// <summary>
        /// ExportImage and ExportGroupPlusMinus are never read in this stub, so images and group
        /// plus/minus signs are left out whatever they hold, unlike Syncfusion's converter, which
        /// exports them when they are set.
        /// </summary>
        public bool ExportImage { get; set; }
        public bool ExportStyle { get; set; }
        public bool ExportGroupPlusMinus { get; set; }

        /// <summary>
        /// Row 1 holds the header texts, then one row per shown record in the grid's order. The
        /// file is an .xlsx workbook whatever its extension.
        /// </summary>
        public void GroupingGridToExcel(GridGroupingControl grid, string fileName, ConverterOptions options)
        {
            // The options argument is never read in this stub; Default is its only value here.
            var columns = grid.TableDescriptor.Columns.Where(d => d.Visible).ToList();
            using (var workbook = new XLWorkbook())
            {
                var name = new string((grid.TableDescriptor.Name ?? "").Where(c => "[]:*?/\\".IndexOf(c) < 0).ToArray()).Trim();
                var sheet = workbook.Worksheets.Add(name == "" ? "Sheet1" : name.Substring(0, Math.Min(31, name.Length)));
                for (var c = 0; c < columns.Count; c++)
                {
                    sheet.Cell(1, c + 1).SetValue(columns[c].HeaderText ?? "");
                    if (ExportStyle && columns[c].Style.Format == "N")
                        sheet.Column(c + 1).Style.NumberFormat.Format = "#,##0.00";
                }
                var row = 2;
                foreach (var item in grid.ShownItems)
                {
                    for (var c = 0; c < columns.Count; c++)
                    {
                        var value = GridGroupingControl.ValueOf(item, columns[c].MappingName);
                        var cell = sheet.Cell(row, c + 1);
                        if (value is string text) cell.SetValue(text);
                        else if (value != null) cell.Value = value;
                    }
                    row++;
                }
                if (columns.Count > 0)
                {
                    var range = sheet.Range(1, 1, row - 1, columns.Count);
                    if (ExportBorders)
                    {
                        range.Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        range.Style.Border.InsideBorder = XLBorderStyleValues.Thin;
                    }
                    if (ExportStyle)
                    {
                        range.FirstRow().Style.Font.Bold = true;
                        range.FirstRow().Style.Fill.BackgroundColor = XLColor.LightGray;
                    }
                    sheet.Columns(1, columns.Count).AdjustToContents();
                }
                using (var stream = File.Create(fileName))
                    workbook.SaveAs(stream);
            }
        }
    }
}
