// Stand-in for Syncfusion's GridGroupingControl (not served): a caption over a read-only
// DataGridView showing the bound list's items, driven by the table and column descriptors the
// program sets; look-and-speed settings it does not need are kept as plain values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Syncfusion.Grouping;
using Syncfusion.GridHelperClasses;
using Syncfusion.Windows.Forms.Grid;

namespace Syncfusion.Grouping
{
    public enum EngineOptimizations
    {
        VirtualMode
    }

    public enum EngineCounters
    {
        YAmount
    }

    /// <summary>
    /// One shown row: GetValue reads the item's property of that name.
    /// </summary>
    public class Record
    {
        private readonly object item;

        internal Record(object item)
        {
            this.item = item;
        }

        public object GetValue(string name) => Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl.ValueOf(item, name);
    }
}

namespace Syncfusion.Windows.Forms
{
    public enum GridVisualStyles
    {
        Metro
    }

    public enum OfficeScrollBars
    {
        Office2007
    }
}

namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridHorizontalAlignment
    {
        Left,
        Center,
        Right
    }

    public enum GridVerticalAlignment
    {
        Top,
        Middle,
        Bottom
    }

    public enum GridShowCurrentCellBorder
    {
        GrayWhenLostFocus
    }

    [Flags]
    public enum GridSelectionFlags
    {
        Row = 1,
        Cell = 2,
        AlphaBlend = 4
    }

    public enum GridCellActivateAction
    {
        None
    }

    public enum GridListChangedInsertRemoveBehavior
    {
        ScrollWithImmediateUpdate
    }

    public static class GridCellTypeName
    {
        public const string Currency = "Currency";
    }

    public class GridFontInfo
    {
        private readonly Action changed;
        private bool bold;

        internal GridFontInfo(Action changed)
        {
            this.changed = changed;
        }

        public bool Bold { get => bold; set { bold = value; changed(); } }
    }

    public class GridCheckBoxCellInfo
    {
        private readonly Action changed;
        private string checkedValue = "True", uncheckedValue = "False";

        internal GridCheckBoxCellInfo(Action changed)
        {
            this.changed = changed;
        }

        public string CheckedValue { get => checkedValue; set { checkedValue = value; changed(); } }
        public string UncheckedValue { get => uncheckedValue; set { uncheckedValue = value; changed(); } }
    }

    /// <summary>
    /// The style of a kind of cell; every change is reported to the owning grid.
    /// </summary>
    public class GridStyleInfo
    {
        private readonly Action changed;
        private Color backColor;
        private GridHorizontalAlignment horizontal;
        private GridVerticalAlignment vertical;
        private string cellType = "TextBox", format = "";

        internal GridStyleInfo(Action changed)
        {
            this.changed = changed;
            Font = new GridFontInfo(changed);
            CheckBoxOptions = new GridCheckBoxCellInfo(changed);
        }

        public GridFontInfo Font { get; }
        public GridCheckBoxCellInfo CheckBoxOptions { get; }
        public Color BackColor { get => backColor; set { backColor = value; changed(); } }
        public GridHorizontalAlignment HorizontalAlignment { get => horizontal; set { horizontal = value; changed(); } }
        public GridVerticalAlignment VerticalAlignment { get => vertical; set { vertical = value; changed(); } }
        public string CellType { get => cellType; set { cellType = value; changed(); } }
        public string Format { get => format; set { format = value; changed(); } }
    }
}

namespace Syncfusion.Windows.Forms.Grid.Grouping
{
    public enum GridSerializeOption
    {
        None
    }

    public enum GridDeserializeOption
    {
        None
    }

    public class GridAppearance
    {
        internal GridAppearance(Action changed)
        {
            AnyCell = new GridStyleInfo(changed);
            AnyRecordFieldCell = new GridStyleInfo(changed);
            AlternateRecordFieldCell = new GridStyleInfo(changed);
            AnySummaryCell = new GridStyleInfo(changed);
            AnyHeaderCell = new GridStyleInfo(changed);
        }

        public GridStyleInfo AnyCell { get; }
        public GridStyleInfo AnyRecordFieldCell { get; }
        public GridStyleInfo AlternateRecordFieldCell { get; }
        public GridStyleInfo AnySummaryCell { get; }
        public GridStyleInfo AnyHeaderCell { get; }
    }

    public class GridColumnDescriptor
    {
        private readonly Action changed;
        private string headerText;
        internal bool Visible = true;
        internal int Width;

        internal GridColumnDescriptor(string mappingName, Action changed)
        {
            MappingName = headerText = mappingName;
            this.changed = changed;
            Appearance = new GridAppearance(changed);
        }

        public string MappingName { get; }
        public string HeaderText { get => headerText; set { headerText = value; changed(); } }
        public bool AllowFilter { get; set; }
        public GridAppearance Appearance { get; }
        internal GridStyleInfo Style => Appearance.AnyRecordFieldCell;
        internal bool IsCheckBox => Style.CellType == "CheckBox";
    }

    public class GridColumnDescriptorCollection : KeyedCollection<string, GridColumnDescriptor>
    {
        protected override string GetKeyForItem(GridColumnDescriptor item) => item.MappingName;

        /// <summary>
        /// Keeps the descriptors whose names are still bound (with their settings), then adds
        /// the new names.
        /// </summary>
        internal void Reset(IList<string> names, Action changed)
        {
            if (names.Count == 0) return;
            var old = this.Where(d => names.Contains(d.MappingName)).ToList();
            Clear();
            foreach (var d in old) Add(d);
            foreach (var name in names.Where(n => !Contains(n))) Add(new GridColumnDescriptor(name, changed));
        }
    }

    public class GridVisibleColumnDescriptorCollection
    {
        private readonly GridTableDescriptor table;
        private readonly Action changed;

        internal GridVisibleColumnDescriptorCollection(GridTableDescriptor table, Action changed)
        {
            this.table = table;
            this.changed = changed;
        }

        public void Remove(string name)
        {
            if (!table.Columns.Contains(name)) return;
            table.Columns[name].Visible = false;
            changed();
        }
    }

    public class GridSummaryColumnDescriptor
    {
        public GridAppearance Appearance { get; } = new GridAppearance(() => { });
    }

    public class GridSummaryRowDescriptor
    {
        public string Title { get; set; }
        public List<GridSummaryColumnDescriptor> SummaryColumns { get; } = new List<GridSummaryColumnDescriptor>();
    }

    public class GridTableDescriptor
    {
        private readonly Action changed;
        private string name = "";

        internal GridTableDescriptor(Action changed)
        {
            this.changed = changed;
            VisibleColumns = new GridVisibleColumnDescriptorCollection(this, changed);
            Appearance = new GridAppearance(changed);
        }

        public string Name { get => name; set { name = value; changed(); } }
        public GridColumnDescriptorCollection Columns { get; } = new GridColumnDescriptorCollection();
        public GridVisibleColumnDescriptorCollection VisibleColumns { get; }
        public List<GridSummaryRowDescriptor> SummaryRows { get; } = new List<GridSummaryRowDescriptor>();
        public GridAppearance Appearance { get; }
        /// <summary>
        /// AllowEdit, AllowNew and AllowRemove are only stored: the view is always read-only and
        /// never adds or deletes rows, unlike Syncfusion, where they allow editing, adding and
        /// removing records.
        /// </summary>
        public bool AllowEdit { get; set; }
        public bool AllowNew { get; set; }
        public bool AllowRemove { get; set; }
    }

    public class GridTable
    {
        private readonly GridGroupingControl grid;

        internal GridTable(GridGroupingControl grid)
        {
            this.grid = grid;
        }

        /// <summary>The selected row, or null when no row is selected.</summary>
        public Record CurrentRecord => grid.View.CurrentRow?.Tag is object item ? new Record(item) : null;

        public bool AllowThreading { get; set; }
    }

    public class GridTopLevelGroupOptions
    {
        private readonly Action changed;
        private bool showCaption = true, showSummaries;

        internal GridTopLevelGroupOptions(Action changed)
        {
            this.changed = changed;
        }

        /// <summary>
        /// ShowFilterBar is only stored; no filter bar row is shown, unlike Syncfusion.
        /// </summary>
        public bool ShowFilterBar { get; set; }
        public bool ShowCaption { get => showCaption; set { showCaption = value; changed(); } }
        public bool ShowSummaries { get => showSummaries; set { showSummaries = value; changed(); } }
    }

    public class GridTableOptions
    {
        /// <summary>
        /// Only stored: the view always selects one whole row.
        /// </summary>
        public GridSelectionFlags AllowSelection { get; set; }
    }

    public class GridModelOptions
    {
        public Color AlphaBlendSelectionColor { get; set; }
        public bool ExcelLikeSelectionFrame { get; set; }
        public bool ExcelLikeCurrentCell { get; set; }
    }

    public class GridTableModel
    {
        public GridModelOptions Options { get; } = new GridModelOptions();
    }

    public class GridSplitter
    {
        public Color BackColor { get; set; }
    }

    public class GridGroupingControl : UserControl, ISupportInitialize
    {
        internal readonly DataGridView View = new DataGridView();
        private readonly Label caption = new Label { Dock = DockStyle.Top, Height = 26, TextAlign = ContentAlignment.MiddleLeft };
        private readonly Label navigation = new Label { Dock = DockStyle.Bottom, Height = 22, Visible = false, TextAlign = ContentAlignment.MiddleLeft };
        private readonly Label summary = new Label { Dock = DockStyle.Bottom, Height = 22, Visible = false, TextAlign = ContentAlignment.MiddleRight };
        private readonly List<object> items = new List<object>();
        private readonly Dictionary<string, HashSet<string>> filters = new Dictionary<string, HashSet<string>>();
        private object dataSource;
        private string columnsKey;
        private bool showNavigationBar, proportional;

        public GridGroupingControl()
        {
            TableDescriptor = new GridTableDescriptor(Sync);
            TopLevelGroupOptions = new GridTopLevelGroupOptions(Sync);
            Appearance = new GridAppearance(Sync);
            Table = new GridTable(this);
            View.Dock = DockStyle.Fill;
            View.ReadOnly = true;
            View.AllowUserToAddRows = false;
            View.AllowUserToDeleteRows = false;
            View.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            View.MultiSelect = false;
            View.BackgroundColor = SystemColors.Window;
            View.EnableHeadersVisualStyles = false;
            View.RowHeadersWidth = 24;
            View.CellMouseDown += (s, e) =>
            {
                // A right click selects the row under the mouse before the menu opens.
                if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
                    View.CurrentCell = View[e.ColumnIndex, e.RowIndex];
            };
            View.CurrentCellChanged += (s, e) => CurrentChanged();
            View.Sorted += (s, e) => CurrentChanged();
            caption.Font = new Font(caption.Font, FontStyle.Bold);
            Controls.Add(View);
            Controls.Add(summary);
            Controls.Add(navigation);
            Controls.Add(caption);
        }

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                // The items are copied once here; later changes to the bound list, even ones an
                // IBindingList reports, show only when DataSource is set again, unlike Syncfusion,
                // which follows the list's change events.
                items.Clear();
                if (value is IEnumerable list)
                    foreach (var item in list) items.Add(item);
                // Anonymous items in a List<dynamic> only show their properties at run time.
                var props = items.Count > 0 ? TypeDescriptor.GetProperties(items[0])
                    : value is ITypedList typed ? typed.GetItemProperties(null) : PropertyDescriptorCollection.Empty;
                TableDescriptor.Columns.Reset(props.Cast<PropertyDescriptor>().Select(p => p.Name).ToList(), Sync);
                filters.Clear();
                Rebuild();
            }
        }

        public GridTableDescriptor TableDescriptor { get; }
        public GridTable Table { get; }
        public GridTopLevelGroupOptions TopLevelGroupOptions { get; }
        public GridAppearance Appearance { get; }
        public GridTableOptions TableOptions { get; } = new GridTableOptions();
        public GridTableModel TableModel { get; } = new GridTableModel();
        public GridSplitter Splitter { get; } = new GridSplitter();
        /// <summary>
        /// A plain label showing the position, with no buttons to move between records as
        /// Syncfusion's bar has.
        /// </summary>
        public Control RecordNavigationBar => navigation;
        public bool ShowNavigationBar { get => showNavigationBar; set { showNavigationBar = value; Sync(); } }
        public bool AllowProportionalColumnSizing { get => proportional; set { proportional = value; Sync(); } }

        /// <summary>
        /// These settings are only stored and change nothing in the view, unlike Syncfusion, where
        /// they set selection colour, visual style, scroll bars, group drop area, cell activation,
        /// header marking and list-change handling.
        /// </summary>
        public Color AlphaBlendSelectionColor { get; set; }
        public GridShowCurrentCellBorder ShowCurrentCellBorderBehavior { get; set; }
        public bool UseRightToLeftCompatibleTextBox { get; set; }
        public string VersionInfo { get; set; }
        public bool ShowNavigationBarToolTips { get; set; }
        public bool ShowGroupDropArea { get; set; }
        public GridVisualStyles GridVisualStyles { get; set; }
        public OfficeScrollBars GridOfficeScrollBars { get; set; }
        public bool HierarchicalGroupDropArea { get; set; }
        public GridCellActivateAction ActivateCurrentCellBehavior { get; set; }
        public bool MarkRowHeader { get; set; }
        public bool MarkColHeader { get; set; }
        public EngineOptimizations AllowedOptimizations { get; set; }
        public bool AllowOptimizeLoadTime { get; set; }
        public EngineCounters CounterLogic { get; set; }
        public bool UseDefaultsForFasterDrawing { get; set; }
        public bool InvalidateAllWhenListChanged { get; set; }
        public int UpdateDisplayFrequency { get; set; }
        public GridListChangedInsertRemoveBehavior InsertRemoveBehavior { get; set; }
        public GridListChangedInsertRemoveBehavior SortPositionChangedBehavior { get; set; }
        public bool UseOldListChangedHandler { get; set; }
        public bool RaiseSourceListChangedEventsOnEngineOnly { get; set; }
        public bool BindToCurrencyManager { get; set; }

        /// <summary>Set by GridExcelFilter.WireGrid: header clicks on filterable columns open it.</summary>
        internal GridExcelFilter Filter { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Writes the column layout (order, header, visibility, width, cell style) as XML.</summary>
        public void SerializeGrid(string fileName, GridSerializeOption option)
        {
            // The option is ignored, and only the table name and column settings are written, not
            // appearance, sorting, grouping or summaries as Syncfusion's schema holds.
            var doc = new XmlDocument();
            var root = (XmlElement)doc.AppendChild(doc.CreateElement("GridLayout"));
            root.SetAttribute("Name", TableDescriptor.Name);
            foreach (var d in TableDescriptor.Columns)
            {
                var e = (XmlElement)root.AppendChild(doc.CreateElement("Column"));
                var col = View.Columns[d.MappingName];
                e.SetAttribute("MappingName", d.MappingName);
                e.SetAttribute("HeaderText", d.HeaderText);
                e.SetAttribute("Visible", d.Visible.ToString());
                e.SetAttribute("Width", (col?.Width ?? d.Width).ToString(CultureInfo.InvariantCulture));
                e.SetAttribute("AllowFilter", d.AllowFilter.ToString());
                e.SetAttribute("CellType", d.Style.CellType);
                e.SetAttribute("Format", d.Style.Format);
                e.SetAttribute("CheckedValue", d.Style.CheckBoxOptions.CheckedValue);
                e.SetAttribute("UncheckedValue", d.Style.CheckBoxOptions.UncheckedValue);
            }
            doc.Save(fileName);
        }

        /// <summary>Reads a layout written by SerializeGrid; its columns come first, in its order.</summary>
        public void DeserializeGrid(string fileName, GridDeserializeOption option)
        {
            var doc = new XmlDocument();
            doc.Load(fileName);
            var columns = TableDescriptor.Columns;
            var ordered = new List<GridColumnDescriptor>();
            foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("Column"))
            {
                var name = e.GetAttribute("MappingName");
                var d = columns.Contains(name) ? columns[name] : new GridColumnDescriptor(name, Sync);
                d.HeaderText = e.GetAttribute("HeaderText");
                d.Visible = e.GetAttribute("Visible") != "False";
                int.TryParse(e.GetAttribute("Width"), NumberStyles.Integer, CultureInfo.InvariantCulture, out d.Width);
                d.AllowFilter = e.GetAttribute("AllowFilter") == "True";
                d.Style.CellType = e.GetAttribute("CellType");
                d.Style.Format = e.GetAttribute("Format");
                d.Style.CheckBoxOptions.CheckedValue = e.GetAttribute("CheckedValue");
                d.Style.CheckBoxOptions.UncheckedValue = e.GetAttribute("UncheckedValue");
                ordered.Add(d);
            }
            ordered.AddRange(columns.Where(d => !ordered.Contains(d)).ToList());
            columns.Clear();
            foreach (var d in ordered) columns.Add(d);
            TableDescriptor.Name = doc.DocumentElement.GetAttribute("Name");
            Rebuild();
        }

        internal static object ValueOf(object item, string name) =>
            item == null ? null : TypeDescriptor.GetProperties(item)[name]?.GetValue(item);

        /// <summary>The cell text used by filtering: the value formatted as its column shows it.</summary>
        internal static string TextOf(GridColumnDescriptor d, object item)
        {
            var value = ValueOf(item, d.MappingName);
            return value is IFormattable f && d.Style.Format != "" ? f.ToString(d.Style.Format, null) : Convert.ToString(value) ?? "";
        }

        internal IEnumerable<object> AllItems => items;

        /// <summary>The shown items in their shown order (after filter and sort).</summary>
        internal IEnumerable<object> ShownItems => View.Rows.Cast<DataGridViewRow>().Select(r => r.Tag);

        internal HashSet<string> GetFilter(string name) => filters.TryGetValue(name, out var set) ? set : null;

        internal void SetFilter(string name, HashSet<string> allowed)
        {
            if (allowed == null) filters.Remove(name); else filters[name] = allowed;
            Fill();
        }

        internal void ApplyTheme(Color header, Color headerFore, Color accent, Color accentFore)
        {
            caption.BackColor = accent;
            caption.ForeColor = accentFore;
            View.ColumnHeadersDefaultCellStyle.BackColor = header;
            View.ColumnHeadersDefaultCellStyle.ForeColor = headerFore;
            View.DefaultCellStyle.SelectionBackColor = accent;
            View.DefaultCellStyle.SelectionForeColor = accentFore;
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            View.ContextMenuStrip = ContextMenuStrip;
        }

        // The DataGridView columns must be rebuilt when a column's kind or check values change.
        private string ColumnsKey() => string.Join("|", TableDescriptor.Columns.Select(d =>
            d.MappingName + (d.IsCheckBox ? ":" + d.Style.CheckBoxOptions.CheckedValue : "")));

        private void Rebuild()
        {
            View.Rows.Clear();
            View.Columns.Clear();
            foreach (var d in TableDescriptor.Columns)
            {
                // Only the CheckBox cell type gets its own column kind; any other, Currency among
                // them, shows as text shaped by Format, unlike Syncfusion, where Currency cells
                // show the value as currency.
                var col = d.IsCheckBox ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                col.Name = d.MappingName;
                View.Columns.Add(col);
            }
            columnsKey = ColumnsKey();
            Fill();
        }

        private void Fill()
        {
            var sorted = View.SortedColumn;
            var order = View.SortOrder;
            View.Rows.Clear();
            var columns = TableDescriptor.Columns.ToList();
            foreach (var item in items)
            {
                if (filters.Any(f => columns.Any(d => d.MappingName == f.Key && !f.Value.Contains(TextOf(d, item))))) continue;
                var values = columns.Select(d =>
                {
                    var value = ValueOf(item, d.MappingName);
                    return d.IsCheckBox ? Convert.ToString(value, CultureInfo.InvariantCulture) == d.Style.CheckBoxOptions.CheckedValue : value;
                }).ToArray();
                View.Rows[View.Rows.Add(values)].Tag = item;
            }
            if (sorted != null && sorted.DataGridView == View && order != SortOrder.None)
                View.Sort(sorted, order == SortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
            Sync();
        }

        /// <summary>Brings descriptor and option changes to the DataGridView.</summary>
        private void Sync()
        {
            if (columnsKey != null && columnsKey != ColumnsKey())
            {
                Rebuild();
                return;
            }
            var filtered = filters.Count > 0 ? $" ({View.Rows.Count} of {items.Count})" : $" - {items.Count} Items";
            caption.Text = TableDescriptor.Name + filtered;
            caption.Visible = TopLevelGroupOptions.ShowCaption;
            navigation.Visible = showNavigationBar;
            summary.Visible = TopLevelGroupOptions.ShowSummaries && TableDescriptor.SummaryRows.Count > 0;
            // Only the summary rows' titles are shown, on one line under the grid; no summary
            // values are computed, unlike Syncfusion.
            summary.Text = string.Join("   ", TableDescriptor.SummaryRows.Select(r => r.Title));
            View.AutoSizeColumnsMode = proportional ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            // Of the grid-wide styles only this header bold, the alternate row back colour and
            // AnyCell's vertical alignment are applied; other values set on AnyCell, AnyHeaderCell
            // or AnySummaryCell, and a column's Appearance other than AnyRecordFieldCell, are kept
            // but not drawn, unlike Syncfusion.
            View.ColumnHeadersDefaultCellStyle.Font = new Font(Font, TableDescriptor.Appearance.AnyHeaderCell.Font.Bold ? FontStyle.Bold : FontStyle.Regular);
            if (!Appearance.AlternateRecordFieldCell.BackColor.IsEmpty)
                View.AlternatingRowsDefaultCellStyle.BackColor = Appearance.AlternateRecordFieldCell.BackColor;
            foreach (var d in TableDescriptor.Columns)
            {
                var col = View.Columns[d.MappingName];
                if (col == null) continue;
                col.HeaderText = d.HeaderText;
                col.Visible = d.Visible;
                col.SortMode = Filter != null && d.AllowFilter ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.Automatic;
                if (d.Width > 0 && !proportional) col.Width = d.Width;
                col.DefaultCellStyle.Format = d.Style.Format;
                // DataGridViewContentAlignment: 1, 2, 4 for left, centre, right; times 16 per row down.
                col.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)((1 << (int)d.Style.HorizontalAlignment) << (4 * (int)Appearance.AnyCell.VerticalAlignment));
                if (!d.Style.BackColor.IsEmpty) col.DefaultCellStyle.BackColor = d.Style.BackColor;
            }
            CurrentChanged();
        }

        private void CurrentChanged()
        {
            var row = View.CurrentRow;
            navigation.Text = row == null ? $"0 of {View.Rows.Count}" : $"Record {row.Index + 1} of {View.Rows.Count}";
            // Keeps a bound BindingSource's Current on the selected item.
            if (row != null && dataSource is BindingSource bs && bs.IndexOf(row.Tag) is var i && i >= 0 && bs.Position != i)
                bs.Position = i;
        }
    }
}
