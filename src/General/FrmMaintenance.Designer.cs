namespace MelteVo.General
{
    partial class FrmMaintenance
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMaintenance));
            this.tblTools = new System.Windows.Forms.TableLayoutPanel();
            this.btnDeleteTranxInDateInterval = new System.Windows.Forms.Button();
            this.btnDeleteAllTransactions = new System.Windows.Forms.Button();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.cbxTypes = new System.Windows.Forms.ComboBox();
            this.dteFrom = new Syncfusion.WinForms.Input.SfDateTimeEdit();
            this.dteTo = new Syncfusion.WinForms.Input.SfDateTimeEdit();
            this.tblTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblTools
            // 
            this.tblTools.ColumnCount = 3;
            this.tblTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblTools.Controls.Add(this.btnDeleteTranxInDateInterval, 0, 2);
            this.tblTools.Controls.Add(this.btnDeleteAllTransactions, 0, 7);
            this.tblTools.Controls.Add(this.chkAll, 0, 1);
            this.tblTools.Controls.Add(this.cbxTypes, 2, 1);
            this.tblTools.Controls.Add(this.dteFrom, 0, 0);
            this.tblTools.Controls.Add(this.dteTo, 2, 0);
            this.tblTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTools.Location = new System.Drawing.Point(2, 2);
            this.tblTools.Name = "tblTools";
            this.tblTools.RowCount = 8;
            this.tblTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblTools.Size = new System.Drawing.Size(429, 443);
            this.tblTools.TabIndex = 0;
            // 
            // btnDeleteTranxInDateInterval
            // 
            this.btnDeleteTranxInDateInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteTranxInDateInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.tblTools.SetColumnSpan(this.btnDeleteTranxInDateInterval, 3);
            this.btnDeleteTranxInDateInterval.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteTranxInDateInterval.Location = new System.Drawing.Point(3, 68);
            this.btnDeleteTranxInDateInterval.Name = "btnDeleteTranxInDateInterval";
            this.btnDeleteTranxInDateInterval.Size = new System.Drawing.Size(423, 78);
            this.btnDeleteTranxInDateInterval.TabIndex = 9;
            this.btnDeleteTranxInDateInterval.Text = "Delete Transactions in Date Interval";
            this.btnDeleteTranxInDateInterval.UseVisualStyleBackColor = false;
            this.btnDeleteTranxInDateInterval.Click += new System.EventHandler(this.btnDeleteTransactionsInDateInterval_Click);
            // 
            // btnDeleteAllTransactions
            // 
            this.btnDeleteAllTransactions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteAllTransactions.BackColor = System.Drawing.Color.Red;
            this.tblTools.SetColumnSpan(this.btnDeleteAllTransactions, 3);
            this.btnDeleteAllTransactions.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteAllTransactions.ForeColor = System.Drawing.Color.White;
            this.btnDeleteAllTransactions.Location = new System.Drawing.Point(3, 360);
            this.btnDeleteAllTransactions.Name = "btnDeleteAllTransactions";
            this.btnDeleteAllTransactions.Size = new System.Drawing.Size(423, 80);
            this.btnDeleteAllTransactions.TabIndex = 10;
            this.btnDeleteAllTransactions.Text = "Delete All Transactions";
            this.btnDeleteAllTransactions.UseVisualStyleBackColor = false;
            this.btnDeleteAllTransactions.Click += new System.EventHandler(this.btnDeleteTransactions_Click);
            // 
            // chkAll
            // 
            this.chkAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(100, 39);
            this.chkAll.Margin = new System.Windows.Forms.Padding(100, 3, 3, 3);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(101, 22);
            this.chkAll.TabIndex = 12;
            this.chkAll.Text = "All";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // cbxTypes
            // 
            this.cbxTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTypes.FormattingEnabled = true;
            this.cbxTypes.Location = new System.Drawing.Point(227, 38);
            this.cbxTypes.Name = "cbxTypes";
            this.cbxTypes.Size = new System.Drawing.Size(199, 26);
            this.cbxTypes.TabIndex = 13;
            // 
            // dteFrom
            // 
            this.dteFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dteFrom.Location = new System.Drawing.Point(3, 3);
            this.dteFrom.Name = "dteFrom";
            this.dteFrom.Size = new System.Drawing.Size(198, 29);
            this.dteFrom.TabIndex = 14;
            // 
            // dteTo
            // 
            this.dteTo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dteTo.Location = new System.Drawing.Point(227, 3);
            this.dteTo.Name = "dteTo";
            this.dteTo.Size = new System.Drawing.Size(199, 29);
            this.dteTo.TabIndex = 14;
            // 
            // FrmMaintenance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 447);
            this.Controls.Add(this.tblTools);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMaintenance";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Maintenance";
            this.Load += new System.EventHandler(this.FrmMaintenance_Load);
            this.tblTools.ResumeLayout(false);
            this.tblTools.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tblTools;
        private System.Windows.Forms.Button btnDeleteTranxInDateInterval;
        private System.Windows.Forms.Button btnDeleteAllTransactions;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.ComboBox cbxTypes;
        private Syncfusion.WinForms.Input.SfDateTimeEdit dteFrom;
        private Syncfusion.WinForms.Input.SfDateTimeEdit dteTo;
    }
}
