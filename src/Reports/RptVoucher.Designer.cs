namespace  MelteVo.Reports
{
    partial class RptVoucher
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
            this.SuspendLayout();
            // 
            // RptVoucher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(194, 16);
            this.Name = "RptVoucher";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Close Me";
            this.Load += new System.EventHandler(this.RptVoucher_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RptVoucher_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
