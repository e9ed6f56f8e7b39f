/*
 * Opens the voucher report for one transaction number. On load it reads the matching view_vouchers
 * rows and all info rows through MyEntity, then loads the Voucher.frx layout. It shows one of the
 * layout's first two pages, chosen by the type passed to the constructor, and sets a parameter
 * holding the first row's amount in words. The form only hosts this work and closes itself once
 * loading ends, whether or not it succeeded. Ctrl+Alt+D opens the same layout in FrmReportDesign
 * for users with the design privilege.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MelteVo.Data;
using MelteVo.General;
using MelteVo.Tools;
using Syncfusion.WinForms.Controls;
using ElveVoLib;
using FastReport;

namespace  MelteVo.Reports
{
    // RptVoucher
    public partial class RptVoucher : SfForm
    {
        #region *** Defining ***
            
        // Enum
        public enum MyType
        {
            /// <summary>
            /// Only the two members matter here; they choose which report page is visible.
            /// </summary>
            VouEn=1,VouAr=2
        };

        // Report Name
        public static string ReportPath = MyInformation.MyOptions.ReportPath+"Voucher.frx";

        readonly string  _tranxNb;
        readonly MyType _type;

        #endregion
        #region --- RptVoucher ---

        // Constructor
        public RptVoucher(MyType type,string tranxNb)
        {
            InitializeComponent();
            MyStyles.ApplyStyle(this);

            _tranxNb = tranxNb;
            _type = type;
        }

        #endregion
        #region --- RptVoucher_Load ---
        private void RptVoucher_Load(object sender, EventArgs e)
        {
            try
            {
                // Load information 

                List<view_vouchers> view;
                List<info> info;
                using (var db = new MyEntity())
                {
                    // ToList runs both queries inside the using block, before the context is
                    // disposed; an unknown number yields an empty list rather than an error.
                    view = (from q in db.view_vouchers where q.TranxNb == _tranxNb select q).ToList();
                    info = db.info.ToList();
                }

                // Report
                using (var rpt = new Report())
                {
                    rpt.StoreInResources = false;
                    rpt.Load(ReportPath);
                    // Exactly one page is visible for each member: VouEn shows page 0 and VouAr
                    // shows page 1.
                    rpt.Pages[0].Visible = _type == MyType.VouEn;
                    rpt.Pages[1].Visible = _type == MyType.VouAr;

                    string numberToWord = "";

                    switch (_type)
                    {
                        case MyType.VouEn:
                        case MyType.VouAr:
                            // With no rows the parameter stays empty instead of First throwing.
                            if (view.Count>0)
                                numberToWord = ElveVoNumberToWord.ChangeCurrencyToWords(view.First().Amount + "", view.First().Currency, "and", "Cents", "Only");
                            break;
                    }
                    rpt.SetParameterValue("NumberToWord", numberToWord);
                    rpt.SetParameterValue("LocalCurr",MyInformation.LcCurrencyName);

                    rpt.RegisterData(view, "MyVoucher");
                    rpt.RegisterData(info, "MySetting");
                    rpt.Show();
                }
            }
            catch (Exception ee)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ee);
            }
            finally
            {
                // Runs after success or failure, so this launcher form never stays open.
                Close();
            }
        }
        #endregion
        #region --- RptVoucher_KeyDown ---
        private void RptVoucher_KeyDown(object sender, KeyEventArgs e)
        {
            // Display report file for design 
            if (e.Control && e.Alt && e.KeyCode == Keys.D && MyTools.HavePrivilege(MyPrivileges.P7Other.DesignReport))
            {
                using (FrmReportDesign design = new FrmReportDesign(ReportPath))
                    design.ShowDialog();
            }
        }
        #endregion
    }
}
