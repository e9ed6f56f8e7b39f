/*
 * The startup path is tested against the test database: the create-and-seed query, the MySQL path
 * wizard, column patches, and the XML files for company data, MySQL path and options. Results are
 * read back through TestDb or by reading the written files. The options test changes both
 * MyInformation.MyOptions and the options file, so it restores both.
 */
using System.IO;
using System.Windows.Forms;
using MelteVo.General;
using System.Linq;
using MelteVo.Data;
using MelteVo.Properties;
using MelteVo.Tools;
using Xunit;

namespace MelteVo.Tests
{
    public class StartTests : DbTest
    {
        public StartTests(TestDb db) : base(db)
        {
        }

        [Fact]
        public void Query_creates_every_table_and_view_with_its_seeds_and_a_rerun_adds_nothing()
        {
            // The query runs on a database that already exists. The exact counts below therefore
            // also show that running it again adds no duplicate rows. A result of -1 would mean
            // the query failed.
            Assert.NotEqual(-1, MyConnection.ExecuteQuery(MyConnection.ConString(false), MyConnection.Query()));

            // @p0 is the schema name and @p1 is the table type, so the same suffix counts both
            // tables and views.
            const string inDb = " FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = @p0 AND TABLE_TYPE = @p1";
            Assert.Equal(18, TestDb.Scalar<int>("SELECT COUNT(*)" + inDb, TestDb.Name, "BASE TABLE"));
            Assert.Equal(4, TestDb.Scalar<int>("SELECT COUNT(*)" + inDb, TestDb.Name, "VIEW"));
            Assert.Equal(1, TestDb.Scalar<int>("SELECT COUNT(*) FROM user WHERE Username = 'admin' AND Password = '12345' AND Active = 1"));
            // The voucher number is built from AutoNbLetter plus AutoNbNext, which gives B and
            // 1000001.
            Assert.Equal("B1000001", TestDb.Scalar<string>("SELECT CONCAT(AutoNbLetter, AutoNbNext) FROM next"));
            Assert.Equal(5300001, TestDb.Scalar<int>("SELECT CashID FROM `option`"));
            Assert.Equal(3, TestDb.Scalar<int>("SELECT COUNT(*) FROM currency"));
            Assert.Equal(52, TestDb.Scalar<int>("SELECT COUNT(*) FROM translation"));
            Assert.Equal("مدين", TestDb.Scalar<string>("SELECT NameAr FROM translation WHERE `Key` = 'Debit'"));
            Assert.Equal(3, TestDb.Scalar<int>("SELECT COUNT(*) FROM account"));
        }

        [Fact]
        public void Wizard_refuses_an_empty_folder_and_saves_an_existing_one_as_the_first_line()
        {
            // Writing "before" first lets the test prove that a refused OK leaves the file
            // untouched.
            File.WriteAllText(MyInformation.MySqlBinPath, "before");
            using (var frm = new FrmWizard())
            {
                var txtMySqlPath = TestDb.Field<Control>(frm, "txtMySqlPath");
                // A path of only a space counts as empty and gives msg_Required.
                txtMySqlPath.Text = " ";
                Assert.Equal(Resources.msg_Required, TestDb.Answer(() => TestDb.Click(frm, "btnOk_Click")));
                Assert.Equal("before", File.ReadAllText(MyInformation.MySqlBinPath));

                txtMySqlPath.Text = TestDb.Repo;
                TestDb.Click(frm, "btnOk_Click");
            }

            // The accepted folder is written as the file's first line and is also held in
            // MyInformation.MySqlPath.
            Assert.Equal(TestDb.Repo, File.ReadAllLines(MyInformation.MySqlBinPath)[0]);
            Assert.Equal(TestDb.Repo, MyInformation.MySqlPath);
        }

        [Fact]
        public void Patches_add_the_missing_columns_once()
        {
            // Three columns are dropped, two from account and one from other. The first patch run
            // must add exactly 3 back, and the second run adds none because the columns now exist.
            TestDb.Exec("ALTER TABLE account DROP COLUMN IP, DROP COLUMN RegionId");
            TestDb.Exec("ALTER TABLE other DROP COLUMN IP");
            const string columns = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = @p0 AND TABLE_NAME IN ('account', 'other')";
            var before = TestDb.Scalar<int>(columns, TestDb.Name);

            MyPatches.RunPatches();
            Assert.Equal(before + 3, TestDb.Scalar<int>(columns, TestDb.Name));

            MyPatches.RunPatches();
            Assert.Equal(before + 3, TestDb.Scalar<int>(columns, TestDb.Name));
            // view_accounts can still be read after patching, and it names the cash account
            // 5300001 "Cash".
            using (var db = new MyEntity()) Assert.Equal("Cash", db.view_accounts.First(s => s.AID == 5300001).Name);
        }

        [Fact]
        public void The_xml_files_read_back_what_was_written()
        {
            Assert.True(MyXml.CreateCompanyInformationXml());
            // The company file is created with default values, and CompanyName reads back as the
            // example company.
            Assert.Equal("Example Trading Company", MyXml.GetCompanyInformationTable().Rows[0]["CompanyName"]);

            MyXml.WriteMySqlPathToXmlFile(TestDb.Repo);
            Assert.Equal(TestDb.Repo, MyXml.ReadMySqlPathFromXmlFile());

            MyXml.WriteOptionsXmlFile(new MyXml.MyOptions { Theme = "Office2016Black", BigData = true });
            var read = MyXml.ReadOptionsXmlFile();
            Assert.Equal("Office2016Black", read.Theme);
            Assert.True(read.BigData);
        }

        [Fact]
        public void Options_ok_saves_what_the_next_start_reads_and_an_empty_date_format_falls_back()
        {
            // The test overwrites both the static options and the options file, so both are saved
            // here and restored in finally.
            var saved = MyInformation.MyOptions;
            MyInformation.MyOptions = new MyXml.MyOptions();
            try
            {
                using (var frm = new FrmOptions())
                {
                    // Load runs first so the form's fields are filled before the test sets them.
                    TestDb.Click(frm, "FrmOptions_Load");
                    TestDb.Field<ComboBox>(frm, "cbxTheme").Text = "Office2016Black";
                    TestDb.Field<CheckBox>(frm, "chkRightToLeft").Checked = true;
                    // An empty date format is saved as the fallback dd.MM.yyyy.
                    TestDb.Field<TextBox>(frm, "txtDateFormat").Text = "";
                    TestDb.Click(frm, "BtnOk_Click");
                }

                // Options are read from the file, as the next start would, and not from
                // MyInformation.MyOptions.
                var read = MyTools.ReadXml<MyXml.MyOptions>();
                Assert.Equal("Office2016Black", read.Theme);
                Assert.True(read.RightToLeft);
                Assert.Equal("dd.MM.yyyy", read.FormatDate);
            }
            finally
            {
                MyInformation.MyOptions = saved;
                MyTools.WriteXml(saved);
            }
        }
    }
}
