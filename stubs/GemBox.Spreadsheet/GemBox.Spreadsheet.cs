// Stand-in for GemBox.Spreadsheet (not served): the calls MyTools.ImportExcel makes, reading the
// first sheet of an .xlsx through ClosedXML into a DataTable's existing columns by position.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using ClosedXML.Excel;

namespace GemBox.Spreadsheet
{
    public class ExcelFile
    {
        public List<ExcelWorksheet> Worksheets { get; } = new List<ExcelWorksheet>();

        public static ExcelFile Load(string path)
        {
            var file = new ExcelFile();
            // Only workbooks that ClosedXML can open (.xlsx and its kin) load here, whereas
            // GemBox.Spreadsheet's Load also reads .xls, .ods and .csv files.
            using (var book = new XLWorkbook(path))
                foreach (var sheet in book.Worksheets)
                    file.Worksheets.Add(new ExcelWorksheet(sheet));
            return file;
        }
    }

    public class ExcelRowCollection
    {
        public int Count { get; internal set; }
    }

    public class ExcelCell
    {
        /// <summary>
        /// Text, number, date, time or boolean; null for an empty cell.
        /// </summary>
        public object Value { get; internal set; }
    }

    public class ExcelWorksheet
    {
        private readonly List<object[]> _rows = new List<object[]>();

        public ExcelRowCollection Rows { get; } = new ExcelRowCollection();

        internal ExcelWorksheet(IXLWorksheet sheet)
        {
            var lastRow = sheet.LastRowUsed()?.RowNumber() ?? 0;
            var lastColumn = sheet.LastColumnUsed()?.ColumnNumber() ?? 0;
            for (var r = 1; r <= lastRow; r++)
            {
                var values = new object[lastColumn];
                for (var c = 1; c <= values.Length; c++)
                {
                    var cell = sheet.Cell(r, c);
                    values[c - 1] = cell.IsEmpty() ? null : cell.Value;
                }
                _rows.Add(values);
            }
            Rows.Count = _rows.Count;
        }

        /// <summary>
        /// Adds one data row per sheet row from options.StartRow, the columns filled by position
        /// from options.StartColumn.
        /// </summary>
        public void ExtractToDataTable(DataTable dataTable, ExtractToDataTableOptions options)
        {
            var end = Math.Min(_rows.Count, options.StartRow + options.NumberOfRows);
            for (var r = options.StartRow; r < end; r++)
            {
                var cells = new object[dataTable.Columns.Count];
                for (var c = 0; c < cells.Length; c++)
                {
                    var col = options.StartColumn + c;
                    cells[c] = col < _rows[r].Length ? _rows[r][col] : null;
                }
                if (Array.TrueForAll(cells, v => v == null) &&
                    options.ExtractDataOptions == ExtractDataOptions.StopReadingOnFirstEmptyRow)
                    break;

                var row = dataTable.NewRow();
                for (var c = 0; c < cells.Length; c++)
                {
                    var args = new ExcelCellToDataTableCellConvertingEventArgs { ExcelCell = new ExcelCell { Value = cells[c] } };
                    try
                    {
                        args.DataTableValue = cells[c] == null ? DBNull.Value
                            : Convert.ChangeType(cells[c], dataTable.Columns[c].DataType, CultureInfo.InvariantCulture);
                        args.IsDataTableValueValid = true;
                        args.Action = ExtractDataEventAction.Continue;
                    }
                    catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException)
                    {
                        args.DataTableValue = cells[c];
                    }
                    options.OnConverting(args);
                    if (args.Action != ExtractDataEventAction.Continue)
                        throw new InvalidOperationException("Row " + (r + 1) + " does not fit column " + dataTable.Columns[c].ColumnName + ".");
                    row[c] = args.DataTableValue ?? DBNull.Value;
                }
                dataTable.Rows.Add(row);
            }
        }
    }

    public enum ExtractDataOptions
    {
        None,
        StopReadingOnFirstEmptyRow
    }

    /// <summary>
    /// Stop (the default for a value that does not fit its column) makes the extraction throw.
    /// </summary>
    public enum ExtractDataEventAction
    {
        Stop,
        Continue
    }

    public class ExcelCellToDataTableCellConvertingEventArgs : EventArgs
    {
        public ExcelCell ExcelCell { get; internal set; }
        public bool IsDataTableValueValid { get; internal set; }
        public object DataTableValue { get; set; }
        public ExtractDataEventAction Action { get; set; }
    }

    public class ExtractToDataTableOptions
    {
        public ExtractToDataTableOptions(int startRow, int startColumn, int numberOfRows)
        {
            StartRow = startRow;
            StartColumn = startColumn;
            NumberOfRows = numberOfRows;
        }

        public int StartRow { get; }
        public int StartColumn { get; }
        public int NumberOfRows { get; }
        public ExtractDataOptions ExtractDataOptions { get; set; }

        public event EventHandler<ExcelCellToDataTableCellConvertingEventArgs> ExcelCellToDataTableCellConverting;

        internal void OnConverting(ExcelCellToDataTableCellConvertingEventArgs args)
        {
            ExcelCellToDataTableCellConverting?.Invoke(this, args);
        }
    }
}
