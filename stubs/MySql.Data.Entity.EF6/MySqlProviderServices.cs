// Stand-in for MySql.Data.Entity.EF6: Entity Framework 6's provider services for MySql.Data. There is no SQL
// generator: a query reads each table it scans with a plain SELECT and is evaluated in memory (TreeEvaluator);
// inserts, updates and deletes become parameterized SQL (TreeCommand).
using System;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;

namespace MySql.Data.MySqlClient
{
    public sealed class MySqlProviderServices : DbProviderServices
    {
        public static readonly MySqlProviderServices Instance = new MySqlProviderServices();

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            return new TreeCommandDefinition(commandTree);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "5.7";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new MySqlProviderManifest();
        }

        /// <summary>
        /// Looks the database up in INFORMATION_SCHEMA on a connection without a default database, so a
        /// missing database answers false instead of failing to connect.
        /// </summary>
        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            var builder = new MySqlConnectionStringBuilder(connection.ConnectionString);
            var name = string.IsNullOrEmpty(connection.Database) ? builder.Database : connection.Database;
            builder.Database = "";
            var own = connection.State == ConnectionState.Open ? null : new MySqlConnection(builder.ConnectionString);
            try
            {
                var con = own ?? connection;
                if (own != null)
                    own.Open();
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.SCHEMATA WHERE SCHEMA_NAME = @name";
                    if (commandTimeout.HasValue)
                        cmd.CommandTimeout = commandTimeout.Value;
                    var p = cmd.CreateParameter();
                    p.ParameterName = "@name";
                    p.Value = name;
                    cmd.Parameters.Add(p);
                    return Convert.ToInt64(cmd.ExecuteScalar()) > 0;
                }
            }
            finally
            {
                own?.Dispose();
            }
        }
    }

    internal sealed class TreeCommandDefinition : DbCommandDefinition
    {
        private readonly DbCommandTree tree;

        public TreeCommandDefinition(DbCommandTree tree)
        {
            this.tree = tree;
        }

        public override DbCommand CreateCommand()
        {
            return new TreeCommand(tree);
        }
    }
}
