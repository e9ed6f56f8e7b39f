/*
 * Deleting, resetting and backing up vouchers is tested by calling MyDb, MyBackup and
 * FrmMaintenance directly against the test database. Results are checked by counting rows or
 * reading single values through TestDb. xUnit creates a new instance for every test, so the
 * constructor's two customers and two saved vouchers are added before each test runs.
 */
using System.IO;
using System.Reflection;
using System.Text;
using ElveVoLib;
using MelteVo.Data;
using MelteVo.General;
using MelteVo.Manage;
using MelteVo.Properties;
using MelteVo.Tools;
using Xunit;

namespace MelteVo.Tests
{
    /// <summary>
    /// Deleting, backing up and restoring saved vouchers.
    /// </summary>
    public class DataTests : DbTest
    {
        /// <summary>
        /// Each FrmManageVoucher saves one monthly voucher of 25 for the customer against the cash
        /// account. The first test's counts show that the two vouchers give two voucher rows and
        /// four account_transaction rows, which is two per voucher.
        /// </summary>
        public DataTests(TestDb db) : base(db)
        {
            TestDb.AddCustomer(4110001, "Ali");
            TestDb.AddCustomer(4110002, "Badr");
            foreach (var aid in new[] { 4110001, 4110002 })
                using (var frm = new FrmManageVoucher(MyTypes.State.Insert, (int)MyInformation.Source.FrmMonthly, aid, MyInformation.Option.CashID, 25, ""))
                    Assert.True(frm.Save());
        }

        /// <summary>
        /// The table name is joined into the SQL as it stands, so it is only given literal names.
        /// </summary>
        private static int Count(string table)
        {
            return TestDb.Scalar<int>("SELECT COUNT(*) FROM " + table);
        }

        [Fact]
        public void Delete_and_interval_delete_refuse_while_unregistered()
        {
            // B1000001 is the first number that the seeded numbering gives out, so the refusal is
            // made on a voucher that exists. Answer captures the message shown.
            Assert.Equal(Resources.msg_ActivateProduct, TestDb.Answer(() => Assert.False(MyDb.DeleteVoucher("B1000001"))));
            using (var frm = new FrmMaintenance())
                Assert.Equal(Resources.msg_ActivateProduct, TestDb.Answer(() => TestDb.Click(frm, "btnDeleteTransactionsInDateInterval_Click")));

            // The counts are unchanged from the constructor's 2 vouchers and 4 transactions, which
            // shows that neither refusal deleted anything.
            Assert.Equal(2, Count("voucher"));
            Assert.Equal(4, Count("account_transaction"));
        }

        [Fact]
        public void Reset_empties_the_transactions_and_restarts_the_numbering()
        {
            // Voucher, journal and transaction rows are gone after the reset. AutoNbNext returns
            // to 1000001, so with the letter B the next voucher is B1000001 again.
            MyDb.ResetDb(false);

            Assert.Equal(0, Count("voucher") + Count("journal") + Count("account_transaction"));
            Assert.Equal(1000001, TestDb.Scalar<int>("SELECT AutoNbNext FROM next"));
        }

        [Fact]
        public void Table_names_come_bare_from_the_model()
        {
            using (var db = new MyEntity())
            {
                Assert.Equal("account", db.GetTableName<account>());
                Assert.Equal("view_vouchers", db.GetTableName<view_vouchers>());
            }
        }

        [Fact]
        public void A_backup_restores_the_rows_changed_since()
        {
            MyBackup.BackupByFileName("test_all", false, true);
            var file = File.ReadAllBytes(Path.Combine(MyBackup.DefaultBackupDirectory, "test_all.elvevo"));
            // The backup file holds no readable SQL text. The next test shows that it must be
            // decrypted and then decompressed before it can be read.
            Assert.DoesNotContain("INSERT", Encoding.UTF8.GetString(file));

            // Both changes are made after the backup: one price edit and the two transaction rows
            // of B1000001. The restore must bring back the price of 25 and all 4 rows.
            TestDb.Exec("UPDATE service SET SalePrice = 99");
            TestDb.Exec("DELETE FROM account_transaction WHERE TranxNb = 'B1000001'");
            Assert.True(MyBackup.RestoreByFileName("test_all", false, true));

            Assert.Equal(25, TestDb.Scalar<double>("SELECT SalePrice FROM service"));
            Assert.Equal(4, Count("account_transaction"));
        }

        [Fact]
        public void Accounts_and_services_backup_holds_rows_of_the_listed_tables_only()
        {
            MyBackup.BackupFtp("test_acc", false);

            // The private static BackupPassword is read by reflection so that the file can be
            // opened the way MyBackup writes it. AES decryption must come before decompression,
            // because the data was compressed first and then encrypted.
            var password = (string)typeof(MyBackup).GetField("BackupPassword", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var data = File.ReadAllBytes(Path.Combine(MyBackup.DefaultBackupDirectory, "test_acc.elvevo"));
            var sql = Encoding.UTF8.GetString(ElveVoCodec.DecompressData(ElveVoCodec.AES_Decrypt(data, password)));

            Assert.Contains("INSERT INTO `account`", sql);
            Assert.Contains("INSERT INTO `service`", sql);
            // With no voucher rows and no CREATE TABLE, this backup only rewrites the rows of the
            // account and service tables.
            Assert.DoesNotContain("`voucher`", sql);
            Assert.DoesNotContain("CREATE TABLE", sql);

            TestDb.Exec("UPDATE service SET SalePrice = 99");
            Assert.True(MyBackup.RestoreByFileName("test_acc", false, true));
            // Restoring the accounts-and-services file sets the price edited after the backup back
            // to 25.
            Assert.Equal(25, TestDb.Scalar<double>("SELECT SalePrice FROM service"));
        }
    }
}
