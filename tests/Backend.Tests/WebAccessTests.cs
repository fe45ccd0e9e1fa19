/*
 * Checks the LAN stock-query server end to end. WebSettingForm runs in a separate mono process
 * through FormDriver, this assembly's own entry point, and the tests talk to it over HTTP.
 * FormDriver prints a STATE line after showing the window and again after unticking. Driven reads
 * standard output up to that line, and an empty line written to standard input triggers the
 * untick. Stock seeds three W- goods in separate warehouses before the page is fetched and posted
 * to. Ids are then pulled out of the returned table.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using DBHelper.sysdataDataSetTableAdapters;
using Microsoft.Win32;
using Mono.Data.Sqlite;
using WebExeService;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// Started as `mono Backend.Tests.exe [PORT]`, so that Application.StartupPath is this folder, laid
    /// out as beside WebExeService.exe. Shows WebSettingForm as Program.Main does, as the saved state
    /// restores it, or types PORT and ticks the box; a line on standard input unticks it. Reports the
    /// window after each.
    /// </summary>
    public static class FormDriver
    {
        /// <summary>
        /// WinForms needs a single-threaded apartment. Main shows the window, optionally types a
        /// port and ticks the box, reports, waits for a line on standard input, unticks, then
        /// reports again.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            WebSettingForm form = WebSettingFormTests.Show(new List<WebSettingForm>());
            if (args.Length > 0)
            {
                // The port is typed before ticking, so the server starts on that port. Once
                // serving, the port box is locked (port box False).
                WebSettingFormTests.Find<TextBox>(form, "tbnnnPort").Text = args[0];
                WebSettingFormTests.Find<CheckBox>(form, "ceLocalWebSet").Checked = true;
            }
            Report(form);
            // This blocks until the parent process writes a line. Both the unticking step and Stop
            // rely on it.
            Console.ReadLine();
            WebSettingFormTests.Find<CheckBox>(form, "ceLocalWebSet").Checked = false;
            Report(form);
        }

        private static void Report(WebSettingForm form)
        {
            PictureBox qrCode = WebSettingFormTests.Find<PictureBox>(form, "pbQrCode");
            // Fields after STATE, in order: the hint with CRLF flattened to one line, the QR image
            // size or "no QR code", the saved WebServiceStart value, whether sbStartTest is
            // enabled, and whether the port box is enabled. After splitting on '|' these are
            // indexes 1 to 5.
            Console.WriteLine("STATE|{0}|{1}|{2}|test button {3}|port box {4}", WebSettingFormTests.Find<TextBox>(form, "tbWebHint").Text.Replace("\r\n", " "),
                qrCode.Image == null ? "no QR code" : qrCode.Image.Width + "x" + qrCode.Image.Height, WebSettingFormTests.Saved("WebServiceStart"),
                WebSettingFormTests.Find<Button>(form, "sbStartTest").Enabled, WebSettingFormTests.Find<TextBox>(form, "tbnnnPort").Enabled);
        }
    }

    /// <summary>Needs the stand-in wireless adapter (stubs/wireless-adapter.sh), as the README's test command runs.</summary>
    public class WebAccessTests
    {
        public WebAccessTests()
        {
            // Passing false means a missing key is not an error. Each test starts with no saved
            // settings unless it writes them.
            Registry.CurrentUser.DeleteSubKeyTree(WebSettingFormTests.SettingsKey, false);
        }

        /// <summary>
        /// Output lines that don't start with STATE| are skipped. Each read waits at most 60 s. A
        /// null line means the driver closed its output before reporting.
        /// </summary>
        private static string Driven(Process driver)
        {
            while (true)
            {
                Task<string> line = driver.StandardOutput.ReadLineAsync();
                Assert.True(line.Wait(60000), "the window reported nothing");
                Assert.NotNull(line.Result);
                if (line.Result.StartsWith("STATE|"))
                {
                    return line.Result;
                }
            }
        }

        private static Process StartDriver(string port)
        {
            // An empty port leaves only a trailing space, so Main gets no argument and does not
            // tick the box. The window then depends only on its restored state.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Backend.Tests.exe") + "\" " + port);
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(start);
        }

        private static void Stop(Process driver)
        {
            // The empty line lets Main untick and return. If it hasn't exited after 30 s, the
            // process is killed.
            if (!driver.HasExited)
            {
                driver.StandardInput.WriteLine();
                if (!driver.WaitForExit(30000))
                {
                    driver.Kill();
                }
            }
        }

        private static string Get(string address)
        {
            WebClient client = new WebClient { Encoding = Encoding.UTF8 };
            // A WebException is retried while tries < 60, every 500 ms, because the server may not
            // accept connections yet. On the 61st attempt the filter is false, so that failure
            // propagates.
            for (int tries = 0; ; tries++)
            {
                try
                {
                    return client.DownloadString(address);
                }
                catch (WebException) when (tries < 60)
                {
                    System.Threading.Thread.Sleep(500);
                }
            }
        }

        private static string Query(string address, string page, string keyword)
        {
            NameValueCollection form = new NameValueCollection();
            // Copies the ASP.NET hidden fields (names beginning "__") from the page so that the
            // post is accepted as a postback. The pattern requires the name, id and value
            // attributes in that order.
            foreach (Match field in Regex.Matches(page, "name=\"(__[A-Z]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
            {
                form[field.Groups[1].Value] = WebUtility.HtmlDecode(field.Groups[2].Value);
            }
            form["tbKeyWord"] = keyword;
            form["btnQuery"] = "查询";
            // This client has no Encoding set, so the response bytes are decoded as UTF-8
            // explicitly.
            return Encoding.UTF8.GetString(new WebClient().UploadValues(address + "/Default.aspx", form));
        }

        private static string[] GoodsIds(string page)
        {
            // Only rows whose first cell is a td are taken, so a row starting with th yields no
            // id.
            return Regex.Matches(page, @"<tr>\s*<td>([^<]*)</td>").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        private static void Stock()
        {
            goodsinfoTableAdapter goods = new goodsinfoTableAdapter();
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sysdata.db")))
            {
                connection.Open();
                // All stock and warehouse rows are cleared, not only those for W- goods.
                new SqliteCommand("DELETE FROM [stockinfo]; DELETE FROM [warehouseinfo]; DELETE FROM [goodsinfo] WHERE [id] LIKE 'W-%'", connection).ExecuteNonQuery();
                string[] names = { "机油", "雨刷", "机油滤清器" };
                int[] warehouses = { 2, 3, 1 };
                for (int i = 0; i < names.Length; i++)
                {
                    goods.Insert("W-" + (i + 1), 1, names[i], null, null, null, null, null, 10m, null, false, null, null, 5, null, null, null, null, null, null, false, false, null, false, null, null, null, null, null, null, null, null, null, null, false, null);
                    SqliteCommand stock = new SqliteCommand("INSERT INTO [warehouseinfo] ([id], [ckmc]) VALUES (@ck, @ckmc); INSERT INTO [stockinfo] ([spid], [ck], [kc]) VALUES (@spid, @ck, @kc)", connection);
                    stock.Parameters.AddWithValue("@ck", warehouses[i]);
                    stock.Parameters.AddWithValue("@ckmc", warehouses[i] + "号库");
                    stock.Parameters.AddWithValue("@spid", "W-" + (i + 1));
                    // W-1, W-2 and W-3 get 10, 20 and 30 in warehouses 2, 3 and 1. The expected
                    // page order W-3, W-1, W-2 is therefore warehouses 1, 2, 3. The 10 shown for
                    // W-1 is its stockinfo kc, not the goods kc of 5.
                    stock.Parameters.AddWithValue("@kc", 10 * (i + 1));
                    stock.ExecuteNonQuery();
                }
            }
        }

        [Fact]
        public void TickingServesTheStockQueryAtTheShownAddressAndUntickingStopsIt()
        {
            Stock();
            Process driver = StartDriver("8086");
            try
            {
                string[] ticked = Driven(driver).Split('|');
                string address = "http://127.0.0.2:8086";
                Assert.Contains("本机的IP为：127.0.0.2;", ticked[1]);
                Assert.Contains("连接无线由" + Environment.GetEnvironmentVariable("WLAN_PROFILE") + "后，访问地址：" + address + "查询库存", ticked[1]);
                Assert.Matches("^[0-9]+x[0-9]+$", ticked[2]);
                // Only the QR code's width range is fixed, not an exact size.
                Assert.InRange(int.Parse(ticked[2].Split('x')[0]), 50, 103);
                // The saved start flag is 1, the test button is enabled, and the port box is
                // locked while serving.
                Assert.Equal(new[] { "1", "test button True", "port box False" }, ticked.Skip(3));

                string page = Get(address);
                Assert.Equal(new[] { "W-3", "W-1", "W-2" }, GoodsIds(page));
                Assert.Contains("<td>W-1</td><td>10</td><td>机油</td><td>2号库</td>", page);
                // The keyword is shared by the first and third names, so two rows match. "w-2"
                // finds W-2 despite its case. An empty keyword returns all rows, and an unmatched
                // one returns none.
                Assert.Equal(new[] { "W-3", "W-1" }, GoodsIds(Query(address, page, "机油")));
                Assert.Equal(new[] { "W-2" }, GoodsIds(Query(address, page, "w-2")));
                Assert.Equal(new[] { "W-3", "W-1", "W-2" }, GoodsIds(Query(address, page, "")));
                Assert.Empty(GoodsIds(Query(address, page, "轮胎")));

                driver.StandardInput.WriteLine();
                // After unticking, the hint and the QR code are cleared and 0 is saved.
                Assert.Equal(new[] { "STATE", "", "no QR code", "0", "test button False", "port box True" }, Driven(driver).Split('|'));
                // The server may stop after the window reports, so requests are retried for up to
                // 10 s until one fails.
                Assert.True(Ui.WaitFor(() => { try { new WebClient().DownloadString(address); return false; } catch (WebException) { return true; } }, 10000));
            }
            finally
            {
                Stop(driver);
            }
        }

        [Fact]
        public void SavedOnStartsTheServerWhenShownAndPort80GivesTheAddressWithoutAPort()
        {
            // The state is saved before the driver starts, so the window restores itself as ticked
            // on port 80.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(WebSettingFormTests.SettingsKey))
            {
                key.SetValue("WebServiceStart", 1);
                key.SetValue("webServicePort", 80);
                key.Flush();
            }
            Process driver = StartDriver("");
            try
            {
                string[] restored = Driven(driver).Split('|');
                Assert.Contains("端口号为80,", restored[1]);
                // With port 80 the address carries no port.
                Assert.Contains("访问地址：http://127.0.0.2查询库存", restored[1]);
                Assert.NotEqual("no QR code", restored[2]);
                Assert.Equal("port box False", restored[5]);
                Assert.Contains("id=\"gvStockInfo\"", Get("http://127.0.0.2"));
            }
            finally
            {
                Stop(driver);
            }
        }
    }
}
