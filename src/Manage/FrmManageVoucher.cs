/*
 * Records one customer receipt from the form's fields and then lets the user print or delete it.
 * The constructor fills the form and looks up the two account names. Save checks rights and the
 * amount, takes the next voucher number and writes four rows in one database transaction. SetSaved
 * then swaps the Save button for the print and delete buttons. _tranxNb links the steps: printing
 * and deleting act on the number it holds after a successful save.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ElveVoLib;
using MelteVo.Data;
using MelteVo.Properties;
using MelteVo.Reports;
using MelteVo.Tools;
using Syncfusion.WinForms.Controls;

namespace MelteVo.Manage
{
    /// <summary>
    /// Takes a receipt voucher: FrmMonthly opens it in State.Insert for a customer's monthly
    /// payment (aid is the customer, aaid the cash account); once saved it prints or deletes it.
    /// </summary>
    public partial class FrmManageVoucher : SfForm
    {
        /// <summary>
        /// Customer account that the receipt credits; its ServiceCode also picks the service copied
        /// onto the voucher.
        /// </summary>
        private readonly int _aid;
        /// <summary>
        /// Cash account that receives the money and is debited.
        /// </summary>
        private readonly int _aaid;
        /// <summary>
        /// Save overwrites this only after the commit succeeds, so print and delete always use a
        /// number that was actually written.
        /// </summary>
        private string _tranxNb;

        public FrmManageVoucher(MyTypes.State state, int source, int aid, int aaid, double amount, string tranxNb)
        {
            InitializeComponent();
            MyStyles.ApplyStyle(this, false, true);
            _aid = aid;
            _aaid = aaid;
            _tranxNb = tranxNb;

            cbxCurrency.DisplayMember = nameof(currency.Name);
            cbxCurrency.ValueMember = nameof(currency.ID);
            // Binding the list lets Save cast SelectedItem to currency, and
            // cbxCurrency_SelectedIndexChanged copies the chosen currency's rate into txtRate.
            cbxCurrency.DataSource = MyInformation.Currencies;
            dteDate.Value = DateTime.Today;
            dteMonth.Value = DateTime.Today;
            // The amount passed in is only a starting value; Save reads it back from the text box,
            // so the user may change it.
            txtAmount.Text = amount.ToString();

            ShowAccounts();
        }

        private void ShowAccounts()
        {
            using (var db = new MyEntity())
            {
                // FirstOrDefault with ?. leaves the box empty rather than throwing when no account
                // has that id.
                txtAccount1.Text = db.account.FirstOrDefault(s => s.AID == _aid)?.Name;
                txtAccount2.Text = db.account.FirstOrDefault(s => s.AID == _aaid)?.Name;
            }
        }

        private void SetSaved()
        {
            lblTranxNb.Text = _tranxNb;
            btnSave.Enabled = false;
            // Save is disabled because each further Save would post the same receipt again under a
            // new number.
            btnPrintEn.Enabled = btnPrintAr.Enabled = btnDelete.Enabled = true;
        }

        /// <summary>
        /// Posts the receipt in one database transaction: the journal row, the voucher row and two
        /// account transactions (cash debited, customer credited), numbered from table next.
        /// </summary>
        internal bool Save()
        {
            if (!MyTools.AllowAddTranx((int)MyInformation.Source.FrmManageVoucher)) return false;
            if (!MyTools.HavePrivilege(MyPrivileges.P3Voucher.Receipt)) return false;

            var amount = txtAmount.Text.GetDoubleNumber(3);
            // Blank text, zero and negative amounts all stop the save with the required-field
            // warning before any database work.
            if (string.IsNullOrWhiteSpace(txtAmount.Text) || amount <= 0)
            {
                MyInformation.Msg.ShowWarningMessage(Resources.msg_Required);
                return false;
            }

            var cur = (currency)cbxCurrency.SelectedItem;
            var rate = txtRate.Text.GetDoubleNumber(3);
            var date = dteDate.Value.GetValueOrDefault(DateTime.Today).Date;
            var pickedMonth = dteMonth.Value.GetValueOrDefault(DateTime.Today);
            // Only year and month are kept: picking the 17th of a month stores the 1st of that
            // month, so every receipt for one month has the same Month value.
            var month = new DateTime(pickedMonth.Year, pickedMonth.Month, 1);
            var tranxId = (int)MyTransactions.Voucher.Receipt;
            var username = MyInformation.User.Username;

            using (var db = new MyEntity())
            using (var dbTransaction = db.Database.BeginTransaction())
            {
                // The number is the row's letter followed by its counter: a letter of R and a next
                // of 105 give R105 and leave 106 for the following voucher.
                var next = db.next.First();
                var tranxNb = next.AutoNbLetter + next.AutoNbNext;
                // The increment is written by the same SaveChanges as the rows below, so a number
                // is used up only when the whole receipt commits.
                next.AutoNbNext++;

                // First throws when the customer account is missing, which ends the save before
                // anything is written.
                var account = db.account.First(s => s.AID == _aid);
                // A missing service is allowed; the voucher then gets a cost price of 0.
                var service = db.service.FirstOrDefault(s => s.Code == account.ServiceCode);

                db.journal.Add(new journal
                {
                    TranxNb = tranxNb, Ref = txtRef.Text, TranxID = tranxId, Date = date, Amount = amount,
                    AID = _aid, AAID = _aaid, CurID = cur.ID, CurRate = rate, Username = username
                });
                db.voucher.Add(new voucher
                {
                    TranxNb = tranxNb, Ref = txtRef.Text, TranxID = tranxId, Date = date, Month = month,
                    Amount = amount, AID = _aid, AAID = _aaid, CurID = cur.ID, CurRate = rate,
                    Notes = txtNotes.Text, Username = username, ServiceCode = account.ServiceCode,
                    CostPrice = service?.CostPrice ?? 0
                });
                // The debit on the cash account here and the credit of the same amount on the
                // customer below keep the two postings balanced.
                db.account_transaction.Add(new account_transaction
                {
                    TranxNb = tranxNb, Ref = txtRef.Text, TranxID = tranxId, AID = _aaid, Debit = amount,
                    Credit = 0, Notes = txtNotes.Text, Date = date, CurID = cur.ID, CurRate = rate,
                    Username = username, ServiceCode = account.ServiceCode, Month = month
                });
                db.account_transaction.Add(new account_transaction
                {
                    TranxNb = tranxNb, Ref = txtRef.Text, TranxID = tranxId, AID = _aid, Debit = 0,
                    Credit = amount, Notes = txtNotes.Text, Date = date, CurID = cur.ID, CurRate = rate,
                    Username = username, ServiceCode = account.ServiceCode, Month = month
                });
                // If anything above throws, Commit is never reached and disposing the transaction
                // discards the changes; btnSave_Click then logs the error and the buttons stay as
                // they were.
                db.SaveChanges();
                dbTransaction.Commit();
                _tranxNb = tranxNb;
            }

            SetSaved();
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (Save()) MyInformation.Msg.ShowOkMessage();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void cbxCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxCurrency.SelectedItem is currency cur) txtRate.Text = cur.Rate.ToString();
        }

        private void btnPrintEn_Click(object sender, EventArgs e)
        {
            using (var rpt = new RptVoucher(RptVoucher.MyType.VouEn, _tranxNb)) rpt.ShowDialog();
        }

        private void btnPrintAr_Click(object sender, EventArgs e)
        {
            using (var rpt = new RptVoucher(RptVoucher.MyType.VouAr, _tranxNb)) rpt.ShowDialog();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The form closes only when the delete reports success; otherwise it stays open on the
            // same voucher.
            if (MyDb.DeleteVoucher(_tranxNb)) Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
