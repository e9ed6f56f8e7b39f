namespace MelteVo.General
{
    partial class FrmBackup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBackup));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblBackup = new System.Windows.Forms.Label();
            this.lblRestore = new System.Windows.Forms.Label();
            this.btnBAllData = new System.Windows.Forms.Button();
            this.btnRAllData = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblV = new System.Windows.Forms.Label();
            this.lblH = new System.Windows.Forms.Label();
            this.btnBStockAcc = new System.Windows.Forms.Button();
            this.btnRStockAcc = new System.Windows.Forms.Button();
            this.dlgSaveImages = new System.Windows.Forms.SaveFileDialog();
            this.dlgOpenImages = new System.Windows.Forms.OpenFileDialog();
            this.dlgSaveOptionsTranx = new System.Windows.Forms.SaveFileDialog();
            this.dlgOpenOptionsTranx = new System.Windows.Forms.OpenFileDialog();
            this.dlgSaveDb = new System.Windows.Forms.SaveFileDialog();
            this.tblMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.lblBackup, 0, 0);
            this.tblMain.Controls.Add(this.lblRestore, 2, 0);
            this.tblMain.Controls.Add(this.btnBAllData, 0, 1);
            this.tblMain.Controls.Add(this.btnRAllData, 2, 1);
            this.tblMain.Controls.Add(this.btnOk, 2, 5);
            this.tblMain.Controls.Add(this.lblV, 1, 0);
            this.tblMain.Controls.Add(this.lblH, 0, 4);
            this.tblMain.Controls.Add(this.btnBStockAcc, 0, 2);
            this.tblMain.Controls.Add(this.btnRStockAcc, 2, 2);
            this.tblMain.Name = "tblMain";
            // 
            // lblBackup
            // 
            resources.ApplyResources(this.lblBackup, "lblBackup");
            this.lblBackup.Name = "lblBackup";
            // 
            // lblRestore
            // 
            resources.ApplyResources(this.lblRestore, "lblRestore");
            this.lblRestore.Name = "lblRestore";
            // 
            // btnBAllData
            // 
            resources.ApplyResources(this.btnBAllData, "btnBAllData");
            this.btnBAllData.Image = global::MelteVo.Properties.Resources.img_Backup24;
            this.btnBAllData.Name = "btnBAllData";
            this.btnBAllData.UseVisualStyleBackColor = true;
            this.btnBAllData.Click += new System.EventHandler(this.btnBData_Click);
            // 
            // btnRAllData
            // 
            resources.ApplyResources(this.btnRAllData, "btnRAllData");
            this.btnRAllData.Image = global::MelteVo.Properties.Resources.img_Restore24;
            this.btnRAllData.Name = "btnRAllData";
            this.btnRAllData.UseVisualStyleBackColor = true;
            this.btnRAllData.Click += new System.EventHandler(this.btnRData_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Image = global::MelteVo.Properties.Resources.img_Ok24;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // lblV
            // 
            resources.ApplyResources(this.lblV, "lblV");
            this.lblV.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblV.Name = "lblV";
            this.tblMain.SetRowSpan(this.lblV, 4);
            // 
            // lblH
            // 
            resources.ApplyResources(this.lblH, "lblH");
            this.lblH.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.tblMain.SetColumnSpan(this.lblH, 3);
            this.lblH.Name = "lblH";
            // 
            // btnBStockAcc
            // 
            resources.ApplyResources(this.btnBStockAcc, "btnBStockAcc");
            this.btnBStockAcc.Image = global::MelteVo.Properties.Resources.img_Workers64;
            this.btnBStockAcc.Name = "btnBStockAcc";
            this.btnBStockAcc.UseVisualStyleBackColor = true;
            this.btnBStockAcc.Click += new System.EventHandler(this.btnBStockAcc_Click);
            // 
            // btnRStockAcc
            // 
            resources.ApplyResources(this.btnRStockAcc, "btnRStockAcc");
            this.btnRStockAcc.Image = global::MelteVo.Properties.Resources.img_Services64;
            this.btnRStockAcc.Name = "btnRStockAcc";
            this.btnRStockAcc.UseVisualStyleBackColor = true;
            this.btnRStockAcc.Click += new System.EventHandler(this.btnRStockAcc_Click);
            // 
            // FrmBackup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Name = "FrmBackup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBackup_FormClosing);
            this.Load += new System.EventHandler(this.FrmBackup_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Label lblBackup;
        private System.Windows.Forms.Label lblRestore;
        private System.Windows.Forms.Button btnBAllData;
        private System.Windows.Forms.Button btnRAllData;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblV;
        private System.Windows.Forms.Label lblH;
        private System.Windows.Forms.SaveFileDialog dlgSaveImages;
        private System.Windows.Forms.OpenFileDialog dlgOpenImages;
        private System.Windows.Forms.SaveFileDialog dlgSaveOptionsTranx;
        private System.Windows.Forms.OpenFileDialog dlgOpenOptionsTranx;
        private System.Windows.Forms.Button btnRStockAcc;
        private System.Windows.Forms.SaveFileDialog dlgSaveDb;
        private System.Windows.Forms.Button btnBStockAcc;
    }
}
