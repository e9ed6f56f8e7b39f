/*
 * Asks for the MySQL bin folder, starting from MyInformation.MySqlPath, and accepts it only when
 * the trimmed text is non-empty and names an existing directory. On acceptance the path is written
 * to the file at MyInformation.MySqlBinPath, then stored in memory, and the dialog returns OK.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MelteVo.Properties;
using MelteVo.Tools;
using Syncfusion.WinForms.Controls;

namespace MelteVo
{
    /// <summary>
    /// First-run settings the splash needs: the MySQL bin folder, saved as the first line of
    /// mysql.txt and kept in MyInformation.MySqlPath. Cancel changes neither.
    /// </summary>
    public partial class FrmWizard : SfForm
    {
        public FrmWizard()
        {
            InitializeComponent();
            MyStyles.ApplyStyle(this, false, true);
        }

        private void FrmWizard_Load(object sender, EventArgs e)
        {
            txtMySqlPath.Text = MyInformation.MySqlPath;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                using (var fbd = new FolderBrowserDialog())
                {
                    // A cancelled browse leaves the typed path unchanged.
                    if (fbd.ShowDialog() == DialogResult.OK) txtMySqlPath.Text = fbd.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                var path = txtMySqlPath.Text.Trim();
                // Trimming first means a path of only spaces counts as empty.
                if (string.IsNullOrEmpty(path))
                {
                    MyInformation.Msg.ShowWarningMessage(Resources.msg_Required);
                    return;
                }

                if (!Directory.Exists(path))
                {
                    MyInformation.Msg.ShowWarningMessage(Resources.msg_DoesNotExists);
                    return;
                }

                // Overwrites the file with the path alone; it is written before MySqlPath is set,
                // so a failed write leaves the setting unchanged and the dialog open.
                File.WriteAllText(MyInformation.MySqlBinPath, path + Environment.NewLine);
                MyInformation.MySqlPath = path;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }
    }
}
