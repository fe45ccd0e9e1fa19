/*
 * Builds the INSERT and UPDATE commands for the goodsinfo table of the sysdata SQLite database
 * from two parallel static arrays of column names and parameter types. The adapter and connection
 * are created lazily: the first read of Adapter runs InitAdapter, which reads Connection and so
 * creates it from the application's connection string setting. InitAdapter adds one parameter per
 * column, in array order, to both commands. It then adds the UPDATE's key and original-value
 * parameters, so anything that fills the parameters by index must follow exactly this order.
 */
namespace DBHelper.sysdataDataSetTableAdapters {
    
    
    /// <summary>
    ///The adapter, connection and commands that Insert and Update run on (the sysdata database in SQLite).
    ///</summary>
    public partial class goodsinfoTableAdapter {
        
        // The goodsinfo columns in the order Insert and Update fill their parameters.
        private static readonly string[] columnNames = new string[] {
                "id", "lbid", "spmc", "jm", "dw", "ggxh", "ys", "jj", "sj", "zdkc", "tjsp", "sccs", "bz", "kc", "scjj", "bzq", "cbj", "cgpl",
                "xspl", "zhghs", "jy", "tssp", "jf", "zp", "sxjf", "zpck", "zk", "hytj", "tj", "jzrq", "tm", "kcsp", "tclb", "tc", "dxdz", "dzdasy"};
        
        /// <summary>
        /// There is one DbType per name in columnNames, matched by index, and both arrays hold 36
        /// entries. Both must keep the same length and order, or InitAdapter indexes past the end
        /// or binds a value with the wrong type.
        /// </summary>
        private static readonly global::System.Data.DbType[] columnTypes = new global::System.Data.DbType[] {
                global::System.Data.DbType.String, global::System.Data.DbType.Int32, global::System.Data.DbType.String, global::System.Data.DbType.String,
                global::System.Data.DbType.String, global::System.Data.DbType.String, global::System.Data.DbType.String, global::System.Data.DbType.Decimal,
                global::System.Data.DbType.Decimal, global::System.Data.DbType.Int32, global::System.Data.DbType.Boolean, global::System.Data.DbType.String,
                global::System.Data.DbType.String, global::System.Data.DbType.Int32, global::System.Data.DbType.Decimal, global::System.Data.DbType.String,
                global::System.Data.DbType.Decimal, global::System.Data.DbType.Int32, global::System.Data.DbType.Int32, global::System.Data.DbType.Int32,
                global::System.Data.DbType.Boolean, global::System.Data.DbType.Boolean, global::System.Data.DbType.Decimal, global::System.Data.DbType.Boolean,
                global::System.Data.DbType.Decimal, global::System.Data.DbType.Int32, global::System.Data.DbType.Decimal, global::System.Data.DbType.Decimal,
                global::System.Data.DbType.Decimal, global::System.Data.DbType.String, global::System.Data.DbType.String, global::System.Data.DbType.Int32,
                global::System.Data.DbType.Int32, global::System.Data.DbType.Decimal, global::System.Data.DbType.Boolean, global::System.Data.DbType.Int32};
        
        private global::Mono.Data.Sqlite.SqliteDataAdapter _adapter;
        
        private global::Mono.Data.Sqlite.SqliteConnection _connection;
        
        protected internal global::Mono.Data.Sqlite.SqliteDataAdapter Adapter {
            get {
                // The adapter is built on first use; later reads reuse the same adapter and
                // commands.
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        internal global::Mono.Data.Sqlite.SqliteConnection Connection {
            get {
                // The connection is created here but not opened.
                if ((this._connection == null)) {
                    this._connection = new global::Mono.Data.Sqlite.SqliteConnection(global::DBHelper.Properties.Settings.Default.sysdataConnectionString);
                }
                return this._connection;
            }
        }
        
        private void InitAdapter() {
            this._adapter = new global::Mono.Data.Sqlite.SqliteDataAdapter();
            // Both commands share the one lazily created connection.
            this._adapter.InsertCommand = new global::Mono.Data.Sqlite.SqliteCommand(this.Connection);
            this._adapter.UpdateCommand = new global::Mono.Data.Sqlite.SqliteCommand(this.Connection);
            string columns = "";
            string values = "";
            string sets = "";
            // The WHERE clause always starts with the key match; the second loop appends a
            // null-aware match for every other column.
            string conditions = "([id] = @Original_id)";
            for (int i = 0; (i < columnNames.Length); i = (i + 1)) {
                string name = columnNames[i];
                // The three lists grow together. For example, after i = 1, columns is "[id],
                // [lbid]", values is "@id, @lbid" and sets is "[id] = @id, [lbid] = @lbid".
                columns = (columns + ((i > 0) ? ", " : "") + "[" + name + "]");
                values = (values + ((i > 0) ? ", " : "") + "@" + name);
                sets = (sets + ((i > 0) ? ", " : "") + "[" + name + "] = @" + name);
                this._adapter.InsertCommand.Parameters.Add(new global::Mono.Data.Sqlite.SqliteParameter("@" + name, columnTypes[i]));
                this._adapter.UpdateCommand.Parameters.Add(new global::Mono.Data.Sqlite.SqliteParameter("@" + name, columnTypes[i]));
            }
            // @Original_id follows all 36 new-value parameters, so it is parameter index 36 on the
            // UPDATE.
            this._adapter.UpdateCommand.Parameters.Add(new global::Mono.Data.Sqlite.SqliteParameter("@Original_id", global::System.Data.DbType.String));
            // The loop starts at 1 because id is already matched by @Original_id. In SQL, "[x] =
            // NULL" is never true, so a row matches a column only when the stored value equals
            // @Original_x, or when @IsNull_x is 1 and the column is NULL. For lbid this gives
            // "(@IsNull_lbid = 1 AND [lbid] IS NULL) OR ([lbid] = @Original_lbid)". The parameters
            // are added in pairs, IsNull then Original, in column order.
            for (int i = 1; (i < columnNames.Length); i = (i + 1)) {
                string name = columnNames[i];
                conditions = (conditions + " AND ((@IsNull_" + name + " = 1 AND [" + name + "] IS NULL) OR ([" + name + "] = @Original_" + name + "))");
                this._adapter.UpdateCommand.Parameters.Add(new global::Mono.Data.Sqlite.SqliteParameter("@IsNull_" + name, global::System.Data.DbType.Int32));
                this._adapter.UpdateCommand.Parameters.Add(new global::Mono.Data.Sqlite.SqliteParameter("@Original_" + name, columnTypes[i]));
            }
            this._adapter.InsertCommand.CommandText = ("INSERT INTO [goodsinfo] (" + columns + ") VALUES (" + values + ")");
            // The finished UPDATE has 36 + 1 + 2×35 = 107 parameters. If no row still holds every
            // original value, it changes nothing.
            this._adapter.UpdateCommand.CommandText = ("UPDATE [goodsinfo] SET " + sets + " WHERE (" + conditions + ")");
        }
    }
}
