/*
 * Drives the real forms end to end against devices served by the Devices helper. Each device keeps
 * a request log, which lets a test assert exactly which HTTP calls went out, with what body and
 * what reply code. UI.OpenMain builds FormMain from a settings string, and UI.Modal runs an action
 * while passing each form that opens to a callback. UI.Wait polls a condition, because refreshes,
 * scans and uploads finish on worker threads. Handlers and nested types of the forms that no
 * control raises in a test are reached by reflection. dev.Dead is an address that gives no reply
 * unless a test listens on it.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using HttpTest;
using PribeNex.ApiCmdRet;
using Xunit;

namespace PribeNex.Tests
{
    public class DeviceTests
    {
        /// <summary>
        /// Builds the settings JSON that FormMain reads, with note n for every address:
        /// Settings("a","b") gives {"IPs":[{"addr":"a","note":"n"},{"addr":"b","note":"n"}]}. Types
        /// and hideColName are absent, so the constructor's null defaults are exercised.
        /// </summary>
        static string Settings(params string[] addresses)
        {
            return "{\"IPs\":[" + string.Join(",", addresses.Select(a => "{\"addr\":\"" + a + "\",\"note\":\"n\"}")) + "]}";
        }

        /// <summary>
        /// Sets the selection cells directly instead of clicking them, and returns the grid so the
        /// caller can change other rows as well.
        /// </summary>
        static DataGridView Tick(FormMain main, params int[] rows)
        {
            var grid = UI.Get<DataGridView>(main, "dataGV_Main");
            foreach (int row in rows) grid.Rows[row].Cells["selCol"].Value = true;
            return grid;
        }

        static FormVolFreq OpenVolFreq(FormMain main)
        {
            UI.Click(main, "btn_volFreq");
            var form = Application.OpenForms.OfType<FormVolFreq>().Single();
            // Waits until the grid holds the btnReboot column, which CellClick later targets.
            Assert.True(UI.Wait(() => UI.Get<DataGridView>(form, "dataGV_VolFreq").Columns.Contains("btnReboot")));
            return form;
        }

        static void CellClick(FormVolFreq form, string column, int row, string handler = "dataGV_VolFreq_CellMouseClick")
        {
            var grid = UI.Get<DataGridView>(form, "dataGV_VolFreq");
            var args = new DataGridViewCellMouseEventArgs(grid.Columns[column].Index, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            // The handler is invoked by reflection with a single left click at the column's index,
            // because no mouse event is raised during a test.
            typeof(FormVolFreq).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { grid, args });
        }

        static object Cell(DataGridView grid, int row, string column)
        {
            return grid.Rows[row].Cells[column].Value;
        }

        [Fact]
        public void RefreshFillsEachRowAndMarksTheDeviceThatDoesNotAnswer()
        {
            using (var dev = new Devices())
            using (FormMain main = UI.OpenMain(Settings(dev.A, dev.Dead, dev.B)))
            {
                var grid = UI.Get<DataGridView>(main, "dataGV_Main");
                UI.Click(main, "btn_refresh");
                // Waits until all three rows have a model, which covers both real replies and the
                // timeout text written for the silent device.
                Assert.True(UI.Wait(() => Enumerable.Range(0, 3).All(row => Cell(grid, row, "col_model") != null)));
                // Row 2 is dev.B; frequency and voltages compare as boxed ints, so the cells keep
                // the parsed values rather than text.
                Assert.Equal(new object[] { "LV06", "2.1.0", "pool.lan:3333", 500, 1200, 1190 },
                    new[] { "col_model", "col_version", "col_pool", "col_freq", "col_voltage", "col_actualVoltage" }.Select(c => Cell(grid, 2, c)));
                Assert.Equal("LV06", Cell(grid, 0, "col_model"));
                // With lang_en the timeout text is the plain word, and the clearing step leaves
                // col_freq null.
                Assert.Equal("timeout", Cell(grid, 1, "col_model"));
                Assert.Null(Cell(grid, 1, "col_freq"));
            }
        }

        [Fact]
        public void RebootRestartsTheTickedDevicesOnly()
        {
            using (var dev = new Devices())
            using (FormMain main = UI.OpenMain(Settings(dev.A, dev.B)))
            {
                bool asked = false;
                // With nothing ticked, reboot must return without showing any message box.
                UI.Modal(() => UI.Click(main, "btn_reboot"), form => { if (UI.IsMessageBox(form)) { asked = true; form.Close(); } });
                Assert.False(asked);

                // A selection cell that holds no value counts as not ticked.
                Tick(main, 1).Rows[0].Cells["selCol"].Value = null;
                // Answers Yes to the confirmation box, then waits until the result window's first
                // label no longer ends in "..." and returns that label's text.
                Func<string> reboot = () =>
                {
                    string line = null;
                    UI.Modal(() => UI.Click(main, "btn_reboot"), form =>
                    {
                        if (UI.IsMessageBox(form)) form.DialogResult = DialogResult.Yes;
                        var labels = form is FormLabels ? form.Controls.Find("LB_IP_0", true) : new Control[0];
                        if (labels.Length > 0 && !labels[0].Text.EndsWith("...")) { line = labels[0].Text; form.Close(); }
                    });
                    return line;
                };
                // Only row 1 (dev.B) is ticked, so dev.A must receive no restart request, and the
                // password sent is 123456.
                Assert.Equal(dev.B + " : successful", reboot());
                Assert.Contains("POST /api/system/restart [{\"pass\":\"123456\"}] -> 200 code 0", dev.Log(dev.B));
                Assert.DoesNotContain("restart", dev.Log(dev.A));

                // The password comes from the program's settings.
                Properties.Settings.Default["restartPass"] = "654321";
                // A different password makes the device reply code 1, which is shown with the
                // failure text; Reload in finally restores the saved settings for the other tests.
                try { Assert.Equal(dev.B + " : 失败", reboot()); }
                finally { Properties.Settings.Default.Reload(); }
                Assert.Contains("POST /api/system/restart [{\"pass\":\"654321\"}] -> 200 code 1", dev.Log(dev.B));
            }
        }

        [Fact]
        public void VolFreqWindowSetsReadsBackAndReboots()
        {
            using (var dev = new Devices())
            using (FormMain main = UI.OpenMain(Settings(dev.A, dev.B)))
            using (FormVolFreq form = OpenVolFreq(main))
            {
                var grid = UI.Get<DataGridView>(form, "dataGV_VolFreq");
                UI.Get<TextBox>(form, "tbox_freqAll").Text = "550";
                UI.Get<TextBox>(form, "tbox_volAll").Text = "1300";
                UI.Click(form, "btn_SetAll");
                // SetAll applies 550 and 1300 to both rows on worker threads, hence the wait for
                // both results.
                Assert.True(UI.Wait(() => Cell(grid, 0, "col_SetResult").Equals("设置成功") && Cell(grid, 1, "col_SetResult").Equals("设置成功")));

                grid.Rows[0].Cells["col_FreqNew"].Value = "525";
                grid.Rows[0].Cells["col_VolNew"].Value = "1250";
                CellClick(form, "btnModify", 0);
                // No wait is needed here, because the single-row set finishes inside the handler.
                Assert.Equal("设置成功", Cell(grid, 0, "col_SetResult"));

                UI.Click(form, "btn_getData");
                Assert.True(UI.Wait(() => Cell(grid, 0, "col_FreqSet") != null && Cell(grid, 1, "col_FreqSet") != null));
                // Row 0 reads back its single-row values and row 1 the SetAll values, so the later
                // single set changed only its own row.
                Assert.Equal(new object[] { 525, 1250, 550, 1300 }, new[] { Cell(grid, 0, "col_FreqSet"), Cell(grid, 0, "col_VolSet"), Cell(grid, 1, "col_FreqSet"), Cell(grid, 1, "col_VolSet") });
                // col_Vol lists one reading per board, each followed by a comma and a space; three
                // boards at 1250 give this text.
                Assert.Equal("1250, 1250, 1250, ", Cell(grid, 0, "col_Vol"));

                CellClick(form, "btnReboot", 1);
                Assert.Equal("重启成功", Cell(grid, 1, "col_SetResult"));
                // The row button sends GET /api/reboot, while RebootAll below sends POST, which is
                // why the logs are checked for different methods.
                Assert.Contains("GET /api/reboot -> 200 code 0", dev.Log(dev.B));
                UI.Click(form, "btn_RebootAll");
                Assert.True(UI.Wait(() => dev.Log(dev.A).Contains("POST /api/reboot") && dev.Log(dev.B).Contains("POST /api/reboot")));
            }
        }

        [Fact]
        public void VolFreqSetRefusesEmptyValuesAndReportsARefusedValue()
        {
            using (var dev = new Devices())
            using (FormMain main = UI.OpenMain(Settings(dev.A)))
            using (FormVolFreq form = OpenVolFreq(main))
            {
                var grid = UI.Get<DataGridView>(form, "dataGV_VolFreq");
                int messages = 0;
                Action<Form> close = f => { if (UI.IsMessageBox(f)) { messages++; f.Close(); } };
                UI.Modal(() => CellClick(form, "btnModify", 0), close);
                UI.Modal(() => UI.Click(form, "btn_SetAll"), close);
                // Empty new values are refused with a message before any request is sent: one box
                // comes from the row button and one from SetAll.
                Assert.Equal(2, messages);
                Assert.DoesNotContain("FreqVoltageSet", dev.Log(dev.A));

                grid.Rows[0].Cells["col_FreqNew"].Value = "fast";
                grid.Rows[0].Cells["col_VolNew"].Value = "1250";
                CellClick(form, "btnModify", 0);
                Assert.Equal("设置失败", Cell(grid, 0, "col_SetResult"));
                // A non-numeric frequency is still sent as a string; the device refuses it with
                // code 1, and the row shows the failure text.
                Assert.Contains("POST /api/FreqVoltageSet {\"effi_pll\":\"fast\",\"effi_volt\":\"1250\"} -> 200 code 1", dev.Log(dev.A));

                // A reply that comes after the window is closed finds no row, and the scan ends quietly.
                form.Close();
                Type scan = typeof(FormVolFreq).GetNestedType("ipAndIndex", BindingFlags.NonPublic);
                object request = Activator.CreateInstance(scan);
                scan.GetField("ip").SetValue(request, dev.A);
                // The request names dev.A and leaves its other field at its default; the test
                // passes as long as the call throws nothing after the form is closed.
                typeof(FormVolFreq).GetMethod("doScanHash", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new[] { request });
            }
        }

        [Fact]
        public void LogWindowShowsFiltersAndChartsTheDevice()
        {
            using (var dev = new Devices())
            using (FormMain main = UI.OpenMain(Settings(dev.A)))
            using (FormVolFreq volFreq = OpenVolFreq(main))
            {
                // Seeds dev.A's log with a reboot and a FreqVoltageGet, so the log window has
                // lines to filter.
                ACmdRet.apiReboot(dev.A);
                HttpUtil.HttpGet("http://" + dev.A + "/api/FreqVoltageGet", 2);
                // A double click on the IP cell opens the log window for that row's device.
                CellClick(volFreq, "col_ip", 0, "dataGV_VolFreq_CellMouseDoubleClick");
                using (FormCgLog form = Application.OpenForms.OfType<FormCgLog>().Single())
                {
                    var log = UI.Get<TextBox>(form, "tbox_log");
                    UI.Click(form, "btn_getLog");
                    // The window shows the device log with each newline turned into CRLF.
                    Assert.Equal(dev.Log(dev.A).Replace("\n", "\r\n"), log.Text);
                    Assert.Contains("GET /api/reboot -> 200 code 0\r\n", log.Text);
                    UI.Get<TextBox>(form, "tbox_logSearch").Text = "reboot";
                    UI.Click(form, "btn_logSearch");
                    // The search keeps, in their original order, only the lines that contain the
                    // word; empty text-box lines are dropped before the comparison.
                    Assert.Equal(dev.Log(dev.A).Split('\n').Where(l => l.Contains("reboot")).Select(l => l + "\r\n"), log.Lines.Where(l => l != "").Select(l => l + "\r\n"));

                    UI.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
                    UI.Click(form, "btn_getStats");
                    var chart = UI.Get<Chart>(form, "chart_HsStats");
                    // One series per board, then Total, in this order.
                    Assert.Equal(new[] { "board0", "board1", "board2", "Total" }, chart.Series.Select(s => s.Name));
                    // The reply's data field is itself a JSON string, so it is parsed twice; each
                    // sample is an object whose single key is a Unix time in seconds.
                    var samples = LitJson.JsonMapper.ToObject(LitJson.JsonMapper.ToObject(HttpUtil.HttpGet("http://" + dev.A + "/api/getHashRatesFunc", 2))["data"].ToString());
                    for (int i = 0; i < chart.Series[0].Points.Count; i++)
                    {
                        string time = samples[i].Keys.Single();
                        // Each board value is divided by 1e6 and rounded to two decimals, so
                        // 123456789 becomes 123.46.
                        double[] mhs = Enumerable.Range(0, 3).Select(b => Math.Round(double.Parse(samples[i][time]["board" + b].ToString()) / 1e6, 2)).ToArray();
                        // X is the sample's local time stored as an OLE date, as AddXY keeps a
                        // DateTime, and is compared to six decimals.
                        Assert.Equal(DateTimeOffset.FromUnixTimeSeconds(long.Parse(time)).LocalDateTime.ToOADate(), chart.Series[1].Points[i].XValue, 6);
                        Assert.Equal(mhs[1], chart.Series[1].Points[i].YValues[0]);
                        // Total must equal the sum of the three rounded board values, within six
                        // decimals to allow for floating-point addition.
                        Assert.Equal(mhs.Sum(), chart.Series[3].Points[i].YValues[0], 6);
                    }
                    // Makes sure the loop above did not pass on an empty series.
                    Assert.NotEmpty(chart.Series[0].Points);
                }
            }
        }

        [Fact]
        public void UpgradeSendsTheFileToEachTickedDevice()
        {
            string file = Path.GetTempFileName();
            // 70000 zero bytes make an upload large enough to move the progress bar and to be
            // recognized by its size in the log.
            File.WriteAllBytes(file, new byte[70000]);
            using (var dev = new Devices())
            using (FormMain main = UI.OpenMain(Settings(dev.A, dev.B)))
            {
                bool told = false;
                // With no row ticked, FormUpgrade shows a message box and disposes itself, so no
                // upgrade window stays open.
                UI.Modal(() => main.upgrade(file), form => { if (UI.IsMessageBox(form)) { told = true; form.Close(); } });
                Assert.True(told);
                Assert.Empty(Application.OpenForms.OfType<FormUpgrade>());

                Tick(main, 0, 1);
                bool completed = false;
                // The completion box appears once every upload has ended; the action waits up to
                // 30000 ms for it, so the window can be inspected afterwards.
                UI.Modal(() => { main.upgrade(file); UI.Wait(() => completed, 30000); }, form => { if (UI.IsMessageBox(form)) { completed = true; form.Close(); } });
                Label status;
                using (FormUpgrade upgrade = Application.OpenForms.OfType<FormUpgrade>().Single())
                {
                    // Status label and progress bar names carry the row index, so UP_LBSTS_0
                    // belongs to the first device.
                    Assert.Equal(new[] { "OK", "OK" }, new[] { "UP_LBSTS_0", "UP_LBSTS_1" }.Select(n => upgrade.Controls.Find(n, true)[0].Text));
                    Assert.Equal(100, ((ProgressBar)upgrade.Controls.Find("UP_PBAR_1", true)[0]).Value);
                    status = (Label)upgrade.Controls.Find("UP_LBSTS_0", true)[0];
                }
                Assert.Contains("POST /api/system/OTA 70000 bytes -> 200", dev.Log(dev.A));
                Assert.Contains("POST /api/system/OTA 70000 bytes -> 200", dev.Log(dev.B));

                // An upload that ends after its window is closed finds no label, and ends quietly.
                Assert.True(HttpUtil.Upload_Request("http://" + dev.Dead + "/api/system/OTA", file, "", null, new ProgressBar(), status).Wait(30000));
            }
        }

        [Fact]
        public void ApiRebootReportsSuccessAndFailure()
        {
            using (var dev = new Devices())
            {
                Assert.Equal("成功", ACmdRet.apiReboot(dev.A));
                Assert.Contains("GET /api/reboot -> 200 code 0", dev.Log(dev.A));
                // A device that does not answer gives error text that starts with the shown prefix
                // instead of throwing.
                Assert.StartsWith("错误：", ACmdRet.apiReboot(dev.Dead));

                // An empty reply, or one that is not JSON, is no success.
                using (var web = new HttpListener())
                {
                    web.Prefixes.Add("http://" + dev.Dead + "/");
                    web.Start();
                    // A listener on the dead address answers each pass, first with an empty body
                    // and then with non-JSON; both must be reported as failure.
                    foreach (string reply in new[] { "", "<html>" })
                    {
                        // The answer is prepared before the call, because apiReboot blocks until
                        // the response arrives.
                        var answer = web.GetContextAsync().ContinueWith(t => t.Result.Response.Close(Encoding.UTF8.GetBytes(reply), false));
                        Assert.Equal("失败", ACmdRet.apiReboot(dev.Dead));
                        answer.Wait();
                    }
                }
            }
        }

        [Fact]
        public void HttpManagerApiChoosesTheMethodAndSkipsShortReplies()
        {
            using (var dev = new Devices())
            {
                // /api/system is sent as PATCH; the device replies 404, which surfaces as a
                // WebException.
                Assert.Throws<WebException>(() => HttpUtil.HttpManagerAPI("http://" + dev.A + "/api/system", "{\"frequency\":1}"));
                Assert.Contains("PATCH /api/system {\"frequency\":1} -> 404", dev.Log(dev.A));

                Assert.Equal(1, HttpUtil.HttpManagerAPI("http://" + dev.A + "/api/FreqVoltageSet", "{\"effi_pll\":\"\"}").code);
                // FreqVoltageSet is posted, while reboot goes out as GET, as the log shows.
                Assert.Equal(0, HttpUtil.HttpManagerAPI("http://" + dev.A + "/api/reboot", "{}").code);
                Assert.Contains("GET /api/reboot -> 200", dev.Log(dev.A));

                var ret = HttpUtil.HttpManagerAPI("http://" + dev.A + "/api/system/OTA", "firmware");
                // The OTA path's short reply is not parsed: the code is -1 and data stays null,
                // with no exception.
                Assert.Equal(-1, ret.code);
                Assert.Null(ret.data);
            }
        }
    }
}
