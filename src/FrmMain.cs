/*
 * Shows the menu after login and opens one screen per button: Monthly, Backup and Maintenance
 * first check a privilege through MyTools.HavePrivilege, and each screen opens either as a modal
 * dialog or as a control filling pnlMain. However the window is closed, FormClosing runs the cloud
 * backup and FormClosed then ends the application.
 */
using System;
using System.Windows.Forms;
using MelteVo.General;
using MelteVo.Properties;
using MelteVo.Tools;
using MelteVo.Uc;
using Syncfusion.WinForms.Controls;

namespace MelteVo
{
    /// <summary>
    /// The main window: opens each screen behind its privilege. Closing it takes the day's cloud
    /// backup and ends the program.
    /// </summary>
    public partial class FrmMain : SfForm
    {
        public FrmMain()
        {
            InitializeComponent();
            MyStyles.ApplyStyle(this, true, true);
            // With no logged-in user the ?. yields null, so the title simply ends in " - ".
            Text += @" - " + MyInformation.User?.Username;
        }

        private void btnMonthly_Click(object sender, EventArgs e)
        {
            try
            {
                // A failed check leaves the current screen in place; otherwise disposing a child
                // removes it from pnlMain.Controls, so the loop ends once the panel is empty and
                // only the new UcMonthly remains.
                if (!MyTools.HavePrivilege(MyPrivileges.P3Voucher.Monthly)) return;
                while (pnlMain.Controls.Count > 0) pnlMain.Controls[0].Dispose();
                pnlMain.Controls.Add(new UcMonthly { Dock = DockStyle.Fill });
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens with no privilege check, and the using disposes the dialog once it closes.
                using (var frm = new FrmOptions()) frm.ShowDialog();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            try
            {
                if (!MyTools.HavePrivilege(MyPrivileges.P7Other.BackupRestore)) return;
                using (var frm = new FrmBackup())
                {
                    // Only a Yes result restarts the program; any other result returns to the
                    // menu.
                    if (frm.ShowDialog() == DialogResult.Yes) Application.Restart();
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void btnMaintenance_Click(object sender, EventArgs e)
        {
            try
            {
                if (!MyTools.HavePrivilege(MyPrivileges.P7Other.Maintenance)) return;
                using (var frm = new FrmMaintenance()) frm.ShowDialog();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Only this button asks for confirmation; closing from the title bar goes straight to
            // FormClosing.
            if (MyInformation.Msg.ShowQuestionMessage(Resources.msg_ConfirmExit) == DialogResult.Yes) Close();
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // e.Cancel is never set, so the close goes ahead whether or not the backup
                // succeeds.
                MyBackup.CloudBackupDb();
            }
            catch (Exception)
            {
                // CloudBackupDb has shown and logged the error already; the program still ends.
            }
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Ends the program, including the login form that stays hidden after login.
            Application.Exit();
        }
    }
}
