namespace MelteVo
{
    partial class FrmWizard
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblMySqlPath = new Syncfusion.Windows.Forms.Tools.AutoLabel();
            this.txtMySqlPath = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.btnBrowse = new Syncfusion.Windows.Forms.ButtonAdv();
            this.btnOk = new Syncfusion.Windows.Forms.ButtonAdv();
            this.btnCancel = new Syncfusion.Windows.Forms.ButtonAdv();
            this.SuspendLayout();
            // 
            // lblMySqlPath
            // 
            this.lblMySqlPath.Location = new System.Drawing.Point(12, 15);
            this.lblMySqlPath.Name = "lblMySqlPath";
            this.lblMySqlPath.Size = new System.Drawing.Size(420, 20);
            this.lblMySqlPath.Text = "MySQL bin folder (where mysqld and mysql.exe are)";
            // 
            // txtMySqlPath
            // 
            this.txtMySqlPath.Location = new System.Drawing.Point(12, 42);
            this.txtMySqlPath.Name = "txtMySqlPath";
            this.txtMySqlPath.Size = new System.Drawing.Size(370, 26);
            this.txtMySqlPath.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Image = global::MelteVo.Properties.Resources.img_Browse24;
            this.btnBrowse.Location = new System.Drawing.Point(390, 40);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(42, 30);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnOk
            // 
            this.btnOk.Image = global::MelteVo.Properties.Resources.img_Ok24;
            this.btnOk.Location = new System.Drawing.Point(12, 84);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(205, 36);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::MelteVo.Properties.Resources.img_Cancel24;
            this.btnCancel.Location = new System.Drawing.Point(227, 84);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(205, 36);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // FrmWizard
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(444, 132);
            this.Controls.Add(this.lblMySqlPath);
            this.Controls.Add(this.txtMySqlPath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWizard";
            this.Text = "Setup Wizard";
            this.Load += new System.EventHandler(this.FrmWizard_Load);
            this.ResumeLayout(false);
        }

        private Syncfusion.Windows.Forms.Tools.AutoLabel lblMySqlPath;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtMySqlPath;
        private Syncfusion.Windows.Forms.ButtonAdv btnBrowse;
        private Syncfusion.Windows.Forms.ButtonAdv btnOk;
        private Syncfusion.Windows.Forms.ButtonAdv btnCancel;
    }
}
