/*
 * Applies the common look and behaviour to forms, user controls and grids from
 * MyInformation.MyOptions: theme, reading direction, translation language and big data mode. The
 * two grid methods also rename column headers from MyInformation.Translation. They then append a
 * context menu with two items: Translation, which seeds missing translation keys into the
 * database, and Export to Excel. MyOptions and Translation must be loaded before any of these
 * methods run, since both are dereferenced without a null check.
 */
using System.Linq;
using System.Windows.Forms;
using ElveVoLib;
using MelteVo.Data;
using MelteVo.Properties;
using Syncfusion.GridHelperClasses;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace MelteVo.Tools
{
    public static class MyStyles
    {
        /// <summary>
        /// Sets the theme, reading direction, centring, a serif 10 pt font and a white background;
        /// maximizing and the 5 px padding are optional. KeyPreview is turned on so the form gets
        /// key events before its focused control.
        /// </summary>
        public static void ApplyStyle(Form sfForm, bool maximizedState = false, bool withPadding = true)
        {
            SkinManager.SetVisualStyle(sfForm, MyInformation.MyOptions.Theme);
            sfForm.RightToLeft = MyInformation.MyOptions.RightToLeft ? RightToLeft.Yes : RightToLeft.No;
            if (maximizedState) sfForm.WindowState = FormWindowState.Maximized;
            sfForm.StartPosition = FormStartPosition.CenterScreen;
            sfForm.KeyPreview = true;
            if (withPadding) sfForm.Padding = new Padding(5);
            sfForm.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSerif, 10);
            sfForm.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Each call adds the Translation and Export items again, so it belongs once per grid; if
        /// the grid already has a context menu, a separator goes in before them.
        /// </summary>
        public static void DataGridViewStyle(DataGridView gridView, bool editMode = false)
        {
            gridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gridView.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.AliceBlue;
            gridView.BackgroundColor = System.Drawing.Color.White;
            gridView.RightToLeft = MyInformation.MyOptions.RightToLeft ? RightToLeft.Yes : RightToLeft.No;
            if (editMode)
            {
                gridView.EditMode = DataGridViewEditMode.EditOnEnter;
            }

            //set Column HeaderText from translation....
            foreach (DataGridViewColumn column in gridView.Columns)
            {
                // The lookup is case-sensitive on DataPropertyName, while the Translation menu
                // item below compares keys without regard to case.
                var trans = MyInformation.Translation.FirstOrDefault(s => s.Key == column.DataPropertyName);
                // OtherTranslation picks NameAr, otherwise NameEn. The chosen name is used only
                // when it is non-empty, else the header stays as it was. Example: NameEn "Amount",
                // NameAr "" and OtherTranslation on leaves the existing header.
                column.HeaderText =
                    trans != null && !string.IsNullOrEmpty(MyInformation.MyOptions.OtherTranslation
                        ? trans.NameAr
                        : trans.NameEn)
                        ? !MyInformation.MyOptions.OtherTranslation ? trans.NameEn : trans.NameAr
                        : column.HeaderText;
            }

            var toolStripMenuItemExcel = new ToolStripMenuItem
            {
                Image = Resources.img_Excel24,
                Text = @"Export to Excel"
            };
            // The handler captures gridView, so it exports what the grid holds at click time.
            toolStripMenuItemExcel.Click += (
                s,
                e) =>
            {
                ElveVoFunctions.OpenInExcel(gridView);
            };
            var toolStripMenuItemTranslation = new ToolStripMenuItem
            {
                Image = Resources.img_Language24,
                Text = @"Translation"
            };
            toolStripMenuItemTranslation.Click += (
                s,
                e) =>
            {
                try
                {
                    using (var db = new MyEntity())
                    {
                        // Loads all translation rows once, then adds a row only for columns whose
                        // DataPropertyName has no key yet, ignoring case. NameEn starts as the
                        // property name and NameAr empty, ready to be filled in later.
                        // MyInformation.Translation is not changed here, so the headers keep their
                        // current text.
                        var translations = db.translation.ToList();
                        foreach (DataGridViewColumn column in gridView.Columns)
                        {
                            if (!translations.Any(s1 => s1.Key.ToLower().Equals(column.DataPropertyName.ToLower())))
                            {
                                var t = new translation
                                {
                                    Key = column.DataPropertyName,
                                    NameEn = column.DataPropertyName,
                                    NameAr = ""
                                };
                                db.translation.Add(t);
                            }
                        }

                        // All new rows are saved together; when none were added, nothing is
                        // written and the OK message still appears.
                        db.SaveChanges();
                    }

                    MyInformation.Msg.ShowOkMessage();
                }
                catch (System.Exception ex)
                {
                    MyInformation.Msg.ShowErrorMessageWithLog(ex);
                }
            };
            if (gridView.ContextMenuStrip == null)
            {
                var cms = new ContextMenuStrip();
                gridView.ContextMenuStrip = cms;
            }
            else
            {
                gridView.ContextMenuStrip.Items.Add(new ToolStripSeparator());
            }

            gridView.ContextMenuStrip.Items.Add(toolStripMenuItemTranslation);
            gridView.ContextMenuStrip.Items.Add(toolStripMenuItemExcel);
        }

        /// <summary>
        /// Makes the grid read-only, with Excel-style filters, row and cell selection, a navigation
        /// bar and currency totals in the first summary row.
        /// </summary>
        public static void GridGroupingControlStyle(this GridGroupingControl gridGroupingControl)
        {
            var excelFilter = new GridExcelFilter
            {
                EnableNumberFilter = true,
                EnableDateFilter = true,
                AllowResize = true,
                AllowSearch = true
            };
            excelFilter.WireGrid(gridGroupingControl);
            // EnableFilteredColumnIcon is set through the type, so it is a static setting that
            // affects every GridExcelFilter, not only this one.
            GridExcelFilter.EnableFilteredColumnIcon = false;
            gridGroupingControl.TopLevelGroupOptions.ShowFilterBar = false;

            // Only the columns in the descriptor at this point get filtering enabled.
            foreach (GridColumnDescriptor item in gridGroupingControl.TableDescriptor.Columns)
            {
                item.AllowFilter = true;
            }

            //Grid Look
            gridGroupingControl.TableOptions.AllowSelection =
                GridSelectionFlags.Row | GridSelectionFlags.Cell | GridSelectionFlags.AlphaBlend;
            gridGroupingControl.TableModel.Options.AlphaBlendSelectionColor = System.Drawing.Color.Red;
            gridGroupingControl.TableModel.Options.ExcelLikeSelectionFrame = true;
            gridGroupingControl.TableModel.Options.ExcelLikeCurrentCell = true;

            gridGroupingControl.ShowNavigationBar = true;
            gridGroupingControl.ShowNavigationBarToolTips = true;
            gridGroupingControl.RecordNavigationBar.BackColor = System.Drawing.Color.Green;
            gridGroupingControl.RecordNavigationBar.ForeColor = System.Drawing.Color.White;
            gridGroupingControl.ShowGroupDropArea = true;

            gridGroupingControl.GridVisualStyles = GridVisualStyles.Metro;
            gridGroupingControl.GridOfficeScrollBars = OfficeScrollBars.Office2007;
            gridGroupingControl.Splitter.BackColor = System.Drawing.Color.Green;

            gridGroupingControl.HierarchicalGroupDropArea = true;
            gridGroupingControl.AllowProportionalColumnSizing = true;
            gridGroupingControl.TopLevelGroupOptions.ShowCaption = true;
            gridGroupingControl.TableDescriptor.AllowEdit = false;
            gridGroupingControl.TableDescriptor.AllowNew = false;
            gridGroupingControl.TableDescriptor.AllowRemove = false;

            gridGroupingControl.ActivateCurrentCellBehavior = GridCellActivateAction.None;
            gridGroupingControl.MarkRowHeader = true;
            gridGroupingControl.MarkColHeader = true;

            gridGroupingControl.Appearance.AnyCell.VerticalAlignment = GridVerticalAlignment.Middle;
            gridGroupingControl.Appearance.AlternateRecordFieldCell.BackColor = System.Drawing.Color.AliceBlue;

            gridGroupingControl.TableDescriptor.Appearance.AnySummaryCell.BackColor = System.Drawing.Color.AliceBlue;
            gridGroupingControl.TableDescriptor.Appearance.AnySummaryCell.Font.Bold = true;
            gridGroupingControl.TableDescriptor.Appearance.AnySummaryCell.HorizontalAlignment =
                GridHorizontalAlignment.Right;
            gridGroupingControl.TopLevelGroupOptions.ShowSummaries = true;
            // Only the first summary row is styled: its cells take the currency cell type and its
            // title becomes "Total " plus LcCurrencyName, e.g. "Total USD". A null currency name
            // leaves just "Total ".
            if (gridGroupingControl.TableDescriptor.SummaryRows.Count > 0)
            {
                foreach (GridSummaryColumnDescriptor item in
                    gridGroupingControl.TableDescriptor.SummaryRows[0].SummaryColumns)
                {
                    item.Appearance.AnySummaryCell.CellType = GridCellTypeName.Currency;
                }

                gridGroupingControl.TableDescriptor.SummaryRows[0].Title = $@"Total {MyInformation.LcCurrencyName}";
            }

            //Set Column HeaderText from translation....
            foreach (GridColumnDescriptor column in gridGroupingControl.TableDescriptor.Columns)
            {
                // Same header rule as in DataGridViewStyle, keyed by MappingName instead of
                // DataPropertyName.
                var trans = MyInformation.Translation.FirstOrDefault(s => s.Key == column.MappingName);
                column.HeaderText = 
                    trans != null && !string.IsNullOrEmpty(MyInformation.MyOptions.OtherTranslation ? trans.NameAr : trans.NameEn)
                ? !MyInformation.MyOptions.OtherTranslation ? trans.NameEn : trans.NameAr
                : column.HeaderText;
            }

            gridGroupingControl.TableDescriptor.Appearance.AnyHeaderCell.Font.Bold = true;

            //bigdata
            if (MyInformation.MyOptions.BigData) OptimizeGridSettings(gridGroupingControl);

            //ContextMenuStrip
            var toolStripMenuItemExcel = new ToolStripMenuItem
            {
                Image = Resources.img_Excel24,
                Text = @"Export to Excel"
            };
            toolStripMenuItemExcel.Click += (
                s,
                e) =>
            {
                // Export goes through MyTools.ExportGridToExcel, while the DataGridView path uses
                // ElveVoFunctions.OpenInExcel.
                MyTools.ExportGridToExcel(gridGroupingControl);
            };
            var toolStripMenuItemTranslation = new ToolStripMenuItem
            {
                Image = Resources.img_Language24,
                Text = @"Translation"
            };
            toolStripMenuItemTranslation.Click += (
                s,
                e) =>
            {
                try
                {
                    using (var db = new MyEntity())
                    {
                        // Seeds missing keys by MappingName in the same way as the DataGridView
                        // handler, ignoring case.
                        var translations = db.translation.ToList();
                        foreach (GridColumnDescriptor column in gridGroupingControl.TableDescriptor.Columns)
                        {
                            if (!translations.Any(s1 => s1.Key.ToLower().Equals(column.MappingName.ToLower())))
                            {
                                var t = new translation
                                {
                                    Key = column.MappingName,
                                    NameEn = column.MappingName,
                                    NameAr = ""
                                };
                                db.translation.Add(t);
                            }
                        }

                        db.SaveChanges();
                    }

                    MyInformation.Msg.ShowOkMessage();
                }
                catch (System.Exception ex)
                {
                    MyInformation.Msg.ShowErrorMessageWithLog(ex);
                }
            };
            // As with DataGridViewStyle, repeated calls keep appending the two items.
            if (gridGroupingControl.ContextMenuStrip == null)
            {
                var cms = new ContextMenuStrip();
                gridGroupingControl.ContextMenuStrip = cms;
            }
            else
            {
                gridGroupingControl.ContextMenuStrip.Items.Add(new ToolStripSeparator());
            }

            gridGroupingControl.ContextMenuStrip.Items.Add(toolStripMenuItemTranslation);
            gridGroupingControl.ContextMenuStrip.Items.Add(toolStripMenuItemExcel);
        }


        /// <summary>
        /// Sizes a form as a percentage of the primary screen, whichever screen the form is on.
        /// Multiplying before dividing keeps integer precision: 70% of a 1920 px width is
        /// 70*1920/100 = 1344, and 80% of 1080 is 864.
        /// </summary>
        public static void ScreenSize(Form form, int widthPercentage = 70, int heightPercentage = 80)
        {
            // The normal state comes first so the new width and height apply right away rather
            // than only after a restore.
            form.WindowState = FormWindowState.Normal;
            var rectangle = Screen.PrimaryScreen.Bounds;
            form.Width = (widthPercentage * rectangle.Width) / 100;
            form.Height = (heightPercentage * rectangle.Height) / 100;
            form.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Same theme, font, direction and background as ApplyStyle, without the settings that only
        /// apply to forms.
        /// </summary>
        public static void UserControlStyle(this UserControl userControl)
        {
            SkinManager.SetVisualStyle(userControl, MyInformation.MyOptions.Theme);
            userControl.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSerif, 10);
            userControl.RightToLeft = MyInformation.MyOptions.RightToLeft ? RightToLeft.Yes : RightToLeft.No;
            userControl.BackColor = System.Drawing.Color.White;
        }


        /// <summary>
        ///     Grid high performance
        /// </summary>
        /// <param name="grid"></param>
        private static void OptimizeGridSettings(GridGroupingControl grid)
        {
            // Used only when MyOptions.BigData is on, after all other grid styling. It switches to
            // virtual mode and faster load and drawing, and turns off threading for the table.
            grid.AllowedOptimizations = Syncfusion.Grouping.EngineOptimizations.VirtualMode;
            grid.AllowOptimizeLoadTime = true;
            grid.CounterLogic = Syncfusion.Grouping.EngineCounters.YAmount;
            grid.UseDefaultsForFasterDrawing = true;
            grid.InvalidateAllWhenListChanged = true;
            grid.Table.AllowThreading = false;

            grid.UpdateDisplayFrequency = 0;
            grid.InsertRemoveBehavior = GridListChangedInsertRemoveBehavior.ScrollWithImmediateUpdate;
            grid.SortPositionChangedBehavior = GridListChangedInsertRemoveBehavior.ScrollWithImmediateUpdate;

            grid.UseOldListChangedHandler = false;
            grid.RaiseSourceListChangedEventsOnEngineOnly = true;

            grid.BindToCurrencyManager = true;
        }
    }
}
