/*
 * Opens logs from data sources that are registered in AppSettings: tables on the local PostgreSQL
 * and MariaDB servers, and an ETW source. Checks entries, status text, reload, tail, load errors
 * and the tail-state calls a reader receives. OpenSource registers a source setting, opens it by
 * name through the window and waits for the load to finish. Execute and InsertLate write rows
 * straight into the table, so reload and tail have something new to read. Dispose resets the
 * server settings and deletes the inserted rows, so reruns see only the four seeded rows.
 */
using System;
using System.Data.Common;
using System.Linq;
using MySqlConnector;
using Npgsql;
using Veltevik.Database;
using Veltevik.FileSystem;
using Veltevik.FileSystem.Browser.Settings;
using Veltevik.FileSystem.Remote;
using Veltevik.FileSystem.Remote.Settings;
using Veltevik.LogViewer.Common;
using Veltevik.LogViewer.Log;
using Veltevik.LogViewer.Settings;
using Xunit;

namespace Veltevik.Tests
{
    /// <summary>
    /// Logs read from the data sources of the settings: the app_log tables that
    /// tools/start-servers.sh fills in the local PostgreSQL and MariaDB, and an ETW source.
    /// </summary>
    [Collection("Main window")]
    public class DataSourceTests : MainWindowTests, IDisposable
    {
        /// <summary>
        /// Connection strings for the two local servers. The failure test changes one of them to
        /// use a wrong password.
        /// </summary>
        private const string Postgres = "Host=127.0.0.1;Port=5432;Username=vlvlogs;Password=vlvlogs-pass;Database=vlvlogs";
        private const string MariaDb = "Server=127.0.0.1;Port=3306;User ID=vlvlogs;Password=vlvlogs-pass;Database=vlvlogs";

        /// <summary>
        /// Declared with new, so it hides the base Dispose and calls it explicitly after its own
        /// cleanup. Deleting by logger removes only the rows InsertLate added.
        /// </summary>
        public new void Dispose()
        {
            AppSettings.Current.RemoteServers = new RemoteServerSettingsData();
            Execute(new NpgsqlConnection(Postgres), "DELETE FROM app_log WHERE logger = @p0", "App.Late");
            base.Dispose();
        }

        /// <summary>
        /// Runs the SQL with the values as its parameters @p0, @p1, ...
        /// </summary>
        private static void Execute(DbConnection connection, string sql, params object[] values)
        {
            // The using takes ownership of the connection passed in, so each call disposes the
            // connection it was given.
            using (connection)
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sql;
                foreach (var value in values)
                {
                    var parameter = command.CreateParameter();
                    // The name is taken from the count before Add, so the values become @p0, @p1
                    // and so on, in argument order.
                    parameter.ParameterName = "@p" + command.Parameters.Count;
                    parameter.Value = value;
                    command.Parameters.Add(parameter);
                }
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        private static void InsertLate(string time) =>
            Execute(new NpgsqlConnection(Postgres), "INSERT INTO app_log VALUES (@p0, 'ERROR', '9', @p1, 'Late')", DateTime.Parse(time), "App.Late");

        private LogFile OpenSource(DatabaseProvider provider, string connection, string table = "app_log", ServerType kind = ServerType.Database)
        {
            // The name joins provider and table, for example "PostgreSql app_log". OpenFrom looks
            // the source up by this name, and the property window shows it.
            var source = new RemoteServerSetting { Name = provider + " " + table, ServerType = kind, Provider = provider, ConnectionString = connection, Table = table };
            // Each pair is a table column followed by the entry field it fills. Only the logged
            // column is read as a timestamp.
            foreach (var column in new[] { "logged Date", "level Level", "thread Thread", "logger Logger", "message Message" })
                source.Columns.Add(new LogTableColumn { Name = column.Split(' ')[0], Field = column.Split(' ')[1], Type = column.StartsWith("logged") ? SourceDataType.Timestamp : SourceDataType.String });
            AppSettings.Current.RemoteServers.DatasourceInstances.Add(source);
            OpenFrom(source.Name);
            // A newly opened source is the last node in the tree.
            var logFile = viewer.Controller.TreeNodes.Children.Last();
            WaitFor(() => !logFile.Loading);
            return logFile;
        }

        [Fact]
        public void APostgreSqlTableOpensInTimeOrderAndReloadAndTailReadNewRows()
        {
            var logFile = OpenSource(DatabaseProvider.PostgreSql, Postgres);
            Assert.True(logFile.IsDatabase());
            // The rows come out in time order. The third row carries the ERROR level, as the next
            // lines check.
            Assert.Equal(new[] { "Started", "Queue is 80% full", "Job 7 failed", "Stopped" }, logFile.Items.Select(i => i.Entry.Message));
            Assert.Equal(new DateTime(2026, 12, 1, 10, 0, 2), logFile.Items[2].Entry.Date);
            Assert.Equal("ERROR", logFile.Items[2].Entry.Priority);
            // The status bar counts the four records and the one error.
            Assert.StartsWith("Records: 4", StatusText);
            Assert.Contains("Error: 1", StatusText);
            using (var window = new global::LogViewer.Dialogs.PropertyWindow())
            {
                window.ShowLogFile(logFile);
                Assert.Equal("PostgreSql app_log", All(window).OfType<global::LogViewer.Dialogs.DatabasePropertiesControl>().Single().LogFileName);
            }

            // The inserted row is later than the four seeded rows, so after reload it is the fifth
            // entry.
            InsertLate("2026-12-01 10:00:04");
            Click("btnReload");
            WaitFor(() => !logFile.Loading && logFile.Items.Count == 5);
            Assert.Equal("App.Late", logFile.Items[4].Entry.Logger);

            // Tail is switched on before the insert, so the new row arrives without a reload. The
            // second click switches tail off, so nothing keeps polling after the test.
            Click("btnTailChanges");
            InsertLate("2026-12-01 10:00:05");
            WaitFor(() => logFile.Items.Count == 6);
            Assert.Equal(6, logFile.Items.Count);
            Click("btnTailChanges");
        }

        [Fact]
        public void AMariaDbTableOpensAsALog()
        {
            var logFile = OpenSource(DatabaseProvider.MySql, MariaDb);
            Assert.Equal(4, logFile.Items.Count);
            Assert.Equal("App.Worker", logFile.Items[1].Entry.Logger);
            Assert.Equal("4", logFile.Items[1].Entry.Thread);
        }

        [Fact]
        public void AWrongConnectionAMissingTableAndAProviderWithoutDriverGiveAMessage()
        {
            // Three sources that each fail to load: a wrong password, a table name that does not
            // exist, and a provider with no driver. The message arrives after the load, so each
            // case waits for it.
            foreach (var (provider, connection, table, expected) in new[]
            {
                (DatabaseProvider.PostgreSql, Postgres.Replace("vlvlogs-pass", "wrong"), "app_log", "password authentication failed"),
                (DatabaseProvider.MySql, MariaDb, "app_logs", "doesn't exist"),
                (DatabaseProvider.Oracle, "Data Source=logs", "app_log", "No driver for Oracle"),
            })
            {
                string message = null;
                // Registered before opening, because the error box appears during loading.
                AnswerMessage(text => message = text);
                var logFile = OpenSource(provider, connection, table);
                WaitFor(() => message != null);
                Assert.Contains(expected, message);
                // A failed load also records the error on the log itself.
                Assert.NotNull(logFile.LoadError);
            }
        }

        /// <summary>
        /// A reader of one entry that keeps the tail states it is given.
        /// </summary>
        private sealed class TailReader : ILogReader, ITailChangedNotification
        {
            /// <summary>
            /// Records every tail-state call in order, so the test can check both the sequence and
            /// the count.
            /// </summary>
            public readonly System.Collections.Generic.List<bool> States = new System.Collections.Generic.List<bool>();
            public void SetTailInitialValue(bool enabled) => States.Add(enabled);
            public void SetTailChanged(bool enabled) => States.Add(enabled);
            public bool AllowProgressTracking => false;
            public long ProgressPosition => 0;
            public int LineNumber => 0;
            public bool AllowTail => true;
            public bool AcceptsConfiguration() => false;
            public string Arguments => null;
            public void Initialize(string arguments) { }
            public System.Collections.Generic.List<string> GetWarnings() => null;
            public bool HasNextBatch(long fileSize) => false;
            public bool AtEndOfFile(long fileSize) => true;
            public System.Collections.Generic.List<LogEntry> NextBatch() => null;
            /// <summary>
            /// Returns one entry, so the load finishes without further batches.
            /// </summary>
            public System.Collections.Generic.List<LogEntry> InitializeRead(ILogMem memoryManager, System.IO.FileInfo file, long start, long stop) =>
                new System.Collections.Generic.List<LogEntry> { new LogEntry { Message = "One" } };
            public void Dispose() { }
        }

        [Fact]
        public void AReaderThatWantsTheTailStateGetsItBeforeItsFirstReadAndOnEachChange()
        {
            var reader = new TailReader();
            // Opened directly through the controller with a reader factory, bypassing the source
            // settings.
            var logFile = viewer.Controller.OpenDataSource("events", () => reader);
            viewer.Controller.Select(logFile);
            WaitFor(() => !logFile.Loading);
            Click("btnTailChanges");
            Click("btnTailChanges");
            // false comes from SetTailInitialValue before the first read. true and false come from
            // the two clicks.
            Assert.Equal(new[] { false, true, false }, reader.States);
        }

        [Fact]
        public void AnEtwSourceHandsItsSettingsToTheAddOnsReaderWhoseLoadErrorIsShown()
        {
            string message = null;
            AnswerMessage(text => message = text);
            // An ETW source with provider Unknown. Its connection string carries the provider
            // settings as JSON, and its table is empty.
            var logFile = OpenSource(DatabaseProvider.Unknown, "{\"UserModeProviders\":[\"Microsoft-Windows-Kernel-Process\"]}", "", ServerType.Etw);
            WaitFor(() => message != null);
            // The load error names the provider first, and the message box shows that same text.
            Assert.StartsWith("Unknown :", logFile.LoadError.Message);
            Assert.Contains(logFile.LoadError.Message, message);
        }
    }
}
