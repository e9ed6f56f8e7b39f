/*
 * Shows the shared MyInformation.MyOptions object in a dialog and lets the user edit it. On load,
 * each control is filled from that object, and the general-options group is enabled only when the
 * user holds the Options privilege. OK checks that a theme is chosen, copies every control back
 * into the same object, passes it to MyTools.WriteXml, and closes the form. Exceptions in either
 * handler are shown and logged through MyInformation.Msg, and the form stays open.
 */
using MelteVo.Tools;
using System;
using System.Windows.Forms;
using Syncfusion.WinForms.Controls;
using Syncfusion.Windows.Forms;

namespace MelteVo.General
{
    public class FrmOptions : SfForm
    {
        private System.Windows.Forms.GroupBox grpOptions;
        private System.Windows.Forms.TableLayoutPanel tblOptions;
        private System.Windows.Forms.Label lblReportPath;
        private Syncfusion.Windows.Forms.Tools.CheckBoxAdv chkMakeServiceCodeEditable;
        private Syncfusion.Windows.Forms.Tools.CheckBoxAdv chkMakeAccountCodeEditable;
        /// <summary>
        /// Pairs txtPath, the text part, with btnPath, which opens the folder picker.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.ButtonEdit edtPath;
        private Syncfusion.Windows.Forms.Tools.ButtonEditChildButton btnPath;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtPath;
        private System.Windows.Forms.GroupBox grpStyling;
        private System.Windows.Forms.TableLayoutPanel tblStyling;
        private System.Windows.Forms.FolderBrowserDialog fbd;
        private Syncfusion.Windows.Forms.Tools.CheckBoxAdv chkCloseByEsc;
        private Syncfusion.Windows.Forms.Tools.CheckBoxAdv chkDblClickAccDetails;
        private Syncfusion.Windows.Forms.Tools.CheckBoxAdv chkDblClickServiceDetails;
        private Syncfusion.Windows.Forms.Tools.CheckBoxAdv chkOtherTranslation;
        private Syncfusion.Windows.Forms.Tools.CheckBoxAdv chkRightToLeft;
        private Syncfusion.Windows.Forms.Tools.CheckBoxAdv chkShowMonthly2;
        private Syncfusion.Windows.Forms.Tools.CheckBoxAdv chkShowMonthly1;
        private System.Windows.Forms.Label lblDateFormat;
        private System.Windows.Forms.TextBox txtDateFormat;
        private System.Windows.Forms.Label lblTheme;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv cbxTheme;
        private Syncfusion.Windows.Forms.ButtonAdv btnCancel;
        private Syncfusion.Windows.Forms.ButtonAdv BtnOk;
        /// <summary>
        /// Marks cbxTheme when OK is pressed with no theme chosen.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private Syncfusion.Windows.Forms.Tools.CheckBoxAdv chkBigData;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmOptions()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the styling reaches controls that already
            // exist.
            MyStyles.ApplyStyle(this, withPadding: false);
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // cbxTheme is a DropDownList, so an index of -1 means no item is chosen. The error
                // icon is set and nothing is copied or saved.
                if (cbxTheme.SelectedIndex == -1)
                {
                    errorProvider1.SetError(cbxTheme, Properties.Resources.msg_Required);
                    return;
                }

                // Every option is assigned before WriteXml runs. If WriteXml throws, the in-memory
                // options already hold the new values while the form stays open.
                MyInformation.MyOptions.ReportPath = txtPath.Text;
                MyInformation.MyOptions.MakeAccountCodeEditable = chkMakeAccountCodeEditable.Checked;
                MyInformation.MyOptions.MakeServiceCodeEditable = chkMakeServiceCodeEditable.Checked;
                MyInformation.MyOptions.CloseVoucherByEscape = chkCloseByEsc.Checked;
                MyInformation.MyOptions.DblClickDetailsAccounts = chkDblClickAccDetails.Checked;
                MyInformation.MyOptions.DblClickDetailsServices = chkDblClickServiceDetails.Checked;
                MyInformation.MyOptions.OtherTranslation = chkOtherTranslation.Checked;
                MyInformation.MyOptions.RightToLeft = chkRightToLeft.Checked;
                MyInformation.MyOptions.BigData = chkBigData.Checked;
                MyInformation.MyOptions.ShowMonthly1 = chkShowMonthly1.Checked;
                MyInformation.MyOptions.ShowMonthly2 = chkShowMonthly2.Checked;
                // Null or empty text falls back to "dd.MM.yyyy". Whitespace-only text such as "  "
                // is not empty, so it is stored as it stands.
                MyInformation.MyOptions.FormatDate = !string.IsNullOrEmpty(txtDateFormat.Text) ? txtDateFormat.Text : "dd.MM.yyyy";
                // Stores the display text of the chosen item, not its index, which matches how the
                // load handler restores it through Text.
                MyInformation.MyOptions.Theme = cbxTheme.Text;

                MyTools.WriteXml(MyInformation.MyOptions);

                // Unlike btnCancel, BtnOk has no DialogResult set, so this call is what ends the
                // dialog on success.
                Close();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void BtnPath_Click(object sender, EventArgs e)
        {
            // The path changes only when the picker returns OK. A backslash is appended, so
            // C:\Reports becomes C:\Reports\.
            if (fbd.ShowDialog() == DialogResult.OK)
                txtPath.Text = fbd.SelectedPath + "\\";
        }

        private void FrmOptions_Load(object sender, EventArgs e)
        {
            try
            {
                // A disabled group still shows the loaded values. OK then writes those same values
                // back, so a user without the privilege cannot change them.
                grpOptions.Enabled = MyTools.HavePrivilege(MyPrivileges.P7Other.Options, false);

                txtPath.Text = MyInformation.MyOptions.ReportPath;
                chkMakeAccountCodeEditable.Checked = MyInformation.MyOptions.MakeAccountCodeEditable;
                chkMakeServiceCodeEditable.Checked = MyInformation.MyOptions.MakeServiceCodeEditable;
                chkCloseByEsc.Checked = MyInformation.MyOptions.CloseVoucherByEscape;
                chkDblClickAccDetails.Checked = MyInformation.MyOptions.DblClickDetailsAccounts;
                chkDblClickServiceDetails.Checked = MyInformation.MyOptions.DblClickDetailsServices;
                chkOtherTranslation.Checked = MyInformation.MyOptions.OtherTranslation;
                chkRightToLeft.Checked = MyInformation.MyOptions.RightToLeft;
                chkBigData.Checked = MyInformation.MyOptions.BigData;
                chkShowMonthly1.Checked = MyInformation.MyOptions.ShowMonthly1;
                chkShowMonthly2.Checked = MyInformation.MyOptions.ShowMonthly2;

                // This shows whatever format string is stored, and OK saves it again, or the
                // default if the box is empty.
                txtDateFormat.Text = MyInformation.MyOptions.FormatDate;
                // The theme is restored by text. OK accepts it only if this leaves an item
                // selected.
                cbxTheme.Text = MyInformation.MyOptions.Theme;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the ErrorProvider, so it is disposed together with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOptions));
            this.grpOptions = new System.Windows.Forms.GroupBox();
            this.tblOptions = new System.Windows.Forms.TableLayoutPanel();
            this.lblReportPath = new System.Windows.Forms.Label();
            this.chkMakeServiceCodeEditable = new Syncfusion.Windows.Forms.Tools.CheckBoxAdv();
            this.chkMakeAccountCodeEditable = new Syncfusion.Windows.Forms.Tools.CheckBoxAdv();
            this.edtPath = new Syncfusion.Windows.Forms.Tools.ButtonEdit();
            this.btnPath = new Syncfusion.Windows.Forms.Tools.ButtonEditChildButton();
            this.txtPath = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.grpStyling = new System.Windows.Forms.GroupBox();
            this.tblStyling = new System.Windows.Forms.TableLayoutPanel();
            this.lblDateFormat = new System.Windows.Forms.Label();
            this.chkCloseByEsc = new Syncfusion.Windows.Forms.Tools.CheckBoxAdv();
            this.chkDblClickAccDetails = new Syncfusion.Windows.Forms.Tools.CheckBoxAdv();
            this.chkDblClickServiceDetails = new Syncfusion.Windows.Forms.Tools.CheckBoxAdv();
            this.chkOtherTranslation = new Syncfusion.Windows.Forms.Tools.CheckBoxAdv();
            this.chkRightToLeft = new Syncfusion.Windows.Forms.Tools.CheckBoxAdv();
            this.chkShowMonthly1 = new Syncfusion.Windows.Forms.Tools.CheckBoxAdv();
            this.txtDateFormat = new System.Windows.Forms.TextBox();
            this.lblTheme = new System.Windows.Forms.Label();
            this.cbxTheme = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.chkShowMonthly2 = new Syncfusion.Windows.Forms.Tools.CheckBoxAdv();
            this.fbd = new System.Windows.Forms.FolderBrowserDialog();
            this.btnCancel = new Syncfusion.Windows.Forms.ButtonAdv();
            this.BtnOk = new Syncfusion.Windows.Forms.ButtonAdv();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.chkBigData = new Syncfusion.Windows.Forms.Tools.CheckBoxAdv();
            this.grpOptions.SuspendLayout();
            this.tblOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkMakeServiceCodeEditable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMakeAccountCodeEditable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPath)).BeginInit();
            this.edtPath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath)).BeginInit();
            this.grpStyling.SuspendLayout();
            this.tblStyling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCloseByEsc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDblClickAccDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDblClickServiceDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOtherTranslation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRightToLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowMonthly1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTheme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowMonthly2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBigData)).BeginInit();
            this.SuspendLayout();
            // 
            // grpOptions
            // 
            resources.ApplyResources(this.grpOptions, "grpOptions");
            this.grpOptions.Controls.Add(this.tblOptions);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.TabStop = false;
            // 
            // tblOptions
            // 
            resources.ApplyResources(this.tblOptions, "tblOptions");
            this.tblOptions.Controls.Add(this.lblReportPath, 0, 0);
            this.tblOptions.Controls.Add(this.chkMakeServiceCodeEditable, 0, 1);
            this.tblOptions.Controls.Add(this.chkMakeAccountCodeEditable, 1, 1);
            this.tblOptions.Controls.Add(this.edtPath, 1, 0);
            this.tblOptions.Name = "tblOptions";
            // 
            // lblReportPath
            // 
            resources.ApplyResources(this.lblReportPath, "lblReportPath");
            this.lblReportPath.Name = "lblReportPath";
            // 
            // chkMakeServiceCodeEditable
            // 
            resources.ApplyResources(this.chkMakeServiceCodeEditable, "chkMakeServiceCodeEditable");
            this.chkMakeServiceCodeEditable.BeforeTouchSize = new System.Drawing.Size(260, 27);
            this.chkMakeServiceCodeEditable.ImageCheckBoxSize = new System.Drawing.Size(16, 16);
            this.chkMakeServiceCodeEditable.Name = "chkMakeServiceCodeEditable";
            // 
            // chkMakeAccountCodeEditable
            // 
            resources.ApplyResources(this.chkMakeAccountCodeEditable, "chkMakeAccountCodeEditable");
            this.chkMakeAccountCodeEditable.BeforeTouchSize = new System.Drawing.Size(260, 27);
            this.chkMakeAccountCodeEditable.ImageCheckBoxSize = new System.Drawing.Size(16, 16);
            this.chkMakeAccountCodeEditable.Name = "chkMakeAccountCodeEditable";
            // 
            // edtPath
            // 
            resources.ApplyResources(this.edtPath, "edtPath");
            this.edtPath.BeforeTouchSize = new System.Drawing.Size(526, 24);
            this.edtPath.Buttons.Add(this.btnPath);
            this.tblOptions.SetColumnSpan(this.edtPath, 2);
            this.edtPath.Controls.Add(this.btnPath);
            this.edtPath.Controls.Add(this.txtPath);
            this.edtPath.Name = "edtPath";
            this.edtPath.TextBox = this.txtPath;
            // 
            // btnPath
            // 
            this.btnPath.BeforeTouchSize = new System.Drawing.Size(50, 20);
            this.btnPath.ButtonType = Syncfusion.Windows.Forms.Tools.ButtonTypes.OpenFile;
            resources.ApplyResources(this.btnPath, "btnPath");
            this.btnPath.Name = "btnPath";
            this.btnPath.PreferredWidth = 50;
            this.btnPath.ThemeName = "WindowsXP";
            this.btnPath.Click += new System.EventHandler(this.BtnPath_Click);
            // 
            // txtPath
            // 
            this.txtPath.BeforeTouchSize = new System.Drawing.Size(470, 16);
            this.txtPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.Name = "txtPath";
            // 
            // grpStyling
            // 
            resources.ApplyResources(this.grpStyling, "grpStyling");
            this.grpStyling.Controls.Add(this.tblStyling);
            this.grpStyling.Name = "grpStyling";
            this.grpStyling.TabStop = false;
            // 
            // tblStyling
            // 
            resources.ApplyResources(this.tblStyling, "tblStyling");
            this.tblStyling.Controls.Add(this.lblDateFormat, 0, 3);
            this.tblStyling.Controls.Add(this.chkCloseByEsc, 0, 0);
            this.tblStyling.Controls.Add(this.chkDblClickAccDetails, 1, 0);
            this.tblStyling.Controls.Add(this.chkDblClickServiceDetails, 2, 0);
            this.tblStyling.Controls.Add(this.chkOtherTranslation, 0, 1);
            this.tblStyling.Controls.Add(this.chkRightToLeft, 1, 1);
            this.tblStyling.Controls.Add(this.chkShowMonthly1, 0, 2);
            this.tblStyling.Controls.Add(this.txtDateFormat, 0, 4);
            this.tblStyling.Controls.Add(this.lblTheme, 1, 3);
            this.tblStyling.Controls.Add(this.cbxTheme, 1, 4);
            this.tblStyling.Controls.Add(this.chkShowMonthly2, 1, 2);
            this.tblStyling.Controls.Add(this.chkBigData, 2, 1);
            this.tblStyling.Name = "tblStyling";
            // 
            // lblDateFormat
            // 
            resources.ApplyResources(this.lblDateFormat, "lblDateFormat");
            this.lblDateFormat.Name = "lblDateFormat";
            // 
            // chkCloseByEsc
            // 
            resources.ApplyResources(this.chkCloseByEsc, "chkCloseByEsc");
            this.chkCloseByEsc.BeforeTouchSize = new System.Drawing.Size(260, 29);
            this.chkCloseByEsc.ImageCheckBoxSize = new System.Drawing.Size(16, 16);
            this.chkCloseByEsc.Name = "chkCloseByEsc";
            // 
            // chkDblClickAccDetails
            // 
            resources.ApplyResources(this.chkDblClickAccDetails, "chkDblClickAccDetails");
            this.chkDblClickAccDetails.BeforeTouchSize = new System.Drawing.Size(260, 29);
            this.chkDblClickAccDetails.ImageCheckBoxSize = new System.Drawing.Size(16, 16);
            this.chkDblClickAccDetails.Name = "chkDblClickAccDetails";
            // 
            // chkDblClickServiceDetails
            // 
            resources.ApplyResources(this.chkDblClickServiceDetails, "chkDblClickServiceDetails");
            this.chkDblClickServiceDetails.BeforeTouchSize = new System.Drawing.Size(260, 29);
            this.chkDblClickServiceDetails.ImageCheckBoxSize = new System.Drawing.Size(16, 16);
            this.chkDblClickServiceDetails.Name = "chkDblClickServiceDetails";
            // 
            // chkOtherTranslation
            // 
            resources.ApplyResources(this.chkOtherTranslation, "chkOtherTranslation");
            this.chkOtherTranslation.BeforeTouchSize = new System.Drawing.Size(260, 29);
            this.chkOtherTranslation.ImageCheckBoxSize = new System.Drawing.Size(16, 16);
            this.chkOtherTranslation.Name = "chkOtherTranslation";
            // 
            // chkRightToLeft
            // 
            resources.ApplyResources(this.chkRightToLeft, "chkRightToLeft");
            this.chkRightToLeft.BeforeTouchSize = new System.Drawing.Size(260, 29);
            this.chkRightToLeft.ImageCheckBoxSize = new System.Drawing.Size(16, 16);
            this.chkRightToLeft.Name = "chkRightToLeft";
            // 
            // chkShowMonthly1
            // 
            resources.ApplyResources(this.chkShowMonthly1, "chkShowMonthly1");
            this.chkShowMonthly1.BeforeTouchSize = new System.Drawing.Size(260, 29);
            this.chkShowMonthly1.ImageCheckBoxSize = new System.Drawing.Size(16, 16);
            this.chkShowMonthly1.Name = "chkShowMonthly1";
            // 
            // txtDateFormat
            // 
            resources.ApplyResources(this.txtDateFormat, "txtDateFormat");
            this.txtDateFormat.Name = "txtDateFormat";
            // 
            // lblTheme
            // 
            resources.ApplyResources(this.lblTheme, "lblTheme");
            this.lblTheme.Name = "lblTheme";
            // 
            // cbxTheme
            // 
            resources.ApplyResources(this.cbxTheme, "cbxTheme");
            this.cbxTheme.BeforeTouchSize = new System.Drawing.Size(260, 24);
            this.cbxTheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTheme.Items.AddRange(new object[] {
            resources.GetString("cbxTheme.Items"),
            resources.GetString("cbxTheme.Items1"),
            resources.GetString("cbxTheme.Items2"),
            resources.GetString("cbxTheme.Items3"),
            resources.GetString("cbxTheme.Items4")});
            this.cbxTheme.Name = "cbxTheme";
            // 
            // chkShowMonthly2
            // 
            resources.ApplyResources(this.chkShowMonthly2, "chkShowMonthly2");
            this.chkShowMonthly2.BeforeTouchSize = new System.Drawing.Size(260, 29);
            this.chkShowMonthly2.ImageCheckBoxSize = new System.Drawing.Size(16, 16);
            this.chkShowMonthly2.Name = "chkShowMonthly2";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BeforeTouchSize = new System.Drawing.Size(204, 48);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::MelteVo.Properties.Resources.img_Close24;
            this.btnCancel.Name = "btnCancel";
            // 
            // BtnOk
            // 
            resources.ApplyResources(this.BtnOk, "BtnOk");
            this.BtnOk.BeforeTouchSize = new System.Drawing.Size(204, 48);
            this.BtnOk.Image = global::MelteVo.Properties.Resources.img_Ok24;
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // chkBigData
            // 
            resources.ApplyResources(this.chkBigData, "chkBigData");
            this.chkBigData.BeforeTouchSize = new System.Drawing.Size(260, 29);
            this.chkBigData.ImageCheckBoxSize = new System.Drawing.Size(16, 16);
            this.chkBigData.Name = "chkBigData";
            // 
            // FrmOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpStyling);
            this.Controls.Add(this.grpOptions);
            this.Name = "FrmOptions";
            this.Load += new System.EventHandler(this.FrmOptions_Load);
            this.grpOptions.ResumeLayout(false);
            this.tblOptions.ResumeLayout(false);
            this.tblOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkMakeServiceCodeEditable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMakeAccountCodeEditable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPath)).EndInit();
            this.edtPath.ResumeLayout(false);
            this.edtPath.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath)).EndInit();
            this.grpStyling.ResumeLayout(false);
            this.tblStyling.ResumeLayout(false);
            this.tblStyling.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCloseByEsc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDblClickAccDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDblClickServiceDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOtherTranslation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRightToLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowMonthly1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTheme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowMonthly2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBigData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
