/*
 * Lists devices by IP in a grid, polls each one's /api/FreqVoltageGet on background threads, and
 * lets the user set frequency and voltage or reboot, per row or for every row at once. A refresh
 * rebuilds the rows from the grid's current IPs and hands the list to scanHash, which starts one
 * doScanHash thread per IP. Each doScanHash thread marshals its JSON reply back to the UI thread,
 * where ModifyRow fills that IP's row by index. scanThreadCount, guarded by scanLocker, counts
 * requests in flight; it throttles the scan and blocks a second refresh. Bulk set and reboot use
 * ApiFreqSet_Thread, with one thread per row.
 */
using HttpTest;
using LitJson;
using PribeNex.ApiCmdRet;
using PribeNex.ClassDataGridView;
using PribeNex.ClassFastDG;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace PribeNex
{
    public partial class FormVolFreq : Form
    {

        /// <summary>
        /// Lock object for scanThreadCount, which worker threads change from several threads at
        /// once.
        /// </summary>
        private object scanLocker = new object();
        /// <summary>
        /// Number of doScanHash HTTP requests in progress. scanHash waits on it, and
        /// btn_getData_Click ignores clicks while it is above zero.
        /// </summary>
        private int scanThreadCount = 0;
        /// <summary>
        /// IP list that defines the rows. Row i holds entry i, and doScanHash writes its results
        /// back by that index.
        /// </summary>
        List<String> gipList = new List<String>();

        /// <summary>
        /// The list is stored before InitializeComponent, but rows are added only in
        /// FormVolFreq_Shown, and no scan starts until the refresh button is pressed.
        /// </summary>
        public FormVolFreq(List<String> ipList)
        {
            this.gipList = ipList;
            InitializeComponent();
            this.Icon = Properties.Resources.X_48;

        }

        /// <summary>
        /// Runs on a background thread started by btn_getData_Click. The wait comes after each
        /// thread is started, so the check runs after every launch, in 200 ms steps, while 30 or
        /// more requests are open.
        /// </summary>
        private void scanHash(object obj)
        {
            List<String> ipList = (List<String>)obj;
            for (int i = 0; i < ipList.Count; i++)
            {
                ipAndIndex info = new ipAndIndex();
                info.ip = ipList[i];
                info.rowindex = i;

                Thread threadTest = new Thread(new ParameterizedThreadStart(this.doScanHash)) { IsBackground = true };
                threadTest.Start(info);

                while (scanThreadCount >= 30)
                {
                    System.Threading.Thread.Sleep(200);
                }
            }
        }

        /// <summary>
        /// Pairs an IP with its grid row, so a worker can write its result into the right row
        /// without searching the grid.
        /// </summary>
        private struct ipAndIndex
        {
            public string ip;
            public int rowindex;
        }
        /// <summary>
        /// Fetches one device's state. Any exception from HttpUtil.HttpGet is swallowed and leaves
        /// str_json empty. The counter covers only the HTTP request, not the grid update.
        /// </summary>
        private void doScanHash(object ipIdx)
        {
            ipAndIndex thisIpIdx = (ipAndIndex)ipIdx;
            // Timeout in seconds for HttpUtil.HttpGet.
            int Timeout = 2;
            string url = @"http://" + thisIpIdx.ip + "/api/FreqVoltageGet";
            string str_json = string.Empty;
            lock (scanLocker) { scanThreadCount += 1; }
            try
            {
                str_json = HttpUtil.HttpGet(url, Timeout);
            }
            catch
            {
            }
            lock (scanLocker) { scanThreadCount -= 1; }

            // Grid cells must be written on the UI thread, so the update is marshalled back with
            // Invoke. On failure str_json stays empty, and ModifyRow then marks the row as an
            // error. Once the form is closed, Invoke throws and there is no row to fill.
            try
            {
                this.Invoke(new EventHandler(delegate
                {
                    this.ModifyRow(dataGV_VolFreq, str_json, thisIpIdx.rowindex);
                }));
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Shape of a reply whose success flag is true, filled by LitJson's JsonMapper by property
        /// name. Boards holds one entry per board.
        /// </summary>
        public class FreqVoltageJsonTrue
        {
            public BoardJson[] Boards { get; set; }
            public bool success { get; set; }
            public double AllHash { get; set; }
            public long uptime { get; set; }
            public int effi_pll { get; set; }
            public int effi_volt { get; set; }
            public string bin { get; set; }
            public string nonceRatio { get; set; }
            public string powerType { get; set; }
        }

        /// <summary>
        /// Fields that ModifyRow reads whether or not success is true. It is parsed first, so the
        /// flag can be checked before Boards is needed.
        /// </summary>
        public class FreqVoltageJsonFalse
        {
            public bool success { get; set; }
            public long uptime { get; set; }
            public int effi_pll { get; set; }
            public int effi_volt { get; set; }
            public string bin { get; set; }
            public string powerType { get; set; }
        }

        /// <summary>
        /// Per-board record. ModifyRow uses only dHash, dHErr and sVola from it.
        /// </summary>
        public class BoardJson
        {
            public double dHash { get; set; }
            public long dHErr { get; set; }
            public int sCHid { get; set; }
            public double sHash { get; set; }
            public int sChip { get; set; }
            public int sTemp { get; set; }
            public int sVola { get; set; }
            public int sPLLa { get; set; }
            public string dAlve { get; set; }
        }

        /// <summary>
        /// Runs on the UI thread. It returns false after writing the error text to col_SetResult
        /// when the reply is shorter than 10 characters or when parsing or filling throws.
        /// Otherwise it returns true.
        /// </summary>
        private Boolean ModifyRow(DataGridView dataGV, String jsonStr, int rowIndex)
        {
            FreqVoltageJsonTrue re_json = new FreqVoltageJsonTrue();

            // Also catches the empty string that doScanHash leaves after a failed request.
            if (jsonStr.Length < 10)
            {
                dataGV.Rows[rowIndex].Cells["col_SetResult"].Value = "错误";
                return false;
            }
            try
            {
                // Parsing first into the narrower type lets the shared fields below be filled in
                // both branches.
                FreqVoltageJsonFalse re_json2 = JsonMapper.ToObject<FreqVoltageJsonFalse>(jsonStr);
                if (re_json2.success == true)
                {
                    re_json = JsonMapper.ToObject<FreqVoltageJsonTrue>(jsonStr);
                    // Board count, shown in col_HashNum.
                    dataGV.Rows[rowIndex].Cells["col_HashNum"].Value = re_json.Boards.Length;
                    string stmp1 = "";
                    string stmp2 = "";
                    string stmp3 = "";
                    foreach (BoardJson board in re_json.Boards)
                    {
                        // Each board's dHash is divided by one million and rounded to one decimal,
                        // so 13,560,000 gives 13.6. Values are joined as "13.6, 14.1, ", with a
                        // trailing separator left in place.
                        stmp1 += Math.Round(board.dHash / 1000.0 / 1000.0, 1) + ", ";
                        stmp2 += board.dHErr + ", ";
                        stmp3 += board.sVola + ", ";
                    }
                    dataGV.Rows[rowIndex].Cells["col_AllHash"].Value = re_json.AllHash;
                    dataGV.Rows[rowIndex].Cells["col_SingleHash"].Value = stmp1;
                    dataGV.Rows[rowIndex].Cells["col_hErr"].Value = stmp2;
                    dataGV.Rows[rowIndex].Cells["col_Vol"].Value = stmp3;
                    // nonceRatio is shown exactly as the device's string.
                    dataGV.Rows[rowIndex].Cells["col_hErrR"].Value = re_json.nonceRatio;
                }
                else
                {
                    // With success false, only the shared fields below are filled, and the status
                    // column shows the no-hash text.
                    dataGV.Rows[rowIndex].Cells["col_SetResult"].Value = "无算力";
                }
                // Converts uptime from seconds to hours, rounded to two decimals, so 5400 gives
                // 1.5.
                dataGV.Rows[rowIndex].Cells["col_RunTime"].Value = Math.Round(re_json2.uptime / 3600.0, 2);
                dataGV.Rows[rowIndex].Cells["col_bin"].Value = re_json2.bin;
                dataGV.Rows[rowIndex].Cells["col_FreqSet"].Value = re_json2.effi_pll;
                dataGV.Rows[rowIndex].Cells["col_VolSet"].Value = re_json2.effi_volt;
                dataGV.Rows[rowIndex].Cells["col_PwrType"].Value = re_json2.powerType;
            }

            catch (Exception e)
            {
                // Malformed JSON, or a success reply without Boards, ends here. The message goes
                // only to the console.
                dataGV.Rows[rowIndex].Cells["col_SetResult"].Value = "错误";
                Console.WriteLine(" ModifyRow failed:" + e.Message);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Appends one row per IP, with the IP in the first column and "..." as the status. It
        /// makes no network calls.
        /// </summary>
        private void volFreqAddRow(DataGridView dataGV, List<String> ipList)
        {
            int i = 0;
            for (i = 0; i < ipList.Count; i++)
            {
                DataGridViewRow tempRow = new DataGridViewRow();
                int n = dataGV.Rows.Add(tempRow);
                dataGV.Rows[n].Cells[0].Value = ipList[i];
                dataGV.Rows[n].Cells["col_SetResult"].Value = "...";
            }
        }

        /// <summary>
        /// Adds the per-row set and reboot button columns after the designer columns. Their labels
        /// come from NullValue, because the cells hold no value. col_SetResult is then moved to the
        /// last display position, so the status sits to the right of the buttons.
        /// </summary>
        private void addButton(DataGridViewColumnCollection xColumns)
        {
            DataGridViewButtonColumn coltxtDetail = new DataGridViewButtonColumn();
            coltxtDetail.Name = "btnModify";
            coltxtDetail.HeaderText = "操作";
            coltxtDetail.DefaultCellStyle.NullValue = "设置";
            xColumns.Add(coltxtDetail);
            xColumns["btnModify"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

            DataGridViewButtonColumn coltxtReboot = new DataGridViewButtonColumn();
            coltxtReboot.Name = "btnReboot";
            coltxtReboot.HeaderText = "操作";
            coltxtReboot.DefaultCellStyle.NullValue = Program.resourceManager.GetString("reboot");
            xColumns.Add(coltxtReboot);
            xColumns["btnReboot"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

            xColumns["col_SetResult"].DisplayIndex = xColumns.Count - 1;
        }

        /// <summary>
        /// Handles the two button columns. Both requests run synchronously on the UI thread, so the
        /// form waits for each reply.
        /// </summary>
        private void dataGV_VolFreq_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            if (e.Button == MouseButtons.Right)
            {
                return;
            }

            // The first two columns hold IP and BIN, and the button columns come after them.
            if (e.ColumnIndex < 2)
            {
                //只用于按钮点击
                return;
            }

            // A RowIndex of 0 or more excludes the header row.
            if (e.RowIndex >= 0 && dataGridView.Columns[e.ColumnIndex].Name == "btnModify")
            {
                string ipStr = dataGridView.Rows[e.RowIndex].Cells["col_IP"].Value.ToString();
                string url = @"http://" + ipStr + "/api/FreqVoltageSet";
                // Both new values must be entered in the row. The status shows the in-progress
                // text only after this check.
                if (dataGridView.Rows[e.RowIndex].Cells["col_FreqNew"].Value == null || dataGridView.Rows[e.RowIndex].Cells["col_VolNew"].Value == null)
                {
                    MessageBox.Show("没有填写要设置的频率或电压");
                    return;
                }
                dataGridView.Rows[e.RowIndex].Cells["col_SetResult"].Value = "设置中";

                // Sends the typed cell text as the effi_pll and effi_volt values, with no numeric
                // check.
                Dictionary<String, String> dt = new Dictionary<String, String>();
                dt["effi_pll"] = dataGridView.Rows[e.RowIndex].Cells["col_FreqNew"].Value.ToString();
                dt["effi_volt"] = dataGridView.Rows[e.RowIndex].Cells["col_VolNew"].Value.ToString();
                ACmdRet.jCmdRet CmdTest = null;
                try
                {
                    CmdTest = HttpUtil.HttpManagerAPI(url, JsonMapper.ToJson(dt));
                }
                catch
                {
                }
                // Success needs a non-null reply with code 0. An exception leaves CmdTest null, so
                // it counts as failure.
                if (CmdTest != null && CmdTest.code == 0)
                {
                    dataGridView.Rows[e.RowIndex].Cells["col_SetResult"].Value = "设置成功";
                }
                else
                {
                    dataGridView.Rows[e.RowIndex].Cells["col_SetResult"].Value = "设置失败";
                }


            }

            // Reboot posts an empty JSON object and reports success on the same code-0 rule.
            if (e.RowIndex >= 0 && dataGridView.Columns[e.ColumnIndex].Name == "btnReboot")
            {
                dataGridView.Rows[e.RowIndex].Cells["col_SetResult"].Value = "重启中";

                string ipStr = dataGridView.Rows[e.RowIndex].Cells["col_IP"].Value.ToString();
                string url = @"http://" + ipStr + "/api/reboot";
                ACmdRet.jCmdRet CmdTest = null;
                try
                {
                    CmdTest = HttpUtil.HttpManagerAPI(url, "{}");
                }
                catch
                {
                }

                if (CmdTest != null && CmdTest.code == 0)
                {
                    dataGridView.Rows[e.RowIndex].Cells["col_SetResult"].Value = "重启成功";
                }
                else
                {
                    dataGridView.Rows[e.RowIndex].Cells["col_SetResult"].Value = "重启失败";
                }
            }
        }
        /// <summary>
        /// Opens a non-modal FormCgLog for the row's IP. It ignores right-button clicks, an empty
        /// grid and header clicks.
        /// </summary>
        private void dataGV_VolFreq_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                return;
            }
            DataGridView dataGridView = sender as DataGridView;
            int index = e.RowIndex;
            if (dataGridView.RowCount == 0)
            {
                return;
            }
            if (e.RowIndex < 0)
            {
                //只屏蔽顶部Head点击
                return;
            }

            // A row without an IP shows a message instead of opening the log window.
            if (ClsDGV.getCellValue(dataGridView.Rows[index], "col_ip") == null)
            {
                MessageBox.Show("IP为空");
                return;
            }
            FormCgLog fm = new FormCgLog(ClsDGV.getCellValue(dataGridView.Rows[index], "col_ip").ToString());
            fm.StartPosition = FormStartPosition.CenterParent;
            fm.Show();
        }

        /// <summary>
        /// While a scan is running, the click does nothing, so rows cannot be cleared under active
        /// workers.
        /// </summary>
        private void btn_getData_Click(object sender, EventArgs e)
        {
            if (scanThreadCount > 0)
            {
                return;
            }
            gipList.Clear();
            // IPs are read from the grid before the rows are cleared, because the rows are the
            // only source.
            gipList = ClsDGV.getAllIP(dataGV_VolFreq);
            dataGV_VolFreq.Rows.Clear();
            volFreqAddRow(dataGV_VolFreq, gipList);
            // The scan starts only after the new rows exist, since ModifyRow indexes into them.
            Thread xThread_1 = new Thread(new ParameterizedThreadStart(scanHash)) { IsBackground = true };
            xThread_1.Start(gipList);
        }

        /// <summary>
        /// Bulk set starts one thread per row, with no limit on how many. Every row gets the same
        /// text-box values, which are checked only for being non-empty.
        /// </summary>
        private void btn_SetAll_Click(object sender, EventArgs e)
        {
            DataGridView dataGridView = dataGV_VolFreq;
            if (tbox_freqAll.Text == "" || tbox_volAll.Text == "")
            {
                MessageBox.Show("没有填写要设置的频率或电压");
                return;
            }

            foreach (DataGridViewRow curRow in dataGridView.Rows)
            {
                ApiFreqSet_Thread aTh = new ApiFreqSet_Thread();
                aTh.fm = this;
                aTh.curRow = curRow;
                aTh.freq = tbox_freqAll.Text;
                aTh.vol = tbox_volAll.Text;
                aTh.api = "/api/FreqVoltageSet";
                aTh.note = "设置";
                Thread threadTemp = new Thread(new ThreadStart(aTh.runApi));
                threadTemp.IsBackground = true;
                threadTemp.Start();
            }

        }

        /// <summary>
        /// Bulk reboot uses the same worker with /api/reboot. The body still carries the current
        /// text-box values.
        /// </summary>
        private void btn_RebootAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow curRow in dataGV_VolFreq.Rows)
            {
                ApiFreqSet_Thread aTh = new ApiFreqSet_Thread();
                aTh.fm = this;
                aTh.curRow = curRow;
                aTh.freq = tbox_freqAll.Text;
                aTh.vol = tbox_volAll.Text;
                aTh.api = "/api/reboot";
                aTh.note = Program.resourceManager.GetString("reboot");
                Thread threadTemp = new Thread(new ThreadStart(aTh.runApi));
                threadTemp.IsBackground = true;
                threadTemp.Start();
            }
        }

        /// <summary>
        /// Rows are added before addButton, so the new button columns get cells in every existing
        /// row. Double buffering is turned on last.
        /// </summary>
        private void FormVolFreq_Shown(object sender, EventArgs e)
        {
            Console.WriteLine(gipList);
            volFreqAddRow(dataGV_VolFreq, gipList);

            addButton(dataGV_VolFreq.Columns);

            ClassFastDataGridView.DoubleBuffered(this.dataGV_VolFreq, true);
        }
    }
    /// <summary>
    /// Worker for one row's bulk request. fm and curRow are passed to ClsDGV.setCellValue for each
    /// status write.
    /// </summary>
    public class ApiFreqSet_Thread
    {
        public DataGridViewRow curRow { get; set; }

        public Form fm { get; set; }

        public string api { get; set; }

        public string vol { get; set; }

        public string freq { get; set; }

        public string note { get; set; }

        /// <summary>
        /// Every exception is caught, including a missing IP cell or a null reply reaching
        /// CmdTest.code, and the status shows the error text followed by its message.
        /// </summary>
        public void runApi()
        {
            try
            {
                // note is combined with fixed prefix and suffix text, so one worker serves both
                // set and reboot.
                ClassDataGridView.ClsDGV.setCellValue(fm, curRow, "col_SetResult", "正在" + note);
                string ipStr = curRow.Cells["col_IP"].Value.ToString();
                string url = @"http://" + ipStr + api;
                Dictionary<String, String> dt = new Dictionary<String, String>();
                dt["effi_pll"] = freq;
                dt["effi_volt"] = vol;
                ACmdRet.jCmdRet CmdTest = HttpUtil.HttpManagerAPI(url, JsonMapper.ToJson(dt));
                if (CmdTest.code == 0)
                {
                    ClassDataGridView.ClsDGV.setCellValue(fm, curRow, "col_SetResult", note + "成功");
                }
                else
                {
                    ClassDataGridView.ClsDGV.setCellValue(fm, curRow, "col_SetResult", note + "失败");
                }
            }
            catch (Exception e)
            {
                ClassDataGridView.ClsDGV.setCellValue(fm, curRow, "col_SetResult", "错误：" + e.Message);
            }
        }

    }
}
