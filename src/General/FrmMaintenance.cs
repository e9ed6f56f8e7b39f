/*
 * Maintenance window for deleting transactions. On load it fills the type list from
 * transaction_type. The interval delete reads both date pickers, the All box and the chosen type,
 * then removes each matching voucher with its journal and the journal's transaction lines in one
 * SaveChanges. The full delete is passed to MyDb.ResetDb.
 */
using ElveVoLib;
using MelteVo.Data;
using MelteVo.Tools;
using System;
using System.Linq;
using System.Windows.Forms;

namespace MelteVo.General
{
    public partial class FrmMaintenance : Syncfusion.WinForms.Controls.SfForm
    {        
        public FrmMaintenance()
        {
            InitializeComponent();
            MyStyles.ApplyStyle(this, false, true);
        }
        private void btnDeleteTransactions_Click(object sender, EventArgs e)
        {
            MyDb.ResetDb(true);
        }
        private void btnDeleteTransactionsInDateInterval_Click(object sender, EventArgs e)
        {
            if (!MyTools.CheckRegistration(true)) return;
            var progress = new ElveVoProgress();
            try
            {
                var resOk = MyInformation.Msg.ShowQuestionMessage("Are you sure ?", MessageBoxButtons.YesNo);
                if (resOk != DialogResult.Yes) return;

                // This TextBox is handed to FrmInputDialog and read after the dialog closes, so
                // its Text at that point is the entered code.
                var txtPassword = new TextBox();
                using (FrmInputDialog frmInputDialog = new FrmInputDialog(txtPassword, false))
                    frmInputDialog.ShowDialog();
                // The expected code is today's day plus month, turned into text: on 14 March it is
                // 14 + 3 = 17, so only "17" passes. Any other input, including empty input,
                // returns without a message.
                if (txtPassword.Text != (DateTime.Now.Day + DateTime.Now.Month).ToString()) return;

                progress.StartProgress();

                using (var db = new MyEntity())
                {
                    // The date range includes both ends and is filtered in the database; the list
                    // is loaded into memory before the type filter runs.
                    var transactions = db.voucher.Where(s => s.Date >= dteFrom.Value && s.Date <= dteTo.Value).ToList();

                    // cbxTypes.SelectedValue holds a TranxID because ValueMember is set to TranxID
                    // on load, so only vouchers of that type remain.
                    if (!chkAll.Checked)
                    {
                        var typeId = ElveVoNumbers.GetIntegerNumber(cbxTypes.SelectedValue, false);
                    transactions = transactions.Where(s => s.TranxID == typeId).ToList();
                    }

                    foreach (var transaction in transactions)
                    {
                        var journal = transaction.journal;
                        var accountTransactions = journal.account_transaction.ToList();

                        db.account_transaction.RemoveRange(accountTransactions);
                        db.voucher.Remove(transaction);
                        db.journal.Remove(journal);
                    }
                    // A single SaveChanges sends every delete, so nothing reaches the database
                    // until all vouchers have been processed.
                    db.SaveChanges();
                }
                MyInformation.Msg.ShowOkMessage();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
            finally
            {
                progress.StopProgress();
            }
        }
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            cbxTypes.Enabled = !chkAll.Checked;
        }
        private void FrmMaintenance_Load(object sender, EventArgs e)
        {
            using (var db = new MyEntity())
            {
                // ToList loads the types before the context is disposed, so the combo box binding
                // needs no open connection.
                cbxTypes.DataSource = db.transaction_type.Where(s => s.TranxID > 15).ToList();
                cbxTypes.DisplayMember = MyInformation.MyOptions.OtherTranslation ? "NameAr" : "NameEn";
                cbxTypes.ValueMember = "TranxID";
            }
        }
    }
}
