/*
 * Database maintenance actions for the voucher data. ResetDb empties the voucher, journal and
 * account transaction tables through MyPatches.RunQuery and sets the counter in the next table
 * back to its start value. In its interactive form it first asks a yes/no question, then a typed
 * code, and wraps the work in a progress display. DeleteVoucher checks a privilege and the
 * registration and asks for confirmation. It then removes one voucher with its journal and that
 * journal's account transactions in a single database transaction. Both methods report errors
 * through MyInformation.Msg instead of throwing to the caller.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ElveVoLib;
using MelteVo.Data;
using MelteVo.General;
using MelteVo.Properties;
using MySql.Data.MySqlClient;

namespace MelteVo.Tools
{
    public class MyDb
    {
        /// <summary>
        /// Clears all vouchers, journals and account transactions and restarts the numbering in
        /// next. When withProgressAndQuestion is false, nothing is asked and only an error is shown,
        /// so the caller must have confirmed already.
        /// </summary>
        public static void ResetDb(bool withProgressAndQuestion = true)
        {
            // Created before the try so that finally can reach it; it is started only on the
            // interactive path, and finally stops it under the same condition.
            var frmProgress = new ElveVoProgress();
            try
            {
                if (withProgressAndQuestion)
                {
                    var dialogResult = MyInformation.Msg.ShowQuestionMessage(@"Are you sure ?");
                    // Any answer other than Yes leaves the database untouched.
                    if (dialogResult != DialogResult.Yes) return;
                    // The text box is handed to the input dialog and its Text is read after the
                    // dialog closes; the dialog's own result is not checked, only the text.
                    var txtPassword = new TextBox();
                    using (var frmInputDialog = new FrmInputDialog(txtPassword, false))
                        frmInputDialog.ShowDialog();
                    // The expected code is the current year followed by the day of the month,
                    // joined as numbers without zero padding, so day 7 appends "7" and day 17
                    // appends "17".
                    var pass = $"{DateTime.Now.Year}{DateTime.Now.Day}";
                    // A wrong code returns with no message.
                    if (!txtPassword.Text.Equals(pass))
                        return;

                    // Progress is shown only after both the question and the code check have
                    // passed.
                    frmProgress.StartProgress();
                }

                // Foreign key checks are switched off because MySQL refuses to TRUNCATE a table
                // that a foreign key references; the same batch switches them back on at the end.
                // AutoNbNext is set back to 1000001, so new numbering starts again from that
                // value.
                var reset = @"
SET FOREIGN_KEY_CHECKS=0;

TRUNCATE TABLE account_transaction;
TRUNCATE TABLE voucher;
TRUNCATE TABLE journal;

UPDATE next SET AutoNbNext = 1000001;

SET FOREIGN_KEY_CHECKS=1;
";
                // RunQuery shows its own error and returns false, so Done is only shown after a
                // reset that ran.
                if (MyPatches.RunQuery(reset) && withProgressAndQuestion) MyInformation.Msg.ShowOkMessage();
            }
            catch (Exception ex)
            {
                // Catches exceptions raised outside RunQuery, such as from the dialogs, and logs
                // and shows them.
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
            finally
            {
                if (withProgressAndQuestion)
                    frmProgress.StopProgress();
            }
        }

        /// <summary>
        /// Returns true only after the transaction commits; each refusal, cancel or error returns
        /// false, and errors are shown through MyInformation.Msg.
        /// </summary>
        public static bool DeleteVoucher(string tranxNb)
        {
            // The privilege check comes first, so a user without it never sees the confirmation
            // question.
            if (!MyTools.HavePrivilege(MyPrivileges.P3Voucher.AllowVoucherDelete))
                return false;

            if (!MyTools.CheckRegistration())
                return false;

            // The voucher number is shown inside the confirmation text.
            var dialogResult =
                MyInformation.Msg.ShowQuestionMessage(Resources.msg_ConfirmDelete + @" { #: " + tranxNb + @" } ");

            if (dialogResult != DialogResult.Yes) return false;


            try
            {
                using (var db = new MyEntity())
                {
                    // First throws when no voucher has this TranxNb; the outer catch reports it
                    // and returns false.
                    var voucher = db.voucher.First(s => s.TranxNb == tranxNb);
                    var journal = voucher.journal;
                    // ToList loads the transactions before any removal, so RemoveRange below works
                    // on a fixed list.
                    var trans = journal.account_transaction.ToList();

                   
                    // All three removals are saved by one SaveChanges inside this transaction, so
                    // the voucher, its journal and its transactions are either all deleted or none
                    // are.
                    using (var dbTransaction = db.Database.BeginTransaction())
                    {
                        try
                        {
                            db.account_transaction.RemoveRange(trans);
                            db.journal.Remove(journal);
                            db.voucher.Remove(voucher);
                            db.SaveChanges();

                            dbTransaction.Commit();
                            return true;
                        }
                        catch (Exception e1)
                        {
                            // After the rollback the method falls through to the return false
                            // below.
                            dbTransaction.Rollback();
                            MyInformation.Msg.ShowErrorMessageWithLog(e1);
                        }
                    }
   
                }

                return false;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
                return false;
            }
        }

       

    }
}
