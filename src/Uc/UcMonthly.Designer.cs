namespace MelteVo.Uc
{
    partial class UcMonthly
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcMonthly));
            this.tblNav = new System.Windows.Forms.TableLayoutPanel();
            this.lblDate = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.dteMonthYear = new Syncfusion.WinForms.Input.SfDateTimeEdit();
            this.radPaid = new Syncfusion.Windows.Forms.Tools.RadioButtonAdv();
            this.radUnpaid = new Syncfusion.Windows.Forms.Tools.RadioButtonAdv();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtTimeLoading = new System.Windows.Forms.TextBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.gridGroupingControl1 = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.contextMenuStripEx1 = new Syncfusion.Windows.Forms.Tools.ContextMenuStripEx();
            this.mnuReceipt = new System.Windows.Forms.ToolStripMenuItem();
            this.tblNav.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPaid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radUnpaid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingControl1)).BeginInit();
            this.contextMenuStripEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblNav
            // 
            resources.ApplyResources(this.tblNav, "tblNav");
            this.tblNav.Controls.Add(this.lblDate, 0, 0);
            this.tblNav.Controls.Add(this.btnClose, 9, 0);
            this.tblNav.Controls.Add(this.btnExport, 8, 0);
            this.tblNav.Controls.Add(this.dteMonthYear, 1, 0);
            this.tblNav.Controls.Add(this.radPaid, 3, 0);
            this.tblNav.Controls.Add(this.radUnpaid, 4, 0);
            this.tblNav.Controls.Add(this.btnSearch, 5, 0);
            this.tblNav.Name = "tblNav";
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.Name = "lblDate";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Image = global::MelteVo.Properties.Resources.img_Close24;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.BackColor = System.Drawing.Color.White;
            this.btnExport.Image = global::MelteVo.Properties.Resources.img_Excel24;
            this.btnExport.Name = "btnExport";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // dteMonthYear
            // 
            resources.ApplyResources(this.dteMonthYear, "dteMonthYear");
            this.tblNav.SetColumnSpan(this.dteMonthYear, 2);
            this.dteMonthYear.Cursor = System.Windows.Forms.Cursors.Default;
            this.dteMonthYear.DateTimeEditingMode = Syncfusion.WinForms.Input.Enums.DateTimeEditingMode.Mask;
            this.dteMonthYear.DateTimePattern = Syncfusion.WinForms.Input.Enums.DateTimePattern.YearMonth;
            this.dteMonthYear.Name = "dteMonthYear";
            this.dteMonthYear.ShowDropDown = false;
            this.dteMonthYear.ShowUpDown = true;
            this.dteMonthYear.Value = new System.DateTime(2019, 12, 1, 0, 0, 0, 0);
            // 
            // radPaid
            // 
            resources.ApplyResources(this.radPaid, "radPaid");
            this.radPaid.BeforeTouchSize = new System.Drawing.Size(89, 21);
            this.radPaid.Checked = true;
            this.radPaid.ImageCheckBoxSize = new System.Drawing.Size(16, 16);
            this.radPaid.MetroColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(89)))), ((int)(((byte)(91)))));
            this.radPaid.Name = "radPaid";
            // 
            // radUnpaid
            // 
            resources.ApplyResources(this.radUnpaid, "radUnpaid");
            this.radUnpaid.BeforeTouchSize = new System.Drawing.Size(89, 21);
            this.radUnpaid.ImageCheckBoxSize = new System.Drawing.Size(16, 16);
            this.radUnpaid.MetroColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(89)))), ((int)(((byte)(91)))));
            this.radUnpaid.Name = "radUnpaid";
            this.radUnpaid.TabStop = false;
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.BackColor = System.Drawing.Color.White;
            this.btnSearch.Image = global::MelteVo.Properties.Resources.img_Search24;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtTimeLoading
            // 
            this.txtTimeLoading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtTimeLoading, "txtTimeLoading");
            this.txtTimeLoading.ForeColor = System.Drawing.Color.DimGray;
            this.txtTimeLoading.Name = "txtTimeLoading";
            this.txtTimeLoading.TabStop = false;
            // 
            // gridGroupingControl1
            // 
            this.gridGroupingControl1.AlphaBlendSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(215)))));
            this.gridGroupingControl1.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingControl1.ContextMenuStrip = this.contextMenuStripEx1;
            resources.ApplyResources(this.gridGroupingControl1, "gridGroupingControl1");
            this.gridGroupingControl1.Name = "gridGroupingControl1";
            this.gridGroupingControl1.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.GrayWhenLostFocus;
            this.gridGroupingControl1.UseRightToLeftCompatibleTextBox = true;
            this.gridGroupingControl1.VersionInfo = "17.1450.0.47";
            // 
            // contextMenuStripEx1
            // 
            this.contextMenuStripEx1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripEx1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuReceipt});
            this.contextMenuStripEx1.MetroColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(236)))), ((int)(((byte)(249)))));
            this.contextMenuStripEx1.Name = "contextMenuStripEx1";
            resources.ApplyResources(this.contextMenuStripEx1, "contextMenuStripEx1");
            this.contextMenuStripEx1.Style = Syncfusion.Windows.Forms.Tools.ContextMenuStripEx.ContextMenuStyle.Default;
            this.contextMenuStripEx1.ThemeName = "Default";
            // 
            // mnuReceipt
            // 
            this.mnuReceipt.Image = global::MelteVo.Properties.Resources.pay_img24;
            this.mnuReceipt.Name = "mnuReceipt";
            resources.ApplyResources(this.mnuReceipt, "mnuReceipt");
            this.mnuReceipt.Click += new System.EventHandler(this.mnuReceipt_Click);
            // 
            // UcMonthly
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridGroupingControl1);
            this.Controls.Add(this.txtTimeLoading);
            this.Controls.Add(this.tblNav);
            this.Name = "UcMonthly";
            this.Load += new System.EventHandler(this.UcMonthly_Load);
            this.tblNav.ResumeLayout(false);
            this.tblNav.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPaid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radUnpaid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingControl1)).EndInit();
            this.contextMenuStripEx1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tblNav;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnExport;
        private Syncfusion.WinForms.Input.SfDateTimeEdit dteMonthYear;
        private System.Windows.Forms.TextBox txtTimeLoading;
        private System.Windows.Forms.Button btnSearch;
        private Syncfusion.Windows.Forms.Tools.RadioButtonAdv radPaid;
        private Syncfusion.Windows.Forms.Tools.RadioButtonAdv radUnpaid;
        private System.Windows.Forms.BindingSource bindingSource1;
        private Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl gridGroupingControl1;
        private Syncfusion.Windows.Forms.Tools.ContextMenuStripEx contextMenuStripEx1;
        private System.Windows.Forms.ToolStripMenuItem mnuReceipt;
    }
}
