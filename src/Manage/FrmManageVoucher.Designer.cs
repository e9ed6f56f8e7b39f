namespace MelteVo.Manage
{
    partial class FrmManageVoucher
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
            this.tblVoucher = new System.Windows.Forms.TableLayoutPanel();
            this.lblTranxNbCaption = new System.Windows.Forms.Label();
            this.lblTranxNb = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.dteDate = new Syncfusion.WinForms.Input.SfDateTimeEdit();
            this.lblMonth = new System.Windows.Forms.Label();
            this.dteMonth = new Syncfusion.WinForms.Input.SfDateTimeEdit();
            this.lblAccount1 = new System.Windows.Forms.Label();
            this.txtAccount1 = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.lblAccount2 = new System.Windows.Forms.Label();
            this.txtAccount2 = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.cbxCurrency = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.lblRate = new System.Windows.Forms.Label();
            this.txtRate = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.lblRef = new System.Windows.Forms.Label();
            this.txtRef = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.lblNotes = new System.Windows.Forms.Label();
            this.txtNotes = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSave = new Syncfusion.Windows.Forms.ButtonAdv();
            this.btnPrintEn = new Syncfusion.Windows.Forms.ButtonAdv();
            this.btnPrintAr = new Syncfusion.Windows.Forms.ButtonAdv();
            this.btnDelete = new Syncfusion.Windows.Forms.ButtonAdv();
            this.btnClose = new Syncfusion.Windows.Forms.ButtonAdv();
            this.tblVoucher.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblVoucher
            // 
            this.tblVoucher.ColumnCount = 2;
            this.tblVoucher.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tblVoucher.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tblVoucher.Controls.Add(this.lblTranxNbCaption, 0, 0);
            this.tblVoucher.Controls.Add(this.lblTranxNb, 1, 0);
            this.tblVoucher.Controls.Add(this.lblDate, 0, 1);
            this.tblVoucher.Controls.Add(this.dteDate, 1, 1);
            this.tblVoucher.Controls.Add(this.lblMonth, 0, 2);
            this.tblVoucher.Controls.Add(this.dteMonth, 1, 2);
            this.tblVoucher.Controls.Add(this.lblAccount1, 0, 3);
            this.tblVoucher.Controls.Add(this.txtAccount1, 1, 3);
            this.tblVoucher.Controls.Add(this.lblAccount2, 0, 4);
            this.tblVoucher.Controls.Add(this.txtAccount2, 1, 4);
            this.tblVoucher.Controls.Add(this.lblAmount, 0, 5);
            this.tblVoucher.Controls.Add(this.txtAmount, 1, 5);
            this.tblVoucher.Controls.Add(this.lblCurrency, 0, 6);
            this.tblVoucher.Controls.Add(this.cbxCurrency, 1, 6);
            this.tblVoucher.Controls.Add(this.lblRate, 0, 7);
            this.tblVoucher.Controls.Add(this.txtRate, 1, 7);
            this.tblVoucher.Controls.Add(this.lblRef, 0, 8);
            this.tblVoucher.Controls.Add(this.txtRef, 1, 8);
            this.tblVoucher.Controls.Add(this.lblNotes, 0, 9);
            this.tblVoucher.Controls.Add(this.txtNotes, 1, 9);
            this.tblVoucher.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblVoucher.Name = "tblVoucher";
            this.tblVoucher.RowCount = 10;
            this.tblVoucher.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tblVoucher.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tblVoucher.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tblVoucher.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tblVoucher.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tblVoucher.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tblVoucher.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tblVoucher.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tblVoucher.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tblVoucher.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tblVoucher.TabIndex = 0;
            // 
            // lblTranxNbCaption
            // 
            this.lblTranxNbCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTranxNbCaption.Name = "lblTranxNbCaption";
            this.lblTranxNbCaption.Text = "Number";
            this.lblTranxNbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTranxNb
            // 
            this.lblTranxNb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTranxNb.Name = "lblTranxNb";
            this.lblTranxNb.TabIndex = 0;
            this.lblTranxNb.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblTranxNb.ForeColor = System.Drawing.Color.Red;
            this.lblTranxNb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDate
            // 
            this.lblDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "Date";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dteDate
            // 
            this.dteDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dteDate.Name = "dteDate";
            this.dteDate.TabIndex = 1;
            // 
            // lblMonth
            // 
            this.lblMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Text = "Month";
            this.lblMonth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dteMonth
            // 
            this.dteMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dteMonth.Name = "dteMonth";
            this.dteMonth.TabIndex = 2;
            this.dteMonth.DateTimePattern = Syncfusion.WinForms.Input.Enums.DateTimePattern.YearMonth;
            // 
            // lblAccount1
            // 
            this.lblAccount1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAccount1.Name = "lblAccount1";
            this.lblAccount1.Text = "Account";
            this.lblAccount1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAccount1
            // 
            this.txtAccount1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAccount1.Name = "txtAccount1";
            this.txtAccount1.TabIndex = 3;
            this.txtAccount1.ReadOnly = true;
            // 
            // lblAccount2
            // 
            this.lblAccount2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAccount2.Name = "lblAccount2";
            this.lblAccount2.Text = "Cash Account";
            this.lblAccount2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAccount2
            // 
            this.txtAccount2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAccount2.Name = "txtAccount2";
            this.txtAccount2.TabIndex = 4;
            this.txtAccount2.ReadOnly = true;
            // 
            // lblAmount
            // 
            this.lblAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Text = "Amount";
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAmount
            // 
            this.txtAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.TabIndex = 5;
            // 
            // lblCurrency
            // 
            this.lblCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Text = "Currency";
            this.lblCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbxCurrency
            // 
            this.cbxCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxCurrency.Name = "cbxCurrency";
            this.cbxCurrency.TabIndex = 6;
            this.cbxCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCurrency.SelectedIndexChanged += new System.EventHandler(this.cbxCurrency_SelectedIndexChanged);
            // 
            // lblRate
            // 
            this.lblRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRate.Name = "lblRate";
            this.lblRate.Text = "Rate";
            this.lblRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRate
            // 
            this.txtRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRate.Name = "txtRate";
            this.txtRate.TabIndex = 7;
            // 
            // lblRef
            // 
            this.lblRef.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRef.Name = "lblRef";
            this.lblRef.Text = "Ref";
            this.lblRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRef
            // 
            this.txtRef.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRef.Name = "txtRef";
            this.txtRef.TabIndex = 8;
            // 
            // lblNotes
            // 
            this.lblNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Text = "Notes";
            this.lblNotes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNotes
            // 
            this.txtNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.TabIndex = 9;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btnPrintEn);
            this.pnlButtons.Controls.Add(this.btnPrintAr);
            this.pnlButtons.Controls.Add(this.btnDelete);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(520, 48);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Image = global::MelteVo.Properties.Resources.img_Save24;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(96, 38);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPrintEn
            // 
            this.btnPrintEn.Enabled = false;
            this.btnPrintEn.Image = global::MelteVo.Properties.Resources.img_Print24;
            this.btnPrintEn.Name = "btnPrintEn";
            this.btnPrintEn.Size = new System.Drawing.Size(96, 38);
            this.btnPrintEn.TabIndex = 1;
            this.btnPrintEn.Text = "Print";
            this.btnPrintEn.Click += new System.EventHandler(this.btnPrintEn_Click);
            // 
            // btnPrintAr
            // 
            this.btnPrintAr.Enabled = false;
            this.btnPrintAr.Image = global::MelteVo.Properties.Resources.img_Print24;
            this.btnPrintAr.Name = "btnPrintAr";
            this.btnPrintAr.Size = new System.Drawing.Size(96, 38);
            this.btnPrintAr.TabIndex = 2;
            this.btnPrintAr.Text = "Print Ar";
            this.btnPrintAr.Click += new System.EventHandler(this.btnPrintAr_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Image = global::MelteVo.Properties.Resources.img_Trash24;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(96, 38);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Image = global::MelteVo.Properties.Resources.img_Close24;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(96, 38);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmManageVoucher
            // 
            this.ClientSize = new System.Drawing.Size(530, 410);
            this.Controls.Add(this.tblVoucher);
            this.Controls.Add(this.pnlButtons);
            this.MaximizeBox = false;
            this.Name = "FrmManageVoucher";
            this.Text = "Receipt Voucher";
            this.tblVoucher.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tblVoucher;
        private System.Windows.Forms.Label lblTranxNbCaption;
        private System.Windows.Forms.Label lblTranxNb;
        private System.Windows.Forms.Label lblDate;
        private Syncfusion.WinForms.Input.SfDateTimeEdit dteDate;
        private System.Windows.Forms.Label lblMonth;
        private Syncfusion.WinForms.Input.SfDateTimeEdit dteMonth;
        private System.Windows.Forms.Label lblAccount1;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtAccount1;
        private System.Windows.Forms.Label lblAccount2;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtAccount2;
        private System.Windows.Forms.Label lblAmount;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtAmount;
        private System.Windows.Forms.Label lblCurrency;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv cbxCurrency;
        private System.Windows.Forms.Label lblRate;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtRate;
        private System.Windows.Forms.Label lblRef;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtRef;
        private System.Windows.Forms.Label lblNotes;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtNotes;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private Syncfusion.Windows.Forms.ButtonAdv btnSave;
        private Syncfusion.Windows.Forms.ButtonAdv btnPrintEn;
        private Syncfusion.Windows.Forms.ButtonAdv btnPrintAr;
        private Syncfusion.Windows.Forms.ButtonAdv btnDelete;
        private Syncfusion.Windows.Forms.ButtonAdv btnClose;
    }
}
