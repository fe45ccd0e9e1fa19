/*
 * xUnit tests for the ClassLibrary helpers, each checking one helper by a round trip or by fixed
 * inputs and expected outputs. They cover DES text encryption, GZip compression, DataSet packing,
 * amount parsing, DBNull defaults, grid export to a file and hardware identification. The export
 * test opens a real form, so it needs a display. The hardware test reads /proc/meminfo directly,
 * so it expects a Linux machine.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using ClassLibrary;
using Xunit;

namespace Backend.Tests
{
    public class ClassLibraryTests
    {
        [Fact]
        public void DESEncryptRoundTripsHexTextWithDefaultAndGivenKey()
        {
            string cipher = DESEncrypt.Encrypt("轮胎 4 条");
            // The cipher must be upper-case hex with two digits per byte and at least one byte.
            Assert.Matches("^([0-9A-F]{2})+$", cipher);
            Assert.Equal("轮胎 4 条", DESEncrypt.Decrypt(cipher));

            string keyed = DESEncrypt.Encrypt("轮胎 4 条", "shop-key");
            // A different key must give a different cipher for the same text.
            Assert.NotEqual(cipher, keyed);
            Assert.Equal("轮胎 4 条", DESEncrypt.Decrypt(keyed, "shop-key"));
        }

        [Fact]
        public void CompressAndDecompressRoundTripGzipBytes()
        {
            byte[] data = Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat("机油滤清器;", 500)));
            byte[] packed = ZipClass.Compress(data);
            // 0x1f 0x8b are the GZip magic bytes, so Compress must write GZip format.
            Assert.Equal(new byte[] { 0x1f, 0x8b }, packed.Take(2).ToArray());
            // The 500 repeats compress well, so the packed form must be shorter than the input.
            Assert.True(packed.Length < data.Length);
            Assert.Equal(data, UnZipClass.Decompress(packed));
            // Bytes that are not GZip must give null rather than an exception.
            Assert.Null(UnZipClass.Decompress(new byte[] { 1, 2, 3 }));
        }

        [Fact]
        public void DataSetPacksAndUnpacksWithItsTablesAndDBNull()
        {
            DataSet ds = new DataSet("shop");
            DataTable goods = ds.Tables.Add("goods");
            goods.Columns.Add("spid", typeof(string));
            goods.Columns.Add("sj", typeof(decimal));
            goods.Rows.Add("G1", 88.5m);
            goods.Rows.Add("G2", DBNull.Value);
            DataTable stock = ds.Tables.Add("stock");
            stock.Columns.Add("kc", typeof(int));
            stock.Rows.Add(7);

            // Round-trips through the compressed form. The checks below cover the DataSet name,
            // table order, a column type, values, DBNull and an int column.
            DataSet back = UnZipClass.getDataSetFromByte(ZipClass.GetDataZiped(ds));

            Assert.Equal("shop", back.DataSetName);
            Assert.Equal(new[] { "goods", "stock" }, back.Tables.Cast<DataTable>().Select(t => t.TableName));
            Assert.Equal(typeof(decimal), back.Tables["goods"].Columns["sj"].DataType);
            Assert.Equal(new object[] { "G1", 88.5m }, back.Tables["goods"].Rows[0].ItemArray);
            Assert.Equal(DBNull.Value, back.Tables["goods"].Rows[1]["sj"]);
            Assert.Equal(7, back.Tables["stock"].Rows[0]["kc"]);
            // Null in either direction gives null.
            Assert.Null(ZipClass.GetDataZiped(null));
            Assert.Null(UnZipClass.getDataSetFromByte(null));

            // Only a DataSetSurrogate and the types it carries are restored: a DataSet packed as it is is refused.
            MemoryStream plain = new MemoryStream();
            // Serializes the DataSet directly and compresses it the same way, so the bytes differ
            // from packed data only in what was serialized.
            new BinaryFormatter().Serialize(plain, ds);
            Assert.Throws<SerializationException>(() => UnZipClass.getDataSetFromByte(ZipClass.Compress(plain.ToArray())));
        }

        [Fact]
        public void SCMathFormatParsesAmountsAndGivesZeroForBadText()
        {
            Assert.Equal(12.5m, SCMathFormat.getCnMoneyAmount("¥12.5"));
            Assert.Equal(12.5m, SCMathFormat.getCnMoneyAmount("12.5"));
            Assert.Equal(0.15m, SCMathFormat.getPercentAmount("15%"));
            Assert.Equal(0.15m, SCMathFormat.getPercentAmount("0.15"));
            Assert.Equal(3.75m, SCMathFormat.getDecimalAmount("3.75"));
            Assert.Equal(42, SCMathFormat.getIntValue("42"));
            // Text that does not parse gives zero. "4.5" is not an integer, so getIntValue returns
            // 0 instead of rounding or truncating.
            Assert.Equal(0m, SCMathFormat.getCnMoneyAmount("¥abc"));
            Assert.Equal(0m, SCMathFormat.getPercentAmount("x%"));
            Assert.Equal(0m, SCMathFormat.getDecimalAmount(null));
            Assert.Equal(0, SCMathFormat.getIntValue("4.5"));
        }

        [Fact]
        public void DBDefaultValueGivesTheDefaultForDBNullAndConvertsValues()
        {
            Assert.Equal(0, DBDefaultValue.AsInt(DBNull.Value));
            Assert.Equal(0m, DBDefaultValue.AsDecimal(DBNull.Value));
            Assert.False(DBDefaultValue.AsBool(DBNull.Value));
            Assert.Equal(default(DateTime), DBDefaultValue.AsDateTime(DBNull.Value));
            // Values of other types are converted: a long 5 to int, a double 2.5 to decimal, 1 to
            // true, and "7" to a long.
            Assert.Equal(5, DBDefaultValue.AsInt(5L));
            Assert.Equal(2.5m, DBDefaultValue.AsDecimal(2.5));
            Assert.True(DBDefaultValue.AsBool(1));
            Assert.Equal(7L, DBDefaultValue.AsLong("7"));
        }

        [Fact]
        public void GridViewToExcelWritesTabSeparatedGb2312ThroughItsSaveDialog()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            Ui.WaitForDisplay();
            Form form = new Form();
            // Turning off AllowUserToAddRows leaves the grid holding only the two added rows, with
            // no empty new-row line.
            DataGridView grid = new DataGridView { AllowUserToAddRows = false };
            grid.Columns.Add("spmc", "商品名称");
            grid.Columns.Add("kc", "库存");
            grid.Rows.Add("机油", "12");
            grid.Rows.Add("雨刷", "3");
            form.Controls.Add(grid);
            form.Show();
            List<string> messages = new List<string>();
            // The timer is disposed in finally, so it stops even if the export throws.
            System.Windows.Forms.Timer answer = Ui.AnswerDialogs(messages, "OK", file);
            try
            {
                GridViewToExcel.OutputGVData(grid, false);
            }
            finally
            {
                answer.Dispose();
                form.Close();
            }

            Assert.Contains("导出成功！", messages);
            // The file must be read as GB2312. The header line uses the column header texts, not
            // the column names, and cells are separated by tabs.
            Assert.Equal(new[] { "商品名称\t库存", "机油\t12", "雨刷\t3" }, File.ReadAllLines(file, Encoding.GetEncoding("gb2312")));
            File.Delete(file);
        }

        [Fact]
        public void HardWareInfoReadsThisMachineThroughWmi()
        {
            HardWareInfo info = HardWareInfo.Instance();

            Assert.NotEmpty(info.HardWareInfoId);
            Assert.NotEmpty(info._CpuID);
            // The id is the four parts concatenated with spaces and colons removed; for example, a
            // MAC of 00:1A:2B:3C:4D:5E contributes 001A2B3C4D5E.
            Assert.Equal((info._CpuID + info._MacAddress + info._MainBoardId + info.DiskID).Replace(" ", "").Replace(":", ""), info.HardWareInfoId);
            string memTotal = File.ReadAllLines("/proc/meminfo").First(l => l.StartsWith("MemTotal:"));
            // /proc/meminfo gives MemTotal in kB, hence the ×1024; for example, "MemTotal: 16384
            // kB" must give 16777216.
            Assert.Equal(long.Parse(memTotal.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]) * 1024, long.Parse(info.TotalPhysicalMemory));
            Assert.NotEmpty(info.SystemType);
        }
    }
}
