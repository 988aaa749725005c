using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using HttpTest;

namespace PribeNex
{
    /// <summary>
    /// Sends one request per selected device and shows each device's outcome on its own line.
    /// </summary>
    public partial class FormLabels : Form
    {
        List<Dictionary<string, object>> selectedList;
        List<string> jsonList;
        string apiPath = string.Empty;

        public FormLabels(List<Dictionary<string, object>> selected, string mApiPath, List<string> jsons)
        {
            selectedList = selected;
            apiPath = mApiPath;
            jsonList = jsons;
            InitializeComponent();
            Icon = Properties.Resources.X_48;
        }

        /// <summary>
        /// jsons[i] is the body for selected[i]; the dialog stays open until the user closes it.
        /// </summary>
        public static void showLabelsDialog(Form owner, List<Dictionary<string, object>> selected, string apiPath, List<string> jsons)
        {
            using (FormLabels fm = new FormLabels(selected, apiPath, jsons))
            {
                fm.StartPosition = FormStartPosition.CenterParent;
                fm.ShowDialog(owner);
            }
        }

        private void FormLabels_Shown(object sender, EventArgs e)
        {
            for (int i = 0; i < selectedList.Count; i++)
            {
                Label labl = new Label();
                labl.Name = "LB_IP_" + i.ToString();
                labl.Tag = i;
                labl.Text = selectedList[i]["col_ip"] + " : ...";
                labl.Location = new Point(5, 30 * i);
                labl.Font = new Font("Microsoft YaHei", 9.75F);
                labl.AutoSize = true;
                panelLabels.Controls.Add(labl);
                new Thread(send_thread) { IsBackground = true }.Start(labl);
            }
        }

        /// <summary>
        /// Runs on a worker thread; the line is updated through Invoke, and not at all once the
        /// form is closed.
        /// </summary>
        private void send_thread(object lablArg)
        {
            Label labl = (Label)lablArg;
            int i = (int)labl.Tag;
            string ip = selectedList[i]["col_ip"].ToString();
            string result;
            try
            {
                var ret = HttpUtil.HttpManagerAPI("http://" + ip + apiPath, jsonList[i]);
                result = ret.code == 0 ? Program.resourceManager.GetString("show_successful") : "失败";
            }
            catch (Exception ex)
            {
                result = ex.Message;
            }
            try
            {
                this.Invoke(new EventHandler(delegate
                {
                    labl.Text = ip + " : " + result;
                }));
            }
            catch (Exception ex)
            {
                Console.WriteLine("FormLabels : " + ex.Message);
            }
        }
    }
}
