/*
 * xUnit tests drive the voucher form, the monthly list control, the report designer and the trial
 * check against the shared test database, then read the results back with TestDb.Scalar. Each test
 * runs after DbTest has reset transactions and removed test customers, so counts and sums start
 * from empty. Controls are private, so they are set and read through TestDb.Field, handlers run
 * through TestDb.Click, and any message box is answered through TestDb.Answer, which also captures
 * its text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using FastReport;
using MelteVo.General;
using MelteVo.Manage;
using MelteVo.Properties;
using MelteVo.Tools;
using MelteVo.Uc;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.WinForms.Input;
using Xunit;

namespace MelteVo.Tests
{
    public class VoucherTests : DbTest
    {
        public VoucherTests(TestDb db) : base(db)
        {
        }

        /// <summary>
        /// A receipt in insert mode, as opened from the monthly screen, paid into the cash account
        /// from the options, with an empty last argument.
        /// </summary>
        private static FrmManageVoucher Receipt(int aid, double amount)
        {
            return new FrmManageVoucher(MyTypes.State.Insert, (int)MyInformation.Source.FrmMonthly, aid,
                MyInformation.Option.CashID, amount, "");
        }

        /// <summary>
        /// Picks the month and the paid or unpaid filter, loads the control and returns the bound
        /// names in grid order; the control is disposed afterwards.
        /// </summary>
        private static List<string> Monthly(DateTime month, bool paid)
        {
            using (var uc = new UcMonthly())
            {
                TestDb.Field<SfDateTimeEdit>(uc, "dteMonthYear").Value = month;
                TestDb.Field<RadioButton>(uc, paid ? "radPaid" : "radUnpaid").Checked = true;
                uc._Load();
                var list = (List<dynamic>)TestDb.Field<BindingSource>(uc, "bindingSource1").DataSource;
                return list.Select(s => (string)s.Name).ToList();
            }
        }

        [Fact]
        public void A_receipt_posts_one_journal_one_voucher_and_two_balanced_transactions_numbered_from_next()
        {
            TestDb.AddCustomer(4110001, "Ali");

            using (var frm = Receipt(4110001, 25)) Assert.True(frm.Save());

            // The first receipt after a reset takes number B1000001, and the counter in next moves
            // on to 1000002.
            Assert.Equal(1, TestDb.Scalar<int>("SELECT COUNT(*) FROM journal WHERE TranxNb = 'B1000001' AND Amount = 25 AND AID = 4110001 AND AAID = 5300001 AND TranxID = 22"));
            // The voucher month is the first day of the current month, whatever today's day is.
            Assert.Equal(1, TestDb.Scalar<int>("SELECT COUNT(*) FROM voucher WHERE TranxNb = 'B1000001' AND Month = @p0 AND ServiceCode = 'S1' AND CostPrice = 10 AND Username = 'admin'",
                new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1)));
            Assert.Equal(2, TestDb.Scalar<int>("SELECT COUNT(*) FROM account_transaction WHERE TranxNb = 'B1000001'"));
            Assert.Equal(25, TestDb.Scalar<double>("SELECT Debit FROM account_transaction WHERE AID = 5300001"));
            Assert.Equal(25, TestDb.Scalar<double>("SELECT Credit FROM account_transaction WHERE AID = 4110001"));
            // The whole table sums to zero only because each test starts with no transactions.
            Assert.Equal(0, TestDb.Scalar<double>("SELECT SUM(Debit) - SUM(Credit) FROM account_transaction"));
            Assert.Equal(1000002, TestDb.Scalar<int>("SELECT AutoNbNext FROM next"));
        }

        [Fact]
        public void A_zero_amount_is_refused()
        {
            TestDb.AddCustomer(4110001, "Ali");
            // A zero amount makes Save return false after a box showing msg_Required, and writes
            // no journal row.
            using (var frm = Receipt(4110001, 0))
                Assert.Equal(Resources.msg_Required, TestDb.Answer(() => Assert.False(frm.Save())));

            Assert.Equal(0, TestDb.Scalar<int>("SELECT COUNT(*) FROM journal"));
        }

        [Fact]
        public void A_customer_is_paid_only_for_the_month_of_its_voucher()
        {
            // The 28th of this month. Carl ends on the 28th of last month, so he drops out of this
            // month's lists but stays in last month's; Dina ends on the 1st of this month and is
            // still listed this month.
            var thisMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 28);
            TestDb.AddCustomer(4110001, "Ali");
            TestDb.AddCustomer(4110002, "Badr");
            TestDb.AddCustomer(4110003, "Carl", thisMonth.AddMonths(-1));
            TestDb.AddCustomer(4110004, "Dina", thisMonth.AddDays(-27));
            Assert.Equal(new[] { "Ali", "Badr", "Dina" }, Monthly(thisMonth, false));

            using (var frm = Receipt(4110002, 25)) Assert.True(frm.Save());

            // Badr's receipt counts for this month only, so last month shows no one paid and all
            // four unpaid.
            Assert.Equal(new[] { "Badr" }, Monthly(thisMonth, true));
            Assert.Equal(new[] { "Ali", "Dina" }, Monthly(thisMonth, false));
            Assert.Empty(Monthly(thisMonth.AddMonths(-1), true));
            Assert.Equal(new[] { "Ali", "Badr", "Carl", "Dina" }, Monthly(thisMonth.AddMonths(-1), false));
        }

        [Fact]
        public void The_grids_translation_menu_adds_the_missing_keys_only()
        {
            TestDb.AddCustomer(4110001, "Ali");
            // Removing the Phone key gives the menu exactly one missing key to add back;
            // afterwards the table holds 52 rows.
            TestDb.Exec("DELETE FROM translation WHERE `Key` = 'Phone'");
            using (var uc = new UcMonthly())
            {
                TestDb.Field<RadioButton>(uc, "radUnpaid").Checked = true;
                TestDb.Click(uc, "UcMonthly_Load");
                var menu = TestDb.Field<GridGroupingControl>(uc, "gridGroupingControl1").ContextMenuStrip.Items;
                // Answers with OK any box the translation command shows.
                TestDb.Answer(() => menu.OfType<ToolStripItem>().Single(s => s.Text == "Translation").PerformClick());
            }

            Assert.Equal(52, TestDb.Scalar<int>("SELECT COUNT(*) FROM translation"));
            Assert.Equal("Phone", TestDb.Scalar<string>("SELECT NameEn FROM translation WHERE `Key` = 'Phone'"));
        }

        [Fact]
        public void The_report_designer_saves_an_edited_text_and_keeps_the_other_objects()
        {
            // Works on a temp copy so the report in the repository is never changed.
            var path = Path.Combine(Path.GetTempPath(), "Voucher.frx");
            File.Copy(Path.Combine(TestDb.Repo, "src", "Reports", "Voucher.frx"), path, true);
            var expected = XDocument.Load(path);
            // The expected file is the original XML with only txtSign's Text changed; DeepEquals
            // then fails if the designer saves any other object differently.
            expected.Descendants("TextObject").First(s => (string)s.Attribute("Name") == "txtSign").SetAttributeValue("Text", "Signed");

            using (var frm = new FrmReportDesign(path))
            {
                TestDb.Click(frm, "FrmReportDesign_Load");
                var objects = (List<TextObject>)TestDb.Field<DataGridView>(frm, "dgvObjects").DataSource;
                objects.First(s => s.Name == "txtSign").Text = "Signed";
                TestDb.Answer(() => TestDb.Click(frm, "btnSave_Click"));
            }

            Assert.True(XNode.DeepEquals(expected, XDocument.Load(path)));
        }

        [Fact]
        public void The_trial_refuses_a_voucher_at_the_limit_while_unregistered()
        {
            // Nineteen journal rows still allow a voucher; the twentieth makes the check show
            // msg_LimitReached and return false.
            for (var i = 0; i < 19; i++)
                TestDb.Exec("INSERT INTO journal VALUES (@p0, '', 22, CURDATE(), 1, 5300001, 5300001, 1, 1, 'admin')", "T" + i);
            Assert.True(MyTools.AllowAddTranx((int)MyInformation.Source.FrmManageVoucher));

            TestDb.Exec("INSERT INTO journal VALUES ('T19', '', 22, CURDATE(), 1, 5300001, 5300001, 1, 1, 'admin')");
            var text = TestDb.Answer(() => Assert.False(MyTools.AllowAddTranx((int)MyInformation.Source.FrmManageVoucher)));
            Assert.Contains(Resources.msg_LimitReached, text);
        }
    }
}
