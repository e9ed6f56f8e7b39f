namespace MelteVo
{
    partial class FrmMain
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
            this.pnlMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMonthly = new Syncfusion.Windows.Forms.ButtonAdv();
            this.btnOptions = new Syncfusion.Windows.Forms.ButtonAdv();
            this.btnBackup = new Syncfusion.Windows.Forms.ButtonAdv();
            this.btnMaintenance = new Syncfusion.Windows.Forms.ButtonAdv();
            this.btnExit = new Syncfusion.Windows.Forms.ButtonAdv();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMenu
            // 
            this.pnlMenu.Controls.Add(this.btnMonthly);
            this.pnlMenu.Controls.Add(this.btnOptions);
            this.pnlMenu.Controls.Add(this.btnBackup);
            this.pnlMenu.Controls.Add(this.btnMaintenance);
            this.pnlMenu.Controls.Add(this.btnExit);
            this.pnlMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMenu.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Size = new System.Drawing.Size(200, 600);
            this.pnlMenu.TabIndex = 0;
            // 
            // btnMonthly
            // 
            this.btnMonthly.Image = global::MelteVo.Properties.Resources.pay_img24;
            this.btnMonthly.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMonthly.Name = "btnMonthly";
            this.btnMonthly.Size = new System.Drawing.Size(190, 44);
            this.btnMonthly.TabIndex = 0;
            this.btnMonthly.Text = "Monthly Payments";
            this.btnMonthly.Click += new System.EventHandler(this.btnMonthly_Click);
            // 
            // btnOptions
            // 
            this.btnOptions.Image = global::MelteVo.Properties.Resources.img_Config24;
            this.btnOptions.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(190, 44);
            this.btnOptions.TabIndex = 1;
            this.btnOptions.Text = "Options";
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // btnBackup
            // 
            this.btnBackup.Image = global::MelteVo.Properties.Resources.img_Backup24;
            this.btnBackup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(190, 44);
            this.btnBackup.TabIndex = 2;
            this.btnBackup.Text = "Backup / Restore";
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnMaintenance
            // 
            this.btnMaintenance.Image = global::MelteVo.Properties.Resources.img_Maintenance24;
            this.btnMaintenance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMaintenance.Name = "btnMaintenance";
            this.btnMaintenance.Size = new System.Drawing.Size(190, 44);
            this.btnMaintenance.TabIndex = 3;
            this.btnMaintenance.Text = "Maintenance";
            this.btnMaintenance.Click += new System.EventHandler(this.btnMaintenance_Click);
            // 
            // btnExit
            // 
            this.btnExit.Image = global::MelteVo.Properties.Resources.img_Exit24;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(190, 44);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.TabIndex = 1;
            // 
            // FrmMain
            // 
            this.ClientSize = new System.Drawing.Size(1100, 650);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlMenu);
            this.Name = "FrmMain";
            this.Text = "MelteVo Billing System";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.pnlMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel pnlMenu;
        private Syncfusion.Windows.Forms.ButtonAdv btnMonthly;
        private Syncfusion.Windows.Forms.ButtonAdv btnOptions;
        private Syncfusion.Windows.Forms.ButtonAdv btnBackup;
        private Syncfusion.Windows.Forms.ButtonAdv btnMaintenance;
        private Syncfusion.Windows.Forms.ButtonAdv btnExit;
        private System.Windows.Forms.Panel pnlMain;
    }
}
