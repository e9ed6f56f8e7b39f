/*
 * Persists small settings as XML files in the XmlFiles folder beside the executable: the company
 * name list, the MySQL path, part of MyOptions and a saved grid layout. Each writer creates the
 * folder when needed, builds a one-table DataSet and writes it together with its schema. Each
 * reader loads that file back and falls back to null or an empty table when the file is missing or
 * unreadable. MyOptions also holds the defaults for any option the file does not store.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ElveVoLib;
using MelteVo.Properties;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace MelteVo.Tools
{
    public static class MyXml
    {
        /// <summary>
        /// FormatXmlPath turns the backslashes into forward slashes, which Windows file APIs accept
        /// too.
        /// </summary>
        public static string XmlCompanyInformation =
            FormatXmlPath(Application.StartupPath + @"\XmlFiles\CompanyInformation.xml");

        public static string XmlMySqlPath = FormatXmlPath(Application.StartupPath + @"\XmlFiles\_MySqlPath.xml");

        public static string XmlOptions = FormatXmlPath(Application.StartupPath + @"\XmlFiles\_Options.xml");

        /// <summary>
        /// The file MyTools.WriteXml and ReadXml use for MyOptions.
        /// </summary>
        public static string MyOptionsPath = Application.StartupPath + "/" + nameof(MyOptions) + ".xml";

        public static string XmlReportDesign = FormatXmlPath(Application.StartupPath + @"\XmlFiles\_ReportDesign.xml");

        /// <summary>
        /// Returns true when the file exists after writing, and false on an exception while
        /// writing. Deleting the old file and creating the folder happen before the try and can
        /// still throw.
        /// </summary>
        public static bool CreateCompanyInformationXml()
        {
            // Deletes the existing file first, then writes the schema to it. The data set written
            // afterwards replaces the file's content with the table, its schema included.
            if (File.Exists(XmlCompanyInformation)) File.Delete(XmlCompanyInformation);
            if (!Directory.Exists(Application.StartupPath + @"\XmlFiles"))
                Directory.CreateDirectory(Application.StartupPath + @"\XmlFiles");

            try
            {
                var dataSet = new DataSet();
                var companyNameTable = new DataTable("CompanyName");
                companyNameTable.Columns.Add("CompanyName", typeof(string));
                // Two sample company names are written as the starting content.
                companyNameTable.Rows.Add("Example Trading Company");
                companyNameTable.Rows.Add("<Example Contracting Company>");
                companyNameTable.WriteXmlSchema(XmlCompanyInformation);

                dataSet.Tables.Add(companyNameTable);
                dataSet.WriteXml(XmlCompanyInformation, XmlWriteMode.WriteSchema);
                return File.Exists(XmlCompanyInformation);
            }
            catch
            {
                return false;
            }
        }

        public static DataTable GetCompanyInformationTable()
        {
            var result = new DataTable("CompanyName");
            // The file holds the schema with the rows. If the file is missing, the table is empty.
            if (File.Exists(XmlCompanyInformation))
                result.ReadXml(XmlCompanyInformation);
            return result;
        }

        /// <summary>
        /// Stores one row holding the given path, replacing the file's earlier content. Write
        /// errors are shown, not thrown, but folder creation sits outside the try.
        /// </summary>
        public static void WriteMySqlPathToXmlFile(string input)
        {
            if (!Directory.Exists(Application.StartupPath + @"\XmlFiles"))
                Directory.CreateDirectory(Application.StartupPath + @"\XmlFiles");

            try
            {
                var dataSet = new DataSet();
                var table = new DataTable("MySqlPath");
                table.Columns.Add("MySqlPath", typeof(string));
                // The schema is written to the file and then overwritten by the data set with the
                // table and its schema, the same way as in CreateCompanyInformationXml.
                table.Rows.Add($"{input}");
                table.WriteXmlSchema(XmlMySqlPath);

                dataSet.Tables.Add(table);
                dataSet.WriteXml(XmlMySqlPath, XmlWriteMode.WriteSchema);
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        /// <summary>
        /// Reading the schema first throws for a missing file, which the catch turns into null.
        /// Returns the MySqlPath of the first row; an empty table makes Rows[0] throw and also
        /// gives null.
        /// </summary>
        public static string ReadMySqlPathFromXmlFile()
        {
            try
            {
                var result = new DataTable();
                result.ReadXmlSchema(XmlMySqlPath);
                var dataSet = new DataSet();
                dataSet.ReadXml(XmlMySqlPath);

                return dataSet.Tables.Count > 0 ? dataSet.Tables[0].Rows[0]["MySqlPath"].ToString() : null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Only the five table properties are written: Theme, RightToLeft, ShowCalender,
        /// OtherTranslation and BigData; no other MyOptions property is stored here. Errors are
        /// swallowed unless showMsg is true.
        /// </summary>
        public static void WriteOptionsXmlFile(MyOptions options, bool showMsg = false)
        {
            if (!Directory.Exists(Application.StartupPath + @"\XmlFiles"))
                Directory.CreateDirectory(Application.StartupPath + @"\XmlFiles");

            try
            {
                var dataSet = new DataSet();
                var table = new DataTable("Option");
                table.Columns.Add("Theme", typeof(string));
                table.Columns.Add("RightToLeft", typeof(bool));
                table.Columns.Add("ShowCalender", typeof(bool));
                table.Columns.Add("OtherTranslation", typeof(bool));
                table.Columns.Add("BigData", typeof(bool));

                table.Rows.Add(options.Theme, options.RightToLeft, options.ShowCalender,options.OtherTranslation, options.BigData);
                table.WriteXmlSchema(XmlOptions);

                dataSet.Tables.Add(table);
                dataSet.WriteXml(XmlOptions, XmlWriteMode.WriteSchema);
            }
            catch (Exception ex)
            {
                if (showMsg) MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        /// <summary>
        /// Returns null when the file is missing or has no table or no rows, when a column is
        /// absent, or when a value fails Convert.ToBoolean. Properties the file does not store keep
        /// their MyOptions defaults.
        /// </summary>
        public static MyOptions ReadOptionsXmlFile()
        {
            try
            {
                var result = new DataTable();
                result.ReadXmlSchema(XmlOptions);
                var dataSet = new DataSet();
                dataSet.ReadXml(XmlOptions);

                if (dataSet.Tables.Count <= 0) return null;
                var row = dataSet
                    .Tables[0]
                    .Rows[0];

                var myOptions = new MyOptions
                {
                    Theme = row["Theme"].ToString(),
                    RightToLeft = Convert.ToBoolean(row["RightToLeft"]),
                    ShowCalender = Convert.ToBoolean(row["ShowCalender"]),
                    OtherTranslation = Convert.ToBoolean(row["OtherTranslation"]),
                    BigData = Convert.ToBoolean(row["BigData"])
                };
                return myOptions;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Serializes the grid's state to _ReportDesign.xml. ReadReportDesignXmlFile applies it
        /// back only when that file exists, so without one the grid keeps its current state.
        /// </summary>
        public static void WriteReportDesignXmlFile(GridGroupingControl excelFilter)
        {
            if (!Directory.Exists(Application.StartupPath + @"\XmlFiles"))
                Directory.CreateDirectory(Application.StartupPath + @"\XmlFiles");
            excelFilter.SerializeGrid(XmlReportDesign, GridSerializeOption.None);
        }

        public static void ReadReportDesignXmlFile(GridGroupingControl excelFilter)
        {
            if (File.Exists(XmlReportDesign))
                excelFilter.DeserializeGrid(XmlReportDesign, GridDeserializeOption.None);
        }

        /// <summary>
        /// Only the separators change, e.g. "C:\App\XmlFiles\_Options.xml" becomes
        /// "C:/App/XmlFiles/_Options.xml".
        /// </summary>
        private static string FormatXmlPath(string input)
        {
            return input.Replace(@"\", "/");
        }

        #region variables

        /// <summary>
        /// The first five properties match the columns that WriteOptionsXmlFile and
        /// ReadOptionsXmlFile store. The rest exist only in memory, starting from the defaults
        /// below, e.g. date format "dd.MM.yyyy", server "localhost" and database "meltevo".
        /// </summary>
        public class MyOptions
        {
            #region Properties of table

            public string Theme {get; set; } = "Office2016Colorful";
            public bool RightToLeft {get; set; }
            public bool ShowCalender { get; set; }
            public bool OtherTranslation { get; set; }
            public bool BigData { get; set; }

            #endregion

            public string ReportPath { get; set; } = Application.StartupPath + @"\Reports\";
            public bool MakeAccountCodeEditable { get; set; }
            public bool MakeServiceCodeEditable { get; set; }
            public bool CloseVoucherByEscape { get; set; }
            public bool DblClickDetailsAccounts { get; set; }
            public bool DblClickDetailsServices { get; set; }
            public bool ShowMonthly1 { get; set; }
            public bool ShowMonthly2 { get; set; }
            public string FormatDate { get; set; } = "dd.MM.yyyy";
            public string FormatTime { get; set; } = "HH:mm";
            public bool IsPrimary { get; set; } = true;
            public string Database { get; set; } = "meltevo";
            public string CloudBackupPath { get; set; } = Application.StartupPath + @"\CloudBackup\";
            public string Server { get; set; } = "localhost";
        }

        #endregion
    }
}
