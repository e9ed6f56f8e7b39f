/*
 * Starts the app's database and loads its data before the login opens. Once the form is shown, it
 * sets a default database name if none is configured and starts the background worker. The worker
 * finds the MySQL path, or asks for it through the wizard, starts or creates the MySQL service,
 * and on a primary install prepares the database. If the worker throws, the completion handler
 * shows the error and exits. Otherwise it starts the timer, whose tick loads reference data into
 * MyInformation, opens the login form and hides the splash.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ElveVoLib;
using MelteVo.Data;
using MelteVo.General;
using MelteVo.Tools;
using Syncfusion.WinForms.Controls;
using InteractivePreGeneratedViews;

namespace MelteVo
{
    public partial class FrmSplash : SfForm
    {
        public FrmSplash()
        {
            InitializeComponent();
            MyStyles.ApplyStyle(this, false, true);
        }

        /// <summary>
        /// Fills the shared MyInformation fields that later forms read. Failures are shown and
        /// logged here, not rethrown, so the caller's catch does not see them.
        /// </summary>
        private static void LoadInfo()
        {
            try
            {
                using (var db = new MyEntity())
                {
                    // The view cache file is the product name plus ".xml" in the startup folder.
                    // It is registered before the first query on this context.
                    InteractiveViews.SetViewCacheFactory(db, new FileViewCacheFactory(Application.StartupPath + @"\" + Application.ProductName + ".xml"));
                    MyInformation.Info = db.info.First();
                    MyInformation.Option = db.option.First();
                    MyInformation.Translation = db.translation.ToList();
                    MyInformation.AccountTypes = db.account_type.ToList();
                    MyInformation.Currencies = db.currency.ToList();
                    // Each First call throws InvalidOperationException on an empty table, which
                    // lands in the catch below.
                    MyInformation.LcCurrencyName = db.currency.First().Name;
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void BackgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // read MySQL bin path file
                var mySqlPath = File.ReadLines(MyInformation.MySqlBinPath).FirstOrDefault();
                // Program creates this file empty when it is missing. On a first run ReadLines
                // then yields no line, FirstOrDefault returns null, and the wizard is shown.
                if (!string.IsNullOrEmpty(mySqlPath))
                    MyInformation.MySqlPath = mySqlPath;
                else
                {
                    // The wizard is a form, so it is shown on the splash's UI thread.
                    Invoke((MethodInvoker)(() =>
                    {
                        using (var frm = new FrmWizard())
                            frm.ShowDialog();
                    }));
                }

                // The service steps are skipped when a mysqld process already exists or no path is
                // known.
                if (!ElveVoFunctions.IsProcessRunning("mysqld") && !string.IsNullOrEmpty(MyInformation.MySqlPath))
                {
                    if (ElveVoMySQLService.ServiceExists("MySQL"))
                    {
                        if (!ElveVoMySQLService.ServiceIsRunning("MySQL"))
                            ElveVoMySQLService.StartService("MySQL");
                    }
                    else
                    {
                        // A newly created service is given one second before it is started.
                        ElveVoMySQLService.CreateMySQLService(MyInformation.MySqlPath);
                        Thread.Sleep(1000);
                        ElveVoMySQLService.StartService("MySQL");
                    }
                }

                MyConfigManager.ModifyConfigurationManager();

                // The user update, patches and database query run only on a primary install and
                // only while mysqld is running.
                if (MyInformation.MyOptions.IsPrimary && ElveVoFunctions.IsProcessRunning("mysqld"))
                {
                    // UPDATE USER
                    MyTools.UpdateUser("", MyConnection.Password, MyInformation.MySqlPath, "*", "root");

                    // CHECK IF DATABASE EXIST
                    using (var db = new MyEntity())
                    {
                        var dbExists = db.Database.Exists();
                        // When the database already exists, patches run both here and again after
                        // the query below.
                        if (dbExists)
                            MyPatches.RunPatches();
                    }

                    // ExecuteQuery has shown its error already; the exception tells the
                    // completion handler not to go on to the login.
                    if (MyConnection.ExecuteQuery(MyConnection.ConString(false), MyConnection.Query()) == -1)
                        throw new InvalidOperationException("Database " + MyConnection.GetDatabase() + " was not created");
                    MyPatches.RunPatches();
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                // Rethrown so that RunWorkerCompleted sees it in e.Error and exits.
                throw;
            }
        }

        private void BackgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // e.Error is set because DoWork rethrows its exceptions.
                if (e.Error != null)
                {
                    MyInformation.Msg.ShowWarningMessage("Error: " + e.Error.Message);
                    Application.Exit();
                }
                else
                {
                    // A primary install exits here if mysqld is not running, even when the worker
                    // raised nothing. This happens, for example, when no MySQL path was available
                    // and the service steps were skipped.
                    if (MyInformation.MyOptions.IsPrimary && !ElveVoFunctions.IsProcessRunning("mysqld"))
                    {
                        MyInformation.Msg.ShowErrorMessage("MySQL not running");
                        Application.Exit();
                        return;
                    }

                    // The 10 ms timer moves the loading and login step into a UI-thread tick after
                    // the worker has finished.
                    TmrSplash.Start();
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                Application.Exit();
            }
        }

        private void FrmSplash_Load(object sender, EventArgs e)
        {
            LblVersion.Text = @"v. " + Application.ProductVersion;
        }

        private void FrmSplash_Shown(object sender, EventArgs e)
        {
            try
            {
                if (!Directory.Exists(MyInformation.MyOptions.CloudBackupPath)) Directory.CreateDirectory(MyInformation.MyOptions.CloudBackupPath);

                // With no database name set, the default is written both to the connection and to
                // the options XML, so later starts read it from there.
                if (string.IsNullOrEmpty(MyConnection.DbName))
                {
                    MyConnection.DbName = "meltevo";
                    MyInformation.MyOptions.Database = "meltevo";
                    MyTools.WriteXml(MyInformation.MyOptions);
                }


                // RunWorkerAsync throws InvalidOperationException while the worker is busy.
                if (!BckWork.IsBusy) BckWork.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void ImgAlternative_Click(object sender, EventArgs e)
        {
            // This stops a pending tick from opening the login. Nothing here restarts the timer.
            TmrSplash.Stop();
            using (var frm = new FrmWizard())
                frm.ShowDialog();
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            LblLoading.Text = @"Loading ...";
            // The timer is stopped before loading so this sequence runs once.
            TmrSplash.Stop();
            try
            {
                LoadInfo();
                var frm = new FrmLogin();
                frm.Show();
                // The splash is hidden rather than closed because it is the form passed to
                // Application.Run, and closing it would end the application's message loop.
                Hide();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                Application.Exit();
            }
        }
    }
}
