/*
 * Applies schema patches to the MySQL database and provides the query helpers they use. RunPatches
 * runs each patch in turn. A patch checks INFORMATION_SCHEMA through TableColumnExists, collects
 * ALTER statements only for what is missing and sends the whole batch through RunQuery. RunQuery
 * runs it in a transaction and reports failure as false after showing the error; MyDb.ResetDb uses
 * it too. Because a patch skips columns that already exist, running the patches again leaves an
 * already patched database unchanged.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using ElveVoLib;
using MelteVo.Data;
using MelteVo.General;
using MelteVo.Properties;
using MySql.Data.MySqlClient;

namespace MelteVo.Tools
{
    public static class MyPatches
    {
        public static void RunPatches()
        {
            Patch1_0_1();
        }

        /// <summary>
        /// The string may hold several statements and is sent as one command. Returns true only
        /// after commit; on any exception it rolls back, shows the error and returns false.
        /// </summary>
        public static bool RunQuery(string query)
        {
            using (var db = new MyEntity())
            {
                using (var dbTransaction = db.Database.BeginTransaction())
                {
                    try
                    {
                        db.Database.ExecuteSqlCommand(TransactionalBehavior.EnsureTransaction, query);
                        dbTransaction.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        dbTransaction.Rollback();
                        MyInformation.Msg.ShowErrorMessageWithLog(ex);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The database name is joined into the USE statement, while the table name goes in as a
        /// parameter. SHOW TABLES LIKE treats the name as a pattern, so _ and % in it act as
        /// wildcards. Returns false both when no table matches and when the query throws.
        /// </summary>
        public static bool TableExists(string tableName)
        {
            try
            {
                using (var db = new MyEntity())
                {
                    var query = "USE `" + MyConnection.GetDatabase() + "`; SHOW TABLES LIKE @tableName;";
                    var result = db.Database.SqlQuery<string>(query, new MySqlParameter("@tableName", tableName))
                        .ToArray();
                    return result.Length != 0;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(@"Table ERROR\n" + e);
                return false;
            }
        }

        /// <summary>
        /// Each matching INFORMATION_SCHEMA row yields one NULL value, so the array length is the
        /// match count and any match means the column exists. An exception also gives false.
        /// </summary>
        private static bool TableColumnExists(string tableName, string columnName)
        {
            try
            {
                using (var db = new MyEntity())
                {
                    var query = @"SELECT NULL FROM INFORMATION_SCHEMA.COLUMNS
                            WHERE TABLE_SCHEMA = @schema
                            AND TABLE_NAME = @tableName
                            AND COLUMN_NAME = @columnName";

                    var result = db.Database.SqlQuery<string>(query,
                        new MySqlParameter("@schema", MyConnection.GetDatabase()),
                        new MySqlParameter("@tableName", tableName),
                        new MySqlParameter("@columnName", columnName)).ToArray();
                    return result.Length != 0;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(@"Column ERROR\n" + e);
                return false;
            }
        }


        #region New patch required to be add before new build and before products release

        /// <summary>
        /// On account only IP is tested, so RegionId is added only together with IP and is taken as
        /// present whenever IP exists. Both ALTERs are collected in one string so a single RunQuery
        /// call applies them; an empty string means nothing is missing and nothing runs.
        /// </summary>
        private static void Patch1_0_1()
        {
            try
            {
                var query = "";

                //Table : [account] add [IP] [RegionId]
                if (!TableColumnExists("account", "IP"))
                {
                    query +=
                        $@"
ALTER TABLE `{MyConnection.GetDatabase()}`.`account`
ADD COLUMN `IP` varchar(255) NOT NULL DEFAULT '' AFTER `ServicePrice`,
ADD COLUMN `RegionId` int(0) NOT NULL DEFAULT 0 AFTER `IP`;
                                                ";
                }

                //Table : [other] add [IP]
                if (!TableColumnExists("other", "IP"))
                {
                    query +=
                        $@"
ALTER TABLE `{MyConnection.GetDatabase()}`.`other`
ADD COLUMN `IP` varchar(255) NOT NULL DEFAULT '' AFTER `Notes`;
                                                ";
                }

                if (!string.IsNullOrEmpty(query)) RunQuery(query);
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        #endregion
    }
}
