/*
 * Fetches a device's log and its hash-rate history over HTTP from the IP address given to the
 * constructor, shows the log in a text box that can be filtered by line, and plots the hash rates
 * as spline curves. The fetched log is kept in cgLog, so each search filters the full last-fetched
 * text rather than what is currently displayed. For the curves, updateHashStats unwraps the
 * response through ACmdRet.jsonToObj(...).data and builds one dictionary per timestamp, holding
 * "Time" plus one value per series. chart_addData then turns each dictionary into points, one per
 * named series plus a "Total" series, and adds them through chart_addPoint. The mouse wheel zooms
 * the time axis, and mouse movement moves the cursor and shows its time in tbox_stats.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using LitJson;
using HttpTest;
using PribeNex.ApiCmdRet;

namespace PribeNex
{
    public partial class FormCgLog : Form
    {
        /// <summary>
        /// Shape JsonMapper maps the log response onto; logs carries the whole log as one string
        /// with "\n" line breaks.
        /// </summary>
        public class JsonCgLog
        {
            public bool success { get; set; }
            public string logs { get; set; }
        }

        public class JsonHsStats
        {
            public bool success { get; set; }
            public string logs { get; set; }
        }


        /// <summary>
        /// Last fetched log with "\r\n" line ends; it stays empty until a fetch succeeds, so a
        /// search before then empties the box.
        /// </summary>
        string cgLog = string.Empty;

        /// <summary>
        /// Set once in the constructor and used by both fetch buttons to build their URLs.
        /// </summary>
        string devIP = string.Empty;

        public FormCgLog(string ipAddr)
        {
            devIP = ipAddr;

            InitializeComponent();

            this.Icon = Properties.Resources.X_48;

            this.Text = "当前IP：" + devIP;

            // The numbered search buttons start disabled, and InitializeComponent attaches no
            // Click handler to them.
            this.btn_logSch_1.Enabled = false;
            this.btn_logSch_2.Enabled = false;
            this.btn_logSch_3.Enabled = false;
            this.btn_logSch_4.Enabled = false;

            this.chart_HsStats.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            // Making X zoomable lets the wheel handler call ScaleView.Zoom; ZoomReset starts from
            // the full view.
            this.chart_HsStats.ChartAreas[0].AxisX.ScaleView.Zoomable = true;
            this.chart_HsStats.ChartAreas[0].AxisX.ScaleView.ZoomReset();

            this.chart_HsStats.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Gray;


            // chart_addData gives each series DateTime X values, so labels use minute intervals
            // and this month/day-hour:minute format.
            this.chart_HsStats.ChartAreas[0].AxisX.LabelStyle.IntervalType = DateTimeIntervalType.Minutes;
            this.chart_HsStats.ChartAreas[0].AxisX.LabelStyle.Format = "MM/dd-HH:mm";
 

            // The user cursor must be enabled for the MouseMove handler to place it.
            this.chart_HsStats.ChartAreas[0].CursorX.IsUserEnabled = true;
            this.chart_HsStats.ChartAreas[0].CursorX.LineWidth = 2;
            this.chart_HsStats.ChartAreas[0].CursorX.IntervalType = DateTimeIntervalType.Minutes;

        }

        /// <summary>
        /// Converts the 1970 epoch to local time and then adds the seconds; an Unspecified-kind
        /// date is treated as UTC, so at UTC+8 a value of 0 gives 1970-01-01 08:00.
        /// </summary>
        DateTime timestamp2time(long unixTimeStamp)
        {
            System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            return startTime.AddSeconds(unixTimeStamp);
        }



        /// <summary>
        /// Any failure, including a null logs field, shows a message box and leaves cgLog and
        /// tbox_log unchanged.
        /// </summary>
        void getCgLog(string ipAddr)
        {
            string url = @"http://" + ipAddr + @"/api/cgminerLog";
            try
            {
                JsonCgLog jobj = JsonMapper.ToObject<JsonCgLog>(HttpUtil.HttpGet(url, 5));

                // The multiline TextBox needs CRLF line breaks, and btn_logSearch_Click splits on
                // "\r\n", so both depend on this conversion.
                cgLog = jobj.logs.Replace("\n", "\r\n");
                tbox_log.Text = cgLog;

            }
            catch (System.Exception e)
            {
                MessageBox.Show("机器不支持此操作，请更新Web或固件：" + e.Message, "错误信息");
            }


        }

   void updateHashStats(string ipAddr)
        {
            string resp = string.Empty;


            JsonData jarr = new JsonData();
            List<Dictionary<string, object>> jarr1;

            string url = @"http://" + ipAddr + @"/api/getHashRatesFunc";
            try
            {
                resp = HttpUtil.HttpGet(url, 5);
            }
            catch (System.Exception e)
            {
                MessageBox.Show("机器不支持此操作，请更新Web或固件：" + e.Message, "错误信息");
                return;
            }


            // The data member is serialized again and parsed as a JsonData array; a parse failure
            // returns before the chart is cleared, so the old curves stay.
            try { jarr = JsonMapper.ToObject(ACmdRet.jsonToObj(resp).data.ToString()); }
            catch (System.Exception e)
            {
                MessageBox.Show("数据错误：" + e.Message, "错误信息");
                return;
            }



            jarr1 = new List<Dictionary<string, object>>();
            // Each element is expected to be an object keyed by Unix-second strings, each mapping
            // to an object of series name to value; reparsing via ToJson gives a JsonData whose
            // Keys can be enumerated.
            foreach (JsonData j in jarr)
            {
                JsonData jrenames = JsonMapper.ToObject(j.ToJson());

                foreach (string key in jrenames.Keys)
                {
                    if (jrenames[key] != null)
                    {
                        // Keys shorter than five characters are skipped; a longer key that is not
                        // numeric leaves timestamp at 0, so it is plotted at the epoch.
                        if (key.Length >= 5)
                        {
                            Dictionary<string, object> jCell = new Dictionary<string, object>();

                            long timestamp = 0;
                            long.TryParse(key, out timestamp);
                            jCell["Time"] = timestamp2time(timestamp);

                            JsonData jval = JsonMapper.ToObject(jrenames[key].ToJson());
                            foreach (string key2 in jval.Keys)
                            {
                                // Each inner key later becomes a series name, and its JsonData
                                // value is read back through ToString.
                                jCell[key2] = jval[key2];
                            }

                            if (jCell != null) jarr1.Add(jCell);
                        }
                    }
                }
            }

            foreach (Dictionary<string, object> dc in jarr1)
            {
                foreach (string key in dc.Keys)
                {
                    Console.WriteLine(dc[key]);
                }
            }

            // Clearing removes the designer's Series1 and any earlier results, so a refresh does
            // not duplicate points; chart_addData recreates series by name.
            this.chart_HsStats.Series.Clear();


            for (int i = 0; i < jarr1.Count; i++)
            {
                chart_addData(ref chart_HsStats, jarr1[i], i);
            }


        }







        /// <summary>
        /// Each value is divided by 1,000,000 and rounded to 2 places, then summed into Total; for
        /// example, 12,345,678 and 8,000,000 become 12.35 and 8, which gives a Total point of
        /// 20.35.
        /// </summary>
        void chart_addData(ref Chart ichart, Dictionary<string, object> dictHashStats, int pointIndex)
        {
            List<string> hashStats = new List<string>();

            double iChipsTotal = 0;
            foreach (string key in dictHashStats.Keys)
            {
                if (key == "Time") continue;

                Series hashRate_series = ichart.Series.FindByName(key);
                if (hashRate_series == null)
                {
                    hashRate_series = ichart.Series.Add(key);
                    hashRate_series.XValueType = ChartValueType.DateTime;

                }

                double iChipHS = 0;
                // An unparseable value stays 0 and is still plotted.
                double.TryParse(dictHashStats[key].ToString() , out iChipHS);
                iChipHS = iChipHS / 1000000;

                iChipHS = Math.Round(iChipHS, 2);


                iChipsTotal += iChipHS;

                chart_addPoint(ref ichart, hashRate_series, dictHashStats["Time"], iChipHS);
            }

            // A timestamp whose values sum to 0 adds no Total point, so the Total curve skips it.
            if (iChipsTotal > 0)
            {
                Series hashRate_series = ichart.Series.FindByName("Total");
                if (hashRate_series == null)
                {
                    hashRate_series = ichart.Series.Add("Total");
                    hashRate_series.XValueType = ChartValueType.DateTime;
                }

                chart_addPoint(ref ichart, hashRate_series, dictHashStats["Time"], iChipsTotal);
            }

        }

        /// <summary>
        /// Reapplies the style on every call, pins Y at 0 and raises the Y maximum only when ydata
        /// exceeds it, never lowering it.
        /// </summary>
        void chart_addPoint(ref Chart ichart, Series single_series,object pointX,double ydata)
        {
            single_series.ChartType = SeriesChartType.Spline;

            single_series.BorderWidth = 2;
            ChartArea ca = ichart.ChartAreas[0];
            ca.AxisY.Minimum = 0;
            ca.AxisY.Maximum = ydata > ca.AxisY.Maximum ? ydata : ca.AxisY.Maximum;  //算力动态最大值

            // The cast requires pointX to be a DateTime, which holds because "Time" always comes
            // from timestamp2time.
            single_series.Points.AddXY((DateTime)pointX, ydata);
        }






        /// <summary>
        /// The fetch runs synchronously on the UI thread, so the button is re-enabled only after it
        /// returns, including after any error box closes.
        /// </summary>
        private void btn_getLog_Click(object sender, EventArgs e)
        {

            btn_getLog.Enabled = false;

            getCgLog(devIP);

            btn_getLog.Enabled = true;
        }

        private void btn_logSearch_Click(object sender, EventArgs e)
        {
            // Empty search text leaves the box as it is; it does not restore the full log.
            if (tbox_logSearch.Text.Length == 0) return;

            string[] logLines = cgLog.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            tbox_log.Clear();
            string newInfo = string.Empty;
            foreach (string s in logLines)
            {
                // Case-sensitive substring match; each matching line is kept with a trailing CRLF.
                if (s.IndexOf(tbox_logSearch.Text) >= 0)
                {
                    newInfo = newInfo + s + "\r\n";
                }
            }
            tbox_log.Text = newInfo;
        }

        private void btn_getStats_Click(object sender, EventArgs e)
        {
            btn_getStats.Enabled = false;

            updateHashStats(devIP);

            btn_getStats.Enabled = true;
        }

        /// <summary>
        /// The step is 1/30 of the full X range; scrolling down widens the view by one step on each
        /// side, and scrolling up narrows it. With range 0..30 and view 10..20, down gives 9..21
        /// and up gives 11..19. Exceptions from Zoom are swallowed.
        /// </summary>
        private void chart_HashStats_MouseWheel(object sender, MouseEventArgs e)
        {
            Chart chart = sender as Chart;
            //这里可能会出现异常，用try catch处理一下    
            //往下滚鼠标
            try
            {
                if (e.Delta < 0)
                {
                    double maxData = chart.ChartAreas[0].AxisX.Maximum;
                    double minData = chart.ChartAreas[0].AxisX.Minimum;
                    double curMin = chart.ChartAreas[0].AxisX.ScaleView.ViewMinimum;
                    double curMax = chart.ChartAreas[0].AxisX.ScaleView.ViewMaximum;
                    double zoomFactor = (maxData - minData) / 30.0;
                    double zoomPosition = curMin - zoomFactor;         //当前窗体坐标减一个步长
                    double zoomPosition2 = curMax + zoomFactor;        //当前窗体坐标加一个步长
                    chart.ChartAreas[0].AxisX.ScaleView.Zoom(zoomPosition, zoomPosition2);
                }
            }
            catch
            {
            }

            //往上滚鼠标
            try
            {
                if (e.Delta > 0)
                {
                    double maxData = chart.ChartAreas[0].AxisX.Maximum;
                    double minData = chart.ChartAreas[0].AxisX.Minimum;
                    double curMin = chart.ChartAreas[0].AxisX.ScaleView.ViewMinimum;
                    double curMax = chart.ChartAreas[0].AxisX.ScaleView.ViewMaximum;
                    double zoomFactor = (maxData - minData) / 30.0;
                    double zoomPosition = curMin + zoomFactor;         //当前窗体坐标加一个步长
                    double zoomPosition2 = curMax - zoomFactor;       //当前窗体坐标减一个步长
                    chart.ChartAreas[0].AxisX.ScaleView.Zoom(zoomPosition, zoomPosition2);
                }
            }
            catch
            {
            }
        }

        //曲线光标
        private void chart_HashStats_MouseMove(object sender, MouseEventArgs e)
        {
            // X values are DateTimes, so the pixel position converts to an OLE Automation date
            // that FromOADate can format; failures, for example with no data, are ignored.
            Chart chart = sender as Chart;
            try
            {
                //取得当前X值
                double xValue = chart.ChartAreas[0].AxisX.PixelPositionToValue(e.X);
                //把当前X值赋值给corsorX管理器
                chart.ChartAreas[0].CursorX.Position = xValue;
                //将时间进行转换
                this.tbox_stats.Text = DateTime.FromOADate(xValue).ToString("MM/dd-HH:mm") + " ";
            }
            catch
            {
            }
        }
    }
}
