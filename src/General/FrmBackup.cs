/*
 * A form whose buttons back up or restore application data through MyBackup. The stock-account
 * backup exports a fixed-name file into the default backup directory and then copies it to a path
 * the user picks. The restore buttons set a shared flag when a restore succeeds. On closing, that
 * flag decides the DialogResult the caller receives, and the restart question is asked only when a
 * restore has succeeded.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ElveVoLib;
using MelteVo.Tools;
using MySql.Data.MySqlClient;
using Syncfusion.WinForms.Controls;

namespace MelteVo.General
{
    public partial class FrmBackup : SfForm
    {
        #region Constructors
        public FrmBackup()
        {
            InitializeComponent();
            MyStyles.ApplyStyle(this, false, true);
        }
        #endregion

        #region Fields
        /// <summary>
        /// Export name passed to BackupFtp; the source path built after the export repeats it, so
        /// both must stay in step.
        /// </summary>
        private const string UploadStockAcc = "account_stock_backup";
        /// <summary>
        /// Set only by a successful restore and read once when the form closes.
        /// </summary>
        private bool _restart;
        #endregion

        #region Controls events

        //Backup
        private void btnBData_Click(object sender, EventArgs e)
        {
            try
            {
                MyBackup.BackupByFileDialog(true, true);
            }
            catch (Exception exception)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(exception, true);
            }
        }

        private void btnBStockAcc_Click(object sender, EventArgs e)
        {
            ElveVoProgress progress = new ElveVoProgress();
            try
            {
                progress.StartProgress();
                MyBackup.BackupFtp(UploadStockAcc, false, RowsDataExportMode.OnDuplicateKeyUpdate);

                // Stopped before the save dialog so the progress indicator is not left showing
                // while the user picks a path.
                progress.StopProgress();

                // Path of the file the export above writes; it must match UploadStockAcc and the
                // .elvevo extension.
                string sourceFile = MyBackup.DefaultBackupDirectory + "\\" + UploadStockAcc + ".elvevo";

                // On cancel the exported file stays in the default backup directory and nothing is
                // copied.
                if (dlgSaveDb.ShowDialog() != DialogResult.OK) return;
                // File.Copy without the overwrite flag throws if the chosen file already exists;
                // the catch below reports it.
                File.Copy(sourceFile, dlgSaveDb.FileName);
            }
            catch (Exception exception)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(exception, true);
                // The success path stops the progress indicator earlier, so a failure must stop it
                // here.
                progress.StopProgress();
            }
        }

        //Restore
        private void btnRData_Click(object sender, EventArgs e)
        {
            try
            {
                if (MyBackup.RestoreByFileDialog(true, true)) _restart = true;
            }
            catch (Exception exception)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(exception, true);
            }
        }

        private void btnRStockAcc_Click(object sender, EventArgs e)
        {
            ElveVoProgress progress = new ElveVoProgress();
            try
            {
                try
                {
                    if (MyBackup.RestoreByFileDialog(true, true)) _restart = true;
                }
                catch (Exception exception)
                {
                    MyInformation.Msg.ShowErrorMessageWithLog(exception, true);
                }
            }
            finally
            {
                progress.StopProgress();
            }
        }

        #endregion

        #region Windows events

        private void FrmBackup_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_restart)
            {
                var result = MyInformation.Msg.ShowQuestionMessage(Properties.Resources.msg_RestartApp,
                    MessageBoxButtons.YesNo);
                // Yes means a restore succeeded and the user agreed to restart, No means they
                // declined, and Cancel means no restore succeeded.
                DialogResult = result == DialogResult.Yes ? DialogResult.Yes : DialogResult.No;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void FrmBackup_Load(object sender, EventArgs e)
        {
            // The chained assignment gives each save and open pair the same filter.
            dlgSaveImages.Filter = dlgOpenImages.Filter = "Zip Files (*.zip)|*.zip";
            dlgSaveOptionsTranx.Filter = dlgOpenOptionsTranx.Filter = "Option Files (*.db)|*.db";
            dlgSaveDb.Filter = "ElveVo Files (*.elvevo)|*.elvevo";

            dlgSaveImages.FileName = "images";
            dlgSaveOptionsTranx.FileName = "file";
            dlgSaveDb.FileName = "stock_accounts";
        }
        #endregion
    }
}
