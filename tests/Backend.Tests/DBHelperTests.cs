/*
 * Exercises the goodsinfo table adapter against sysdata.db in the test binary's folder: rows are
 * written through the adapter and read back with raw SQL. The constructor deletes every row whose
 * id starts with "T-", so each test starts with none of its own rows. Insert and Update pass fixed
 * values for the long positional parameter list and vary only id, spmc, sj and tjsp. The update
 * test expects the adapter to match each original value, so one stale original makes the update
 * affect no row.
 */
using System;
using System.Data;
using System.IO;
using DBHelper.sysdataDataSetTableAdapters;
using Mono.Data.Sqlite;
using Xunit;

namespace Backend.Tests
{
    public class DBHelperTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own adapter and a
        /// fresh cleanup from the constructor.
        /// </summary>
        private readonly goodsinfoTableAdapter adapter = new goodsinfoTableAdapter();

        public DBHelperTests()
        {
            // Only ids with the T- prefix are removed, so other rows in the shared database file
            // stay untouched.
            Query("DELETE FROM [goodsinfo] WHERE [id] LIKE 'T-%'");
        }

        private static DataTable Query(string sql)
        {
            // A new connection is opened for each call. Fill opens and closes it, so a DELETE
            // works here too and just returns an empty table.
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sysdata.db")))
            {
                DataTable table = new DataTable();
                new SqliteDataAdapter(sql, connection).Fill(table);
                return table;
            }
        }

        private int Insert(string id, string spmc, decimal? sj, bool tjsp)
        {
            // Arguments follow the adapter's column order. The 0.9m, 20, true and date string come
            // back as zk, kc, jy and jzrq in InsertWritesAGoodsRow. The result is the count of
            // rows affected.
            return adapter.Insert(id, 3, spmc, "JY", "桶", null, null, 60m, sj, 5, tjsp, null, null, 20, null, null, null, null, null, null, true, false, null, false, null, null, 0.9m, null, null, "2026-12-31", null, null, null, null, false, 1);
        }

        private int Update(string id, string spmc, decimal? sj, bool tjsp, string originalSpmc, decimal? originalSj, bool originalTjsp)
        {
            // The second half repeats the first as originals, except spmc, sj and tjsp. A mismatch
            // in any of those three makes the update match no row.
            return adapter.Update(id, 3, spmc, "JY", "桶", null, null, 60m, sj, 5, tjsp, null, null, 20, null, null, null, null, null, null, true, false, null, false, null, null, 0.9m, null, null, "2026-12-31", null, null, null, null, false, 1,
                id, 3, originalSpmc, "JY", "桶", null, null, 60m, originalSj, 5, originalTjsp, null, null, 20, null, null, null, null, null, null, true, false, null, false, null, null, 0.9m, null, null, "2026-12-31", null, null, null, null, false, 1);
        }

        [Fact]
        public void InsertWritesAGoodsRow()
        {
            Assert.Equal(1, Insert("T-1", "机油", 88.5m, false));

            DataRow row = Query("SELECT * FROM [goodsinfo] WHERE [id] = 'T-1'").Rows[0];
            Assert.Equal("机油", row["spmc"]);
            Assert.Equal(88.5m, Convert.ToDecimal(row["sj"]));
            Assert.Equal(0.9m, Convert.ToDecimal(row["zk"]));
            Assert.Equal(20, Convert.ToInt32(row["kc"]));
            Assert.True(Convert.ToBoolean(row["jy"]));
            Assert.Equal("2026-12-31", row["jzrq"]);
            // Arguments passed as null are stored as NULL and read back as DBNull.Value.
            Assert.Equal(DBNull.Value, row["ggxh"]);
            Assert.Equal(DBNull.Value, row["jf"]);
        }

        [Fact]
        public void UpdateChangesTheRowOnlyWhileItsOriginalsStillMatch()
        {
            // sj is stored as NULL here, so the next update succeeds only if a null original sj
            // matches a NULL column.
            Insert("T-2", "雨刷", null, false);

            Assert.Equal(1, Update("T-2", "雨刷器", 45m, true, "雨刷", null, false));
            DataRow row = Query("SELECT * FROM [goodsinfo] WHERE [id] = 'T-2'").Rows[0];
            Assert.Equal("雨刷器", row["spmc"]);
            Assert.Equal(45m, Convert.ToDecimal(row["sj"]));
            Assert.True(Convert.ToBoolean(row["tjsp"]));

            // Each call has exactly one original that differs from the stored row: a stale spmc,
            // sj 44 instead of 45, then tjsp false instead of true. All three affect 0 rows, and
            // spmc keeps its earlier value.
            Assert.Equal(0, Update("T-2", "雨刷片", 50m, false, "雨刷", null, false));
            Assert.Equal(0, Update("T-2", "雨刷片", 50m, false, "雨刷器", 44m, true));
            Assert.Equal(0, Update("T-2", "雨刷片", 50m, false, "雨刷器", 45m, false));
            Assert.Equal("雨刷器", Query("SELECT [spmc] FROM [goodsinfo] WHERE [id] = 'T-2'").Rows[0]["spmc"]);
        }

        [Fact]
        public void InsertAndUpdateRefuseANullId()
        {
            // ParamName shows the null check is made on the id argument itself.
            Assert.Equal("id", Assert.Throws<ArgumentNullException>(() => Insert(null, "机油", 1m, false)).ParamName);
            Assert.Throws<ArgumentNullException>(() => Update(null, "机油", 1m, false, "机油", 1m, false));
        }
    }
}
