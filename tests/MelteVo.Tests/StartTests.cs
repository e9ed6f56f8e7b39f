using System.IO;
using System.Windows.Forms;
using MelteVo.General;
using System.Linq;
using MelteVo.Data;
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
            Assert.NotEqual(-1, MyConnection.ExecuteQuery(MyConnection.ConString(false), MyConnection.Query()));

            const string inDb = " FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = @p0 AND TABLE_TYPE = @p1";
            Assert.Equal(18, TestDb.Scalar<int>("SELECT COUNT(*)" + inDb, TestDb.Name, "BASE TABLE"));
            Assert.Equal(4, TestDb.Scalar<int>("SELECT COUNT(*)" + inDb, TestDb.Name, "VIEW"));
            Assert.Equal(1, TestDb.Scalar<int>("SELECT COUNT(*) FROM user WHERE Username = 'admin' AND Password = '12345' AND Active = 1"));
            Assert.Equal("B1000001", TestDb.Scalar<string>("SELECT CONCAT(AutoNbLetter, AutoNbNext) FROM next"));
            Assert.Equal(5300001, TestDb.Scalar<int>("SELECT CashID FROM `option`"));
            Assert.Equal(3, TestDb.Scalar<int>("SELECT COUNT(*) FROM currency"));
            Assert.Equal(52, TestDb.Scalar<int>("SELECT COUNT(*) FROM translation"));
            Assert.Equal(3, TestDb.Scalar<int>("SELECT COUNT(*) FROM account"));
        }

        [Fact]
        public void First_run_options_are_written_with_their_defaults_and_read_back()
        {
            File.Delete(MyXml.MyOptionsPath);

            // As Program.Main does it.
            if (!File.Exists(MyXml.MyOptionsPath))
                MyTools.WriteXml(new MyXml.MyOptions());
            var options = MyTools.ReadXml<MyXml.MyOptions>();

            Assert.True(File.Exists(MyXml.MyOptionsPath));
            Assert.Equal("Office2016Colorful", options.Theme);
            Assert.Equal("dd.MM.yyyy", options.FormatDate);
            Assert.Equal("localhost", options.Server);
            Assert.Equal("meltevo", options.Database);
            Assert.True(options.IsPrimary);
            Assert.EndsWith(@"Reports\", options.ReportPath);
            Assert.EndsWith(@"\", options.CloudBackupPath);
        }

        [Fact]
        public void Patches_add_the_missing_columns_once()
        {
            TestDb.Exec("ALTER TABLE account DROP COLUMN IP, DROP COLUMN RegionId");
            TestDb.Exec("ALTER TABLE other DROP COLUMN IP");
            const string columns = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = @p0 AND TABLE_NAME IN ('account', 'other')";
            var before = TestDb.Scalar<int>(columns, TestDb.Name);

            MyPatches.RunPatches();
            Assert.Equal(before + 3, TestDb.Scalar<int>(columns, TestDb.Name));

            MyPatches.RunPatches();
            Assert.Equal(before + 3, TestDb.Scalar<int>(columns, TestDb.Name));
            using (var db = new MyEntity()) Assert.Equal("Cash", db.view_accounts.First(s => s.AID == 5300001).Name);
        }

        [Fact]
        public void Options_ok_saves_what_the_next_start_reads_and_an_empty_date_format_falls_back()
        {
            var saved = MyInformation.MyOptions;
            MyInformation.MyOptions = new MyXml.MyOptions();
            try
            {
                using (var frm = new FrmOptions())
                {
                    TestDb.Click(frm, "FrmOptions_Load");
                    TestDb.Field<ComboBox>(frm, "cbxTheme").Text = "Office2016Black";
                    TestDb.Field<CheckBox>(frm, "chkRightToLeft").Checked = true;
                    TestDb.Field<TextBox>(frm, "txtDateFormat").Text = "";
                    TestDb.Click(frm, "BtnOk_Click");
                }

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
