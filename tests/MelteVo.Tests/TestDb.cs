/*
 * A shared xUnit fixture builds the MySQL test database once, and static helpers run parameterised
 * SQL, reach private fields and handlers by reflection, and script answers to message boxes. xUnit
 * creates one TestDb for the "db" collection and passes it to every DbTest subclass, whose
 * constructor then clears data before each test. Parallel runs are turned off because all tests
 * share one database and static state such as MyConnection.DbName and MyInformation.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElveVoLib;
using MelteVo.Data;
using MelteVo.Tools;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MelteVo.Tests
{
    /// <summary>
    /// Builds the test database meltevo_test once, the way the splash does: root password through
    /// mysql.exe (MyTools.UpdateUser), then MyConnection.Query(), then LoadInfo; admin logs in.
    /// </summary>
    public class TestDb
    {
        public const string Name = "meltevo_test";

        public TestDb()
        {
            MyInformation.MyOptions = new MyXml.MyOptions();
            // Set before any ConString call, so every connection below targets the test database.
            MyConnection.DbName = Name;
            var bin = Path.GetFullPath(Path.Combine(Repo, "stubs", "bin"));
            MyTools.UpdateUser("", MyConnection.Password, bin, "*", "root");
            // ConString(false) is used here and for the creation script because the database is
            // being dropped and recreated; dropping first gives each run a fresh schema whatever a
            // previous run left.
            Exec(MyConnection.ConString(false), "DROP DATABASE IF EXISTS `" + Name + "`");
            // ExecuteQuery returning -1 is treated as a failed creation script.
            Assert.NotEqual(-1, MyConnection.ExecuteQuery(MyConnection.ConString(false), MyConnection.Query()));
            // LoadInfo is private static, so it is found by name; if it is renamed, GetMethod
            // returns null and Invoke throws.
            typeof(FrmSplash).GetMethod("LoadInfo", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            // UID 1 becomes the current user; voucher rows later expect Username 'admin', and
            // First throws if the row is missing.
            using (var db = new MyEntity()) MyInformation.User = db.user.First(s => s.UID == 1);
        }

        /// <summary>
        /// Walks up from the test binaries until a folder holds MelteVo.slnx; if none does,
        /// GetDirectoryName eventually returns null and Path.Combine throws. It is recomputed on
        /// each access.
        /// </summary>
        public static string Repo
        {
            get
            {
                var dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "MelteVo.slnx"))) dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }

        public static int Exec(string sql, params object[] values)
        {
            return Exec(MyConnection.ConString(), sql, values);
        }

        private static int Exec(string conString, string sql, params object[] values)
        {
            using (var con = new MySqlConnection(conString))
            using (var cmd = Command(con, sql, values))
                return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// COUNT(*) comes back as a long and ChangeType turns it into int; no row or a NULL result
        /// cannot become a value type and throws.
        /// </summary>
        public static T Scalar<T>(string sql, params object[] values)
        {
            using (var con = new MySqlConnection(MyConnection.ConString()))
            using (var cmd = Command(con, sql, values))
                return (T)Convert.ChangeType(cmd.ExecuteScalar(), typeof(T));
        }

        private static MySqlCommand Command(MySqlConnection con, string sql, object[] values)
        {
            con.Open();
            var cmd = new MySqlCommand(sql, con);
            for (var i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
            return cmd;
        }

        /// <summary>
        /// A customer (TID 411) on service S1 (price 25), started two months ago.
        /// </summary>
        public static void AddCustomer(int aid, string name, DateTime? endDate = null)
        {
            // INSERT IGNORE turns errors such as a duplicate key into warnings, so a second call
            // for S1 does not stop the test.
            Exec("INSERT IGNORE INTO service (Code, Description, CostPrice, SalePrice) VALUES ('S1', 'Internet', 10, 25)");
            // With endDate left null the account has no end date; StartDate two months back puts
            // it in both this month and last.
            Exec("INSERT INTO account (AID, TID, Name, DOB, Notes, Active, StartDate, EndDate, ServiceCode, ServicePrice) " +
                 "VALUES (@p0, 411, @p1, '2000-01-01', '', 1, @p2, @p3, 'S1', 25)",
                aid, name, DateTime.Today.AddMonths(-2), endDate);
        }

        /// <summary>
        /// Only private instance fields declared on the runtime type are found; a wrong name makes
        /// GetField return null and throws.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// The handler is called with a null sender, so it must take (object, EventArgs) and not
        /// rely on the sender.
        /// </summary>
        public static void Click(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Answers the next box with answer and gives the text it showed.
        /// </summary>
        public static string Answer(Action action, DialogResult answer = DialogResult.OK)
        {
            // Cleared first, so a null result means no box was shown.
            ElveVoMessage.LastText = null;
            ElveVoMessage.Answers.Enqueue(answer);
            action();
            // Drops an answer that no box used, so it cannot answer a box in a later call.
            ElveVoMessage.Answers.Clear();
            return ElveVoMessage.LastText;
        }
    }

    /// <summary>
    /// Binds the collection name "db" to TestDb, so the database is built once for every class
    /// marked [Collection("db")].
    /// </summary>
    [CollectionDefinition("db")]
    public class DbCollection : ICollectionFixture<TestDb>
    {
    }

    /// <summary>
    /// Each test starts with no transactions, as MyDb.ResetDb leaves them, and no customers.
    /// </summary>
    [Collection("db")]
    public abstract class DbTest
    {
        /// <summary>
        /// Runs before every test; the db argument only makes xUnit build the fixture first. Tests
        /// start unregistered, without the TID 411 accounts AddCustomer adds and without users
        /// other than UID 1, the one logged in.
        /// </summary>
        protected DbTest(TestDb db)
        {
            MyInformation.IsRegistered = false;
            MyDb.ResetDb(false);
            TestDb.Exec("DELETE FROM account WHERE TID = 411");
            TestDb.Exec("DELETE FROM user WHERE UID > 1");
        }
    }
}
