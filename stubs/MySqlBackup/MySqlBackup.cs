// Stand-in for MySqlBackup.NET's MySql.Data edition (not served): the same calls on a MySql.Data
// command, handed on to the served MySqlBackup.NET.MySqlConnector over the same server, user,
// password and database.
using System;
using System.IO;
using Connector = MySqlConnector;

namespace MySql.Data.MySqlClient
{
    /// <summary>
    /// Numbered as the MySqlConnector edition's modes.
    /// </summary>
    public enum RowsDataExportMode
    {
        Insert = 1,
        InsertIgnore = 2,
        Replace = 3,
        OnDuplicateKeyUpdate = 4
    }

    /// <summary>
    /// Each setting is the MySqlConnector edition's one of the same name.
    /// </summary>
    public class ExportInformations
    {
        internal readonly Connector.ExportInformations Inner = new Connector.ExportInformations();

        public bool AddCreateDatabase { get => Inner.AddCreateDatabase; set => Inner.AddCreateDatabase = value; }
        public bool ExportFunctions { get => Inner.ExportFunctions; set => Inner.ExportFunctions = value; }
        public bool ExportViews { get => Inner.ExportViews; set => Inner.ExportViews = value; }
        public bool ExportProcedures { get => Inner.ExportProcedures; set => Inner.ExportProcedures = value; }
        public bool ExportTriggers { get => Inner.ExportTriggers; set => Inner.ExportTriggers = value; }
        public bool ExportEvents { get => Inner.ExportEvents; set => Inner.ExportEvents = value; }
        public bool ExportTableStructure { get => Inner.ExportTableStructure; set => Inner.ExportTableStructure = value; }
        public bool WrapWithinTransaction { get => Inner.WrapWithinTransaction; set => Inner.WrapWithinTransaction = value; }
        public System.Collections.Generic.List<string> ExcludeTables { get => Inner.ExcludeTables; set => Inner.ExcludeTables = value; }
        public System.Collections.Generic.List<string> TablesToBeExportedList { get => Inner.TablesToBeExportedList; set => Inner.TablesToBeExportedList = value; }

        public RowsDataExportMode RowsExportMode
        {
            get => (RowsDataExportMode)Inner.RowsExportMode;
            set => Inner.RowsExportMode = (Connector.RowsDataExportMode)value;
        }
    }

    public class MySqlBackup : IDisposable
    {
        private readonly MySqlCommand _command;

        public ExportInformations ExportInfo = new ExportInformations();

        /// <summary>
        /// The command's connection may be set and opened after this; it is read at each export
        /// or import.
        /// </summary>
        public MySqlBackup(MySqlCommand command)
        {
            _command = command;
        }

        public void ExportToFile(string path)
        {
            Run(b => b.ExportToFile(path));
        }

        public void ExportToMemoryStream(MemoryStream stream)
        {
            Run(b => b.ExportToMemoryStream(stream));
        }

        public void ImportFromFile(string path)
        {
            Run(b => b.ImportFromFile(path));
        }

        public void ImportFromMemoryStream(MemoryStream stream)
        {
            Run(b => b.ImportFromMemoryStream(stream));
        }

        public void Dispose()
        {
        }

        private void Run(Action<Connector.MySqlBackup> action)
        {
            var connection = _command.Connection ?? throw new InvalidOperationException("The command has no connection.");
            // Once opened, the connection's ConnectionString no longer shows the password; its
            // settings still hold it.
            var settings = (MySqlConnectionStringBuilder)typeof(MySqlConnection)
                .GetProperty("Settings", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .GetValue(connection);
            var builder = new Connector.MySqlConnectionStringBuilder
            {
                Server = settings.Server,
                Port = settings.Port,
                UserID = settings.UserID,
                Password = settings.Password,
                Database = connection.State == System.Data.ConnectionState.Open ? connection.Database : settings.Database,
                AllowZeroDateTime = settings.AllowZeroDateTime,
                ConvertZeroDateTime = settings.ConvertZeroDateTime
            };
            // The export or import runs on a second connection opened here from the server, port,
            // user, password, database and zero-date settings alone, unlike MySqlBackup.NET, which
            // runs on the command's own open connection; other connection options are not carried
            // over, and session state of the caller's connection, such as temporary tables or an
            // open transaction, is not seen by the backup.
            using (var other = new Connector.MySqlConnection(builder.ConnectionString))
            using (var command = other.CreateCommand())
            using (var backup = new Connector.MySqlBackup(command))
            {
                other.Open();
                backup.ExportInfo = ExportInfo.Inner;
                action(backup);
                if (backup.LastError != null) throw backup.LastError;
            }
        }
    }
}
