// Example: calls ClassLibrary and DBHelper as a caller of the libraries would.
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ClassLibrary;
using DBHelper.sysdataDataSetTableAdapters;
using Mono.Data.Sqlite;

static class Program
{
    [STAThread]
    static void Main()
    {
        // Round-trips a string through DESEncrypt with its default key; the text printed after the
        // arrow should equal the input.
        string cipher = DESEncrypt.Encrypt("轮胎 4 条");
        Console.WriteLine("DES: " + cipher + " -> " + DESEncrypt.Decrypt(cipher));

        DataSet ds = new DataSet("shop");
        DataTable goods = ds.Tables.Add("goods");
        goods.Columns.Add("spmc", typeof(string));
        goods.Columns.Add("sj", typeof(decimal));
        goods.Rows.Add("机油", 88.5m);
        // The DBNull cell shows that a missing value survives packing and unpacking.
        goods.Rows.Add("雨刷", DBNull.Value);
        byte[] packed = ZipClass.GetDataZiped(ds);
        DataTable unpacked = UnZipClass.getDataSetFromByte(packed).Tables["goods"];
        Console.WriteLine("DataSet packed to {0} bytes, unpacked {1} rows: {2} {3}", packed.Length, unpacked.Rows.Count, unpacked.Rows[0][0], unpacked.Rows[0][1]);

        // The last call passes text that is not a number; the tests show such input gives 0.
        Console.WriteLine("Amounts: {0} {1} {2} {3}", SCMathFormat.getCnMoneyAmount("¥12.5"), SCMathFormat.getPercentAmount("15%"),
            SCMathFormat.getDecimalAmount("3.75"), SCMathFormat.getIntValue("abc"));

        // The tests check that HardWareInfoId equals the CPU, MAC, board and disk ids joined
        // together with spaces and colons removed.
        HardWareInfo hw = HardWareInfo.Instance();
        Console.WriteLine("Hardware id: " + hw.HardWareInfoId);
        Console.WriteLine("CPU {0}, MAC {1}, board {2}, disk {3}", hw._CpuID, hw._MacAddress, hw._MainBoardId, hw.DiskID);
        Console.WriteLine("IP {0}, user {1}, system {2}, memory {3}, computer {4}", hw.IpAddress, hw.LoginUserName, hw.SystemType, hw.TotalPhysicalMemory, hw.ComputerName);

        // Points at the sysdata.db file in the executable's folder.
        string database = "Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sysdata.db");
        using (SqliteConnection connection = new SqliteConnection(database))
        {
            connection.Open();
            // Removing the two example ids first means every run starts without them, instead of
            // adding copies or failing on the id.
            SqliteCommand delete = new SqliteCommand("DELETE FROM [goodsinfo] WHERE [id] IN (@first, @second)", connection);
            delete.Parameters.AddWithValue("@first", "EX-001");
            delete.Parameters.AddWithValue("@second", "EX-002");
            delete.ExecuteNonQuery();
        }
        goodsinfoTableAdapter adapter = new goodsinfoTableAdapter();
        // The arguments follow the 36 goodsinfo columns in order, starting with id.
        int inserted = adapter.Insert("EX-001", 1, "机油", "JY", "桶", "5W-30", null, 60m, 88.5m, 5, false, "壳牌", null, 20, null, null, 60m, null, null, null, false, false, null, false, null, null, null, null, null, null, null, null, null, null, false, null)
            + adapter.Insert("EX-002", 1, "雨刷", "YS", "对", null, null, 30m, 45m, 2, false, null, null, 8, null, null, 30m, null, null, null, false, false, null, false, null, null, null, null, null, null, null, null, null, null, false, null);
        // The first 36 arguments are the new values and the next 36 are the values the row must
        // still hold. They equal what the first Insert wrote, so the row matches: sj goes from
        // 88.5 to 92, kc from 20 to 18, and tjsp becomes true.
        int updated = adapter.Update("EX-001", 1, "机油", "JY", "桶", "5W-30", null, 60m, 92m, 5, true, "壳牌", null, 18, null, null, 60m, null, null, null, false, false, null, false, null, null, null, null, null, null, null, null, null, null, false, null,
            "EX-001", 1, "机油", "JY", "桶", "5W-30", null, 60m, 88.5m, 5, false, "壳牌", null, 20, null, null, 60m, null, null, null, false, false, null, false, null, null, null, null, null, null, null, null, null, null, false, null);
        Console.WriteLine("goodsinfo: {0} rows inserted, {1} updated", inserted, updated);
        // Reads back the rows whose ids start with EX- to show the stored values after the update.
        using (SqliteConnection connection = new SqliteConnection(database))
        {
            SqliteDataAdapter read = new SqliteDataAdapter("SELECT [id], [spmc], [sj], [kc], [tjsp] FROM [goodsinfo] WHERE [id] LIKE @prefix ORDER BY [id]", connection);
            read.SelectCommand.Parameters.AddWithValue("@prefix", "EX-%");
            DataTable rows = new DataTable();
            read.Fill(rows);
            foreach (DataRow row in rows.Rows)
            {
                Console.WriteLine("  {0} {1} sj={2} kc={3} tjsp={4}", row["id"], row["spmc"], row["sj"], row["kc"], row["tjsp"]);
            }
        }

        // Shows the in-memory goods table in a grid, and the button exports it through
        // GridViewToExcel. The tests show the export asks for a file name in a dialog and reports
        // success in a message. Application.Run blocks until the form is closed.
        Form form = new Form { Text = "GridViewToExcel", Width = 420, Height = 240 };
        DataGridView grid = new DataGridView { Dock = DockStyle.Fill, DataSource = goods };
        Button export = new Button { Text = "导出Excel", Dock = DockStyle.Bottom };
        export.Click += delegate { GridViewToExcel.OutputGVData(grid, false); };
        form.Controls.Add(grid);
        form.Controls.Add(export);
        Application.Run(form);
    }
}
