/*
 * Loads the report file given to the constructor and shows every object of every page in one grid,
 * whose columns bind by property name. Saving writes the same Report instance back to that path.
 */
using System;
using System.Linq;
using FastReport;
using MelteVo.Tools;
using Syncfusion.WinForms.Controls;

namespace MelteVo.General
{
    /// <summary>
    /// Edits a report template's text objects (position and text) and saves it in place.
    /// </summary>
    public partial class FrmReportDesign : SfForm
    {
        #region Constructors
        public FrmReportDesign(string reportPath)
        {
            InitializeComponent();
            MyStyles.ApplyStyle(this, false, true);
            _reportPath = reportPath;
        }
        #endregion

        #region Fields
        private readonly string _reportPath;
        private readonly Report _report = new Report();
        #endregion

        #region Controls events
        private void FrmReportDesign_Load(object sender, EventArgs e)
        {
            try
            {
                Text = "Report Design - " + _reportPath;
                _report.Load(_reportPath);
                // The list holds the report's own objects, so edits in the grid change _report
                // directly and need no copying back.
                dgvObjects.DataSource = _report.Pages.SelectMany(p => p.Objects).ToList();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // EndEdit commits a cell still being edited; without it the last typed value would
                // be missing from the saved file.
                dgvObjects.EndEdit();
                _report.Save(_reportPath);
                MyInformation.Msg.ShowOkMessage();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
