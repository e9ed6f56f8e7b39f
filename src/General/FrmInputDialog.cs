using System;
using MelteVo.Tools;
using Syncfusion.WinForms.Controls;

namespace MelteVo.General
{
    /// <summary>
    /// Shows the caller's own TextBox with OK and Cancel; the caller reads the typed text from that
    /// TextBox after ShowDialog. Cancel empties it, so nothing typed is taken.
    /// </summary>
    public partial class FrmInputDialog : SfForm
    {
        public FrmInputDialog(System.Windows.Forms.TextBox textBox, bool usePasswordChar)
        {
            InitializeComponent();
            MyStyles.ApplyStyle(this, false, true);
            textBox.Dock = System.Windows.Forms.DockStyle.Top;
            textBox.UseSystemPasswordChar = usePasswordChar;
            pnlText.Controls.Add(textBox);
            _textBox = textBox;
        }

        private readonly System.Windows.Forms.TextBox _textBox;

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _textBox.Text = "";
        }
    }
}
