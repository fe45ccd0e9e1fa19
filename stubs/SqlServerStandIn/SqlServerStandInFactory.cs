// Stand-in for the shop's SQL Server, which these machines don't have: a DbProviderFactory that
// web.config registers under the invariant name the page's SqlDataSource names. Connections,
// parameters and the work are Mono.Data.Sqlite's; its commands run their text with T-SQL's string
// concatenation (a + beside a string literal) written as SQLite's ||. Only what SqlDataSource calls.
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public sealed class SqlServerStandInFactory : DbProviderFactory
    {
        public static readonly SqlServerStandInFactory Instance = new SqlServerStandInFactory();

        public override DbConnection CreateConnection()
        {
            return new SqliteConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new TSqlCommand();
        }

        public override DbParameter CreateParameter()
        {
            return new SqliteParameter();
        }

        public override DbDataAdapter CreateDataAdapter()
        {
            return new TSqlDataAdapter();
        }
    }

    public sealed class TSqlDataAdapter : DbDataAdapter
    {
    }

    /// <summary>A SqliteCommand whose text is taken as T-SQL.</summary>
    public sealed class TSqlCommand : DbCommand
    {
        // A string literal, with the + that follows it, or a + that a literal follows.
        private static readonly Regex Concatenation = new Regex(@"'(?:[^']|'')*'(?:\s*\+)?|\+(?=\s*')");

        private readonly SqliteCommand command = new SqliteCommand();

        internal static string ToSqlite(string text)
        {
            return text == null ? null : Concatenation.Replace(text, m => m.Value.EndsWith("+") ? m.Value.Substring(0, m.Length - 1) + "||" : m.Value == "+" ? "||" : m.Value);
        }

        public override string CommandText
        {
            get { return command.CommandText; }
            set { command.CommandText = ToSqlite(value); }
        }

        public override int CommandTimeout
        {
            get { return command.CommandTimeout; }
            set { command.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return command.CommandType; }
            set { command.CommandType = value; }
        }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return command.UpdatedRowSource; }
            set { command.UpdatedRowSource = value; }
        }

        public override bool DesignTimeVisible
        {
            get { return command.DesignTimeVisible; }
            set { command.DesignTimeVisible = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return command.Connection; }
            set { command.Connection = (SqliteConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return command.Parameters; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return command.Transaction; }
            set { command.Transaction = (SqliteTransaction)value; }
        }

        public override void Cancel()
        {
            command.Cancel();
        }

        public override void Prepare()
        {
            command.Prepare();
        }

        protected override DbParameter CreateDbParameter()
        {
            return command.CreateParameter();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return command.ExecuteReader(behavior);
        }

        public override int ExecuteNonQuery()
        {
            return command.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return command.ExecuteScalar();
        }
    }
}
