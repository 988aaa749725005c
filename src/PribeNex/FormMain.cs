/*
 * Keeps a list of device addresses in a settings file and shows one grid row per address. Each row
 * is filled by its own background thread, which asks that device's system-info endpoint. The
 * constructor reads config.json and fills in any null lists, so the handlers can use conf without
 * checks. Every dialog that changes settings writes the whole object back through saveConf.
 * Refresh and the voltage/frequency window take every row in the grid, while upgrade takes only
 * the ticked rows. Column visibility is stored as a comma-joined list of column names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using HttpTest;
using PribeNex.ClassDataGridView;
using PribeNex.configure;
using PribeNex.EthApi;
using PribeNex.rwFile;

namespace PribeNex
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// The settings file lies beside the program; a missing or empty file means empty settings.
        /// </summary>
        public static string confFile = Path.Combine(Application.StartupPath, "config.json");
        /// <summary>
        /// Shared by the constructor and every button handler; once the constructor has run, its
        /// IPs and Types lists and hideColName are never null.
        /// </summary>
        Conf.MConfig conf;

        public FormMain()
        {
            InitializeComponent();
            Icon = Properties.Resources.X_48;
            string confText = MFile.fileRead(confFile);
            // A file that is empty or holds only whitespace gives a fresh config instead of
            // sending an empty string to the parser.
            conf = confText.Trim() == "" ? new Conf.MConfig() : Conf.jsonToObj(confText);
            // Settings saved without these keys leave them null; defaulting them here lets the
            // loop below and the Split calls in the constructor and btn_cols_Click run without
            // null checks.
            if (conf.IPs == null) conf.IPs = new List<Conf.ConfIPs>();
            if (conf.Types == null) conf.Types = new List<Conf.ConfType>();
            if (conf.hideColName == null) conf.hideColName = "";
            foreach (Conf.ConfIPs ip in conf.IPs)
            {
                // Rows are added in settings order, so row i starts out matching conf.IPs[i].
                ClsDGV.AddRow(dataGV_Main, new List<Object>() { ip.addr, ip.note }, true);
            }
            // An empty hideColName splits into one empty string, which matches no column name, so
            // every column stays visible.
            hideColumns(conf.hideColName.Split(','));
        }

        private void saveConf()
        {
            MFile.fileWrite(Conf.ObjToJson(conf), confFile);
        }

        private void hideColumns(ICollection<string> hideList)
        {
            foreach (DataGridViewColumn col in dataGV_Main.Columns)
            {
                // The list is compared against exact column names, so hidden entries must be names
                // such as col_pool, not header texts.
                col.Visible = !hideList.Contains(col.Name);
            }
        }

        /// <summary>
        /// A ticked box is committed at once, since getColumns reads the cell values.
        /// </summary>
        private void dataGV_Main_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGV_Main.IsCurrentCellDirty)
            {
                dataGV_Main.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void btn_refresh_Click(object sender, EventArgs e)
        {
            List<String> ipList = ClsDGV.getAllIP(dataGV_Main);
            for (int i = 0; i < ipList.Count; i++)
            {
                // The loop variable is copied into locals, because every lambda that captured i
                // directly would share one variable and could read a later value.
                string ip = ipList[i];
                int rowIndex = i;
                // One thread per device means a slow or silent device holds up neither the others
                // nor the UI, and background threads do not keep the process alive on exit.
                new Thread(() => doRefresh(ip, rowIndex)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Runs on a worker thread; the row is written through Invoke. A device that does not
        /// answer gets the timeout text and its old values are cleared.
        /// </summary>
        private void doRefresh(string ip, int rowIndex)
        {
            var row = new Dictionary<String, Object>();
            try
            {
                // Summary and Version both parse this same reply; only the first element of the
                // Summary list is used.
                string json = HttpUtil.HttpGet("http://" + ip + "/api/system/info", 2);
                Summary.Key smy = Summary.jsonToObj(json)[0];
                row["col_model"] = EthApi.Version.jsonToObj(json).type;
                row["col_version"] = smy.VER;
                row["col_hashrate"] = smy.KHS;
                row["col_temp"] = smy.TEMP;
                row["col_fan"] = smy.FAN;
                row["col_uptime"] = smy.UPTIME;
                // For example, ACC 120 and REJ 3 show as "120 - 3".
                row["col_shares"] = smy.ACC + " - " + smy.REJ;
                row["col_pool"] = smy.stratumURL + ":" + smy.stratumPort;
                row["col_user"] = smy.stratumUser;
                row["col_power"] = smy.power;
                row["col_freq"] = smy.frequency;
                row["col_voltage"] = smy.coreVoltage;
                row["col_actualVoltage"] = smy.coreVoltageActual;
            }
            catch (Exception ex)
            {
                Console.WriteLine("refresh " + ip + " : " + ex.Message);
                foreach (DataGridViewColumn col in dataGV_Main.Columns)
                {
                    // Every column to the right of the remark column is cleared, which leaves the
                    // tick, IP and remark cells untouched; col_model is then overwritten with the
                    // timeout text.
                    if (col.Index > col_remark.Index) row[col.Name] = null;
                }
                row["col_model"] = Program.resourceManager.GetString("timeout");
            }
            try
            {
                // Invoke runs modifyRow on the UI thread, the only thread allowed to touch grid
                // cells; if the form has closed meanwhile, Invoke throws and the catch below
                // swallows it.
                this.Invoke(new EventHandler(delegate { ClsDGV.modifyRow(dataGV_Main, row, rowIndex); }));
            }
            catch (Exception ex)
            {
                Console.WriteLine("refresh : " + ex.Message);
            }
        }

        private void btn_reboot_Click(object sender, EventArgs e)
        {
            HttpUtil.Reboot(this, dataGV_Main, "");
        }

        private void btn_volFreq_Click(object sender, EventArgs e)
        {
            // The window gets every address in the grid, ticked or not.
            new FormVolFreq(ClsDGV.getAllIP(dataGV_Main)).Show();
        }

        private void btn_upgrade_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Title = Program.resourceManager.GetString("select_firmware");
            if (fileDialog.ShowDialog(this) == DialogResult.OK)
            {
                upgrade(fileDialog.FileName);
            }
        }

        /// <summary>
        /// Sends the file to every ticked device; FormUpgrade itself tells when none is ticked.
        /// </summary>
        internal void upgrade(string filePath)
        {
            var devList = new List<Dictionary<string, string>>();
            foreach (var selected in ClsDGV.getColumns(dataGV_Main, new List<string>() { "col_ip" }))
            {
                // Each ticked row becomes one upload job that pairs its address with the same
                // firmware path.
                devList.Add(new Dictionary<string, string>() { { "ipAddr", selected["col_ip"].ToString() }, { "filePath", filePath } });
            }
            FormUpgrade fm = new FormUpgrade(devList, "/api/system/OTA");
            // FormUpgrade can dispose itself while it is being built, as it does when the list is
            // empty, so Show is skipped then.
            if (!fm.IsDisposed) fm.Show();
        }

        /// <summary>
        /// FormTypeSet leaves retTypes empty when it is closed without saving.
        /// </summary>
        private void btn_typeSet_Click(object sender, EventArgs e)
        {
            FormTypeSet fm = new FormTypeSet(conf.Types);
            fm.ShowDialog(this);
            if (fm.retTypes.Count == 0) return;
            conf.Types = fm.retTypes;
            saveConf();
        }

        private void btn_cols_Click(object sender, EventArgs e)
        {
            FormColsVisible fm = new FormColsVisible(dataGV_Main, conf.hideColName.Split(','));
            fm.ShowDialog(this);
            // Whatever hideList holds after the dialog closes is applied and saved, because no
            // dialog result is checked here.
            hideColumns(fm.hideList);
            conf.hideColName = string.Join(",", fm.hideList);
            saveConf();
        }
    }
}
