/*
 * Lists client accounts whose service period overlaps a chosen month and shows either those with a
 * voucher for that month or those without, depending on the radio buttons. The Load event and the
 * search button both call _Load, which queries, binds the grid, formats columns and reports the
 * elapsed time. The receipt menu item, shown only in unpaid mode, opens a voucher dialog prefilled
 * with the selected account's id and service price, then reloads so the list reflects the new
 * voucher.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using MelteVo.Data;
using MelteVo.Manage;
using MelteVo.Tools;
using ElveVoLib;

namespace MelteVo.Uc
{
    public partial class UcMonthly : UserControl
    {
        public UcMonthly()
        {
            InitializeComponent();
            this.UserControlStyle();
            // Replaces the fixed designer date, so the view opens on the current month.
            dteMonthYear.Value = DateTime.Today;
        }
        public void _Load()
        {
            // Visibility follows the radio state at load time, so switching radios alone changes
            // nothing until the next search.
            mnuReceipt.Visible = radUnpaid.Checked;
            try
            {
                var stopWatch = new Stopwatch();
                stopWatch.Start();
                using (var context = new MyEntity())
                {
                    // A null date falls back to default(DateTime), giving month 1 of year 1.
                    var month = dteMonthYear.Value.GetValueOrDefault().Month;
                    var year = dteMonthYear.Value.GetValueOrDefault().Year;
                    var firstDay = new DateTime(year, month, 1);
                    // The month is the half-open range [firstDay, nextMonth); for December 2019
                    // that is 2019-12-01 up to 2020-01-01, since AddMonths rolls the year over.
                    var nextMonth = firstDay.AddMonths(1);

                    // Only customer accounts (TypeAccount.Client) are listed. An account qualifies
                    // when it started before the picked month ends and has no end date or ends in it
                    // or later.
                    var query = context.account.Join(context.service, account => account.ServiceCode, service => service.Code,
                        (account, service) => new { account, service }).Where(s => s.account.TID == (int)MyTypes.TypeAccount.Client)
                        .Where(s => s.account.StartDate < nextMonth);

                    // An account ending 2019-12-15 still counts for December, because its EndDate
                    // is on or after 2019-12-01.
                    query = query.Where(s => s.account.EndDate == null ||
                                             s.account.EndDate >= firstDay);

                    // Paid is true when any voucher of the account has a Month in the same month
                    // and year, ignoring the day; ToList runs the query before the context is
                    // disposed.
                    var list = query.Select(s => new
                    {
                        s.account.Name,
                        s.account.AID,
                        s.account.Phone,
                        s.account.Mobile,
                        s.account.Address,
                        s.account.Active,
                        s.account.Notes,
                        s.account.ServiceCode,
                        s.service.Description,
                        s.account.ServicePrice,
                        Paid = s.account.voucher.Any(t => t.Month.HasValue
                                                          && t.Month.Value.Month == month &&
                                                          t.Month.Value.Year == year)
                    }).OrderBy(s => s.Name).ToList();

                    // Both lists are filled, but only the one matching the radio button is bound.
                    var paid = new System.Collections.Generic.List<dynamic>();
                    var unPaid = new System.Collections.Generic.List<dynamic>();
                    list.ForEach(s =>
                    {
                        if (s.Paid) paid.Add(s); else unPaid.Add(s);
                    });

                    // Receipt reads bindingSource1.Current, so the grid must be bound through this
                    // binding source.
                    bindingSource1.DataSource = radPaid.Checked ? paid : unPaid;
                    gridGroupingControl1.DataSource = bindingSource1;

                    stopWatch.Stop();
                }

                // The guard skips column formatting when the grid has generated no columns.
                if (gridGroupingControl1.TableDescriptor.Columns.Count > 0)
                {
                    // Paid is hidden because the bound list already holds a single value for it.
                    gridGroupingControl1.TableDescriptor.VisibleColumns.Remove("Paid");

                    gridGroupingControl1.TableDescriptor.Columns["Active"].Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
                    gridGroupingControl1.TableDescriptor.Columns["Active"].Appearance.AnyRecordFieldCell.CellType = "CheckBox";
                    gridGroupingControl1.TableDescriptor.Columns["Active"].Appearance.AnyRecordFieldCell.CheckBoxOptions.CheckedValue = "1";
                    gridGroupingControl1.TableDescriptor.Columns["Active"].Appearance.AnyRecordFieldCell.CheckBoxOptions.UncheckedValue = "0";

                    gridGroupingControl1.TableDescriptor.Columns["ServicePrice"].Appearance.AnyRecordFieldCell.Format = "N";
                }
                // The watch stopped inside the using block, so the time covers query and binding
                // but not column formatting; 1234 ms shows as 00:00:01.23.
                var ts = stopWatch.Elapsed;
                string elapsedTime = $"{ts.Hours:00}:{ts.Minutes:00}:{ts.Seconds:00}.{ts.Milliseconds / 10:00}";
                txtTimeLoading.Text = $"Total time: {elapsedTime}";
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes the view by disposing the control itself.
            Dispose();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            MyTools.ExportGridToExcel(gridGroupingControl1);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            _Load();
        }

        private void UcMonthly_Load(object sender, EventArgs e)
        {
            try
            {
                dteMonthYear.AllowValueChangeOnMouseWheel = true;

                // The table name is set before the first bind.
                gridGroupingControl1.TableDescriptor.Name = Properties.Resources.msg_MonthlyPayments;

                _Load();

                gridGroupingControl1.GridGroupingControlStyle();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void mnuReceipt_Click(object sender, EventArgs e)
        {
            Receipt();
        }

        /// <summary>
        /// Add Account Billing to Voucher
        /// </summary>
        private void Receipt()
        {
            try
            {
                // Each guard returns silently when there is no selection, adding transactions is
                // not allowed, or the user lacks the receipt privilege.
                if (bindingSource1.Current == null) return;

                if (!MyTools.AllowAddTranx((int) MyInformation.Source.FrmManageVoucher)) return;

                if (!MyTools.HavePrivilege(MyPrivileges.P3Voucher.Receipt, true)) return;

                var currentRow = gridGroupingControl1.Table.CurrentRecord;

                if (currentRow == null) return;

                // Id and price are read by column name from the current grid record and parsed
                // from their text.
                var aid = currentRow.GetValue(nameof(account.AID)).ToString().GetIntegerNumber();
                var amount = currentRow.GetValue(nameof(account.ServicePrice)).ToString().GetDoubleNumber(3);

                if (aid <= 0) return;

                using (var frm =
                    new FrmManageVoucher(MyTypes.State.Insert, (int) MyInformation.Source.FrmMonthly, aid,
                        MyInformation.Option.CashID, amount, ""))
                {
                    frm.ShowDialog();
                    // Reloads after the dialog closes whatever its result, so a newly paid account
                    // leaves the unpaid list.
                    _Load();
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }
    }
}
