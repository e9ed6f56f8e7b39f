// Stand-in for Syncfusion's GridExcelFilter (not served): a click on the header of a filterable
// column of a wired grid opens a small dialog to sort the column or pick the values to show.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace Syncfusion.GridHelperClasses
{
    public class GridExcelFilter
    {
        /// <summary>
        /// EnableFilteredColumnIcon and the number and date switches are only stored: no icon marks
        /// a filtered column and only the value list is offered, unlike Syncfusion, which adds
        /// number and date filter menus when these are on.
        /// </summary>
        public static bool EnableFilteredColumnIcon { get; set; } = true;
        public bool EnableNumberFilter { get; set; }
        public bool EnableDateFilter { get; set; }
        public bool AllowResize { get; set; }
        public bool AllowSearch { get; set; }

        public void WireGrid(GridGroupingControl grid)
        {
            grid.Filter = this;
            // The dialog opens on a left click anywhere on the header, where Syncfusion opens it
            // from a drop-down button drawn in the header cell.
            grid.View.ColumnHeaderMouseClick += (s, e) =>
            {
                if (e.Button != MouseButtons.Left || e.ColumnIndex < 0) return;
                var name = grid.View.Columns[e.ColumnIndex].Name;
                if (grid.TableDescriptor.Columns.Contains(name) && grid.TableDescriptor.Columns[name].AllowFilter)
                    ShowFilter(grid, grid.TableDescriptor.Columns[name]);
            };
        }

        private void ShowFilter(GridGroupingControl grid, GridColumnDescriptor column)
        {
            var values = grid.AllItems.Select(item => GridGroupingControl.TextOf(column, item)).Distinct().OrderBy(v => v).ToList();
            var allowed = grid.GetFilter(column.MappingName);
            var state = values.ToDictionary(v => v, v => allowed == null || allowed.Contains(v));
            using (var form = new Form())
            {
                var sortUp = new Button { Text = "Sort A to Z", AutoSize = true };
                var sortDown = new Button { Text = "Sort Z to A", AutoSize = true };
                var clear = new Button { Text = "Clear filter", AutoSize = true };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                var search = new TextBox { Dock = DockStyle.Top, Visible = AllowSearch };
                var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
                var top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
                var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
                top.Controls.AddRange(new Control[] { sortUp, sortDown, clear });
                bottom.Controls.AddRange(new Control[] { cancel, ok });
                form.Controls.AddRange(new Control[] { list, search, top, bottom });
                form.Text = column.HeaderText;
                form.FormBorderStyle = AllowResize ? FormBorderStyle.SizableToolWindow : FormBorderStyle.FixedToolWindow;
                form.StartPosition = FormStartPosition.Manual;
                form.Location = Cursor.Position;
                form.Size = new Size(280, 380);
                form.AcceptButton = ok;
                form.CancelButton = cancel;

                void ShowValues()
                {
                    list.Items.Clear();
                    foreach (var v in values.Where(v => v.IndexOf(search.Text, StringComparison.OrdinalIgnoreCase) >= 0))
                        list.Items.Add(v == "" ? "(Blanks)" : v, state[v]);
                }

                list.ItemCheck += (s, e) => state[ValueAt(list, e.Index)] = e.NewValue == CheckState.Checked;
                search.TextChanged += (s, e) => ShowValues();
                sortUp.Click += (s, e) => Sort(grid, form, column, ListSortDirection.Ascending);
                sortDown.Click += (s, e) => Sort(grid, form, column, ListSortDirection.Descending);
                clear.Click += (s, e) =>
                {
                    grid.SetFilter(column.MappingName, null);
                    form.Close();
                };
                ShowValues();
                if (form.ShowDialog(grid) != DialogResult.OK) return;

                // With a search text only the listed, checked values stay; otherwise all checked ones.
                var shown = Enumerable.Range(0, list.Items.Count).Select(i => ValueAt(list, i)).ToList();
                var chosen = new HashSet<string>(shown.Where(v => state[v]));
                grid.SetFilter(column.MappingName, search.Text == "" && chosen.Count == values.Count ? null : chosen);
            }
        }

        private static string ValueAt(CheckedListBox list, int index)
        {
            var text = (string)list.Items[index];
            return text == "(Blanks)" ? "" : text;
        }

        private static void Sort(GridGroupingControl grid, Form form, GridColumnDescriptor column, ListSortDirection direction)
        {
            grid.View.Sort(grid.View.Columns[column.MappingName], direction);
            form.Close();
        }
    }
}
