/*
 * FrmLogin.FindUser matches a user on username, password and active flag, and these tests check
 * that. They also check how MyTools.HavePrivilege reads the current user's Privileges list.
 * MyInformation.User is shared static state, so the second test puts it back when it finishes.
 */
using MelteVo.Properties;
using MelteVo.Tools;
using Xunit;

namespace MelteVo.Tests
{
    public class LoginTests : DbTest
    {
        public LoginTests(TestDb db) : base(db)
        {
        }

        [Fact]
        public void Only_an_active_user_with_the_right_pair_logs_in()
        {
            // Bob has the admin password but Active is 0, so the last FindUser call below must
            // return null.
            TestDb.Exec("INSERT INTO user (Username, Password, Active, Privileges) VALUES ('bob', '12345', 0, '')");

            // The admin row with password 12345 comes from the seeding query and has UID 1.
            Assert.Equal(1, FrmLogin.FindUser("admin", "12345").UID);
            Assert.Null(FrmLogin.FindUser("admin", "wrong"));
            Assert.Null(FrmLogin.FindUser("admin", ""));
            Assert.Null(FrmLogin.FindUser("bob", "12345"));
        }

        [Fact]
        public void Privileges_come_from_the_users_list_and_user_1_has_all()
        {
            var admin = MyInformation.User;
            try
            {
                // The current user here is admin with UID 1, who has every privilege.
                Assert.True(MyTools.HavePrivilege(MyPrivileges.P7Other.Maintenance));

                TestDb.Exec("INSERT INTO user (UID, Username, Password, Active, Privileges) VALUES (7, 'clerk', 'c', 1, '136')");
                MyInformation.User = FrmLogin.FindUser("clerk", "c");
                Assert.True(MyTools.HavePrivilege(MyPrivileges.P3Voucher.Monthly));
                // A refusal returns false and shows msg_YouDonTHavePrivilege, which Answer
                // captures.
                Assert.Equal(Resources.msg_YouDonTHavePrivilege,
                    TestDb.Answer(() => Assert.False(MyTools.HavePrivilege(MyPrivileges.P7Other.Maintenance))));

                TestDb.Exec("UPDATE user SET Privileges = '1,,3' WHERE UID = 7");
                Assert.NotNull(TestDb.Answer(() => Assert.False(MyTools.HavePrivilege(1))));
            }
            finally
            {
                // Restoring admin keeps later tests that rely on full privileges working.
                MyInformation.User = admin;
            }
        }
    }
}
