/*
 * Uploads one file per device and shows each device's progress in a row of controls built at run
 * time. The constructor starts a background thread that waits for the window handle and builds the
 * rows on the UI thread through Invoke. It then uploads to the devices one at a time. Each row's
 * status label is the shared signal: the thread sets it to "uploading" and polls every 200 ms
 * until the label the upload call was given reads something else. updateBusy is set while uploads
 * run, so closing the form first asks for confirmation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using PribeNex.ClassComm;
using HttpTest;
using System.IO;

namespace PribeNex
{
    public partial class FormUpgrade : Form
    {
        /// <summary>
        /// Bundles a device's address and file with its progress bar and status label; the status
        /// label's text is what doUpgrade polls.
        /// </summary>
        public struct upCtrlsStruct
        {
            public string ipaddr;
            public string upFilePath;
            public ProgressBar pgBar;
            public Label labl;
        };
        /// <summary>
        /// Scratch value reused for each row; adding it to the list copies the struct, so later
        /// rows do not change earlier ones.
        /// </summary>
        private upCtrlsStruct upControls;
        List<upCtrlsStruct> upControlsList = new List<upCtrlsStruct>();
        /// <summary>
        /// Read by FormUpgrade_FormClosing on the UI thread and written by the worker thread.
        /// </summary>
        private bool updateBusy = false;
        /// <summary>
        /// Appended directly after the device address, so it is expected to be the path part of the
        /// URL.
        /// </summary>
        string upgradeApi = string.Empty;
        public FormUpgrade(List<Dictionary<string, string>> devList, string mApi)
        {
            upgradeApi = mApi;
            InitializeComponent();
            Icon = Properties.Resources.X_48;
            // Runs before the form is shown, so the window handle may not exist yet when the
            // worker thread starts.
            StartUpgrade(devList);
        }

        private void StartUpgrade(List<Dictionary<string, string>> devList)
        {
            // A null or empty list shows a message and closes without starting a thread.
            if (devList == null || devList.Count == 0)
            {
                MessageBox.Show(Program.resourceManager.GetString("no_ip"));
                this.Close();
                return;
            }
            panelUpgrade.Controls.Clear();
            upControlsList.Clear();
            // IsBackground keeps this thread from holding the process open once the application
            // exits.
            new Thread(doUpgrade) { IsBackground = true }.Start(devList);
        }
        private void doUpgrade(object argList)
        {
            Console.WriteLine("doUpgrade 获取列表");
            List<Dictionary<string, string>> devList = (List<Dictionary<string, string>>)argList;
            while (!this.IsHandleCreated) ;
            Console.WriteLine("doUpgrade 获取列表完成，开始构建控件");
            for (int i = 0; i < devList.Count; i++)
            {
                // Rows start at y 30 and are 30 px apart, so index 2 sits at y 90. Each dictionary
                // must hold "ipAddr" and "filePath" keys.
                upControls = add_UpCtrls(5, 30 + 30 * i, i, panelUpgrade, devList[i]["ipAddr"].ToString());
                upControls.ipaddr = devList[i]["ipAddr"].ToString();
                upControls.upFilePath = devList[i]["filePath"].ToString();
                upControlsList.Add(upControls);
            }
            Console.WriteLine("doUpgrade 构建控件完成");
            updateBusy = true;

            foreach (upCtrlsStruct upCtrl in upControlsList)
            {
                // Stops quietly if the window has been destroyed mid-run.
                if (!this.IsHandleCreated) return;
                try
                {
                    this.Invoke(new EventHandler(delegate
                    {
                        upCtrl.labl.Text = "uploading";
                    }));
                }
                catch (InvalidOperationException)
                {
                    // The handle went between the check and the call.
                    return;
                }
                // Started after the status is set, so a quick upload's result is not overwritten.
                new Thread(upload_thread) { IsBackground = true }.Start(upCtrl);
                while (upCtrl.labl.Text == "uploading") Thread.Sleep(200);
            }
            // Second pass: blocks until no row's status reads "waiting".
            foreach (upCtrlsStruct upCtrl in upControlsList)
            {
                while (upCtrl.labl.Text == "waiting") Thread.Sleep(200);
            }
            // Cleared before the final message, so closing no longer asks for confirmation.
            updateBusy = false;
            if (!this.IsHandleCreated) return;
            this.Invoke(new EventHandler(delegate
            {
                MessageBox.Show(Program.resourceManager.GetString("upgrade_completed"));
            }));
        }
        private async void upload_thread(Object upCtrlsArg)
        {
            upCtrlsStruct upCtrls = (upCtrlsStruct)upCtrlsArg;
            await HttpUtil.Upload_Request(
                "http://" + upCtrls.ipaddr + this.upgradeApi,
                upCtrls.upFilePath,
                Path.GetFileName(upCtrls.upFilePath),
                this,
                upCtrls.pgBar,
                upCtrls.labl
                );
        }
        private upCtrlsStruct add_UpCtrls(int x, int y, int index, Panel panelUp, String text)
        {
            // Only the address and the two controls are filled here; doUpgrade adds the file path.
            upCtrlsStruct ret = default(upCtrlsStruct);
            Label labl_ip = new Label();
            labl_ip.Name = "UP_LBIP_" + index.ToString();
            // "D3" pads the index to three digits, so index 7 shows as "007 : " followed by the
            // address.
            labl_ip.Text = index.ToString("D3") + " : " + text;
            labl_ip.Tag = index;
            labl_ip.Location = new System.Drawing.Point(x, y);
            labl_ip.Font = new Font("Microsoft YaHei", 9.75F);
            labl_ip.Size = new Size(150, 26);

            ProgressBar pbar = new ProgressBar();
            pbar.Name = "UP_PBAR_" + index.ToString();
            pbar.Tag = index;
            pbar.Location = new System.Drawing.Point(x + 150, y);
            pbar.Font = new Font("Microsoft YaHei", 9.75F);
            pbar.Size = new Size(100,20);

            Label labl_status = new Label();
            labl_status.Name = "UP_LBSTS_" + index.ToString();
            labl_status.Text = "ready";
            labl_status.Tag = index;
            // The address label is 150 px wide and the bar 100 px, so with a 10 px gap the status
            // label starts at x + 260.
            labl_status.Location = new System.Drawing.Point(x + 150 + 100 + 10, y);
            labl_status.Font = new Font("Microsoft YaHei", 9.75F);
            labl_status.Size = new Size(80, 26);

            // Controls are built on the worker thread but added to the panel on the UI thread.
            this.Invoke(new EventHandler(delegate
            {
                panelUp.Controls.Add(labl_ip);
                panelUp.Controls.Add(labl_status);
                panelUp.Controls.Add(pbar);
            }));
            ret.ipaddr = text;
            ret.pgBar = pbar;
            ret.labl = labl_status;
            return ret;
        }

        private void FormUpgrade_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While uploads run, closing is cancelled unless the user confirms; otherwise the form
            // closes.
            if (updateBusy && PribeNex.ClassComm.mCommon.confirmMsg(Program.resourceManager.GetString("exit_sure"), Program.resourceManager.GetString("confirm")) == false)
            {
                e.Cancel = true;
                return;
            }
            e.Cancel = false;
        }
    }
}
