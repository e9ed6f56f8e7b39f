using System;
using System.Linq;
using System.Windows.Forms;
using MelteVo.Data;
using MelteVo.Properties;
using MelteVo.Tools;
using Syncfusion.WinForms.Controls;

namespace MelteVo
{
    /// <summary>
    /// Logs in an active user of table user. Closing it without logging in ends the program,
    /// because the splash is only hidden.
    /// </summary>
    public partial class FrmLogin : SfForm
    {
        public FrmLogin()
        {
            InitializeComponent();
            MyStyles.ApplyStyle(this, false, true);
        }

        /// <summary>
        /// The active user with this username and password, or null; an empty field finds nobody.
        /// </summary>
        internal static user FindUser(string username, string password)
        {
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password)) return null;
            using (var db = new MyEntity())
            {
                return db.user.FirstOrDefault(s => s.Username == username && s.Password == password && s.Active == 1);
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                var user = FindUser(txtUsername.Text.Trim(), txtPassword.Text);
                if (user == null)
                {
                    MyInformation.Msg.ShowWarningMessage(Resources.msg_UserNotFound);
                    return;
                }

                MyInformation.User = user;
                new FrmMain().Show();
                Hide();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
    }
}
