namespace PribeNex
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dataGV_Main = new System.Windows.Forms.DataGridView();
            this.selCol = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_ip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_version = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_hashrate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_temp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_fan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_uptime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_shares = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_pool = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_user = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_power = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_freq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_voltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_actualVoltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_refresh = new System.Windows.Forms.Button();
            this.btn_reboot = new System.Windows.Forms.Button();
            this.btn_volFreq = new System.Windows.Forms.Button();
            this.btn_upgrade = new System.Windows.Forms.Button();
            this.btn_typeSet = new System.Windows.Forms.Button();
            this.btn_cols = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGV_Main)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGV_Main
            // 
            this.dataGV_Main.AllowUserToAddRows = false;
            this.dataGV_Main.AllowUserToResizeRows = false;
            this.dataGV_Main.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dataGV_Main.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGV_Main.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGV_Main.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.selCol,
            this.col_ip,
            this.col_remark,
            this.col_model,
            this.col_version,
            this.col_hashrate,
            this.col_temp,
            this.col_fan,
            this.col_uptime,
            this.col_shares,
            this.col_pool,
            this.col_user,
            this.col_power,
            this.col_freq,
            this.col_voltage,
            this.col_actualVoltage});
            this.dataGV_Main.Location = new System.Drawing.Point(12, 50);
            this.dataGV_Main.Name = "dataGV_Main";
            this.dataGV_Main.RowTemplate.Height = 23;
            this.dataGV_Main.Size = new System.Drawing.Size(1160, 500);
            this.dataGV_Main.TabIndex = 0;
            this.dataGV_Main.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGV_Main_CurrentCellDirtyStateChanged);
            // 
            // selCol
            // 
            this.selCol.HeaderText = "";
            this.selCol.Name = "selCol";
            this.selCol.Width = 30;
            // 
            // col_ip
            // 
            this.col_ip.HeaderText = Program.resourceManager.GetString("ip_bits");
            this.col_ip.Name = "col_ip";
            this.col_ip.ReadOnly = true;
            // 
            // col_remark
            // 
            this.col_remark.HeaderText = Program.resourceManager.GetString("remark");
            this.col_remark.Name = "col_remark";
            // 
            // col_model
            // 
            this.col_model.HeaderText = Program.resourceManager.GetString("model");
            this.col_model.Name = "col_model";
            this.col_model.ReadOnly = true;
            // 
            // col_version
            // 
            this.col_version.HeaderText = Program.resourceManager.GetString("sw_version");
            this.col_version.Name = "col_version";
            this.col_version.ReadOnly = true;
            // 
            // col_hashrate
            // 
            this.col_hashrate.HeaderText = Program.resourceManager.GetString("avg_hashrate");
            this.col_hashrate.Name = "col_hashrate";
            this.col_hashrate.ReadOnly = true;
            // 
            // col_temp
            // 
            this.col_temp.HeaderText = Program.resourceManager.GetString("chip_temperature");
            this.col_temp.Name = "col_temp";
            this.col_temp.ReadOnly = true;
            // 
            // col_fan
            // 
            this.col_fan.HeaderText = Program.resourceManager.GetString("fan_speed");
            this.col_fan.Name = "col_fan";
            this.col_fan.ReadOnly = true;
            // 
            // col_uptime
            // 
            this.col_uptime.HeaderText = Program.resourceManager.GetString("uptime");
            this.col_uptime.Name = "col_uptime";
            this.col_uptime.ReadOnly = true;
            // 
            // col_shares
            // 
            this.col_shares.HeaderText = Program.resourceManager.GetString("shares_accepted");
            this.col_shares.Name = "col_shares";
            this.col_shares.ReadOnly = true;
            // 
            // col_pool
            // 
            this.col_pool.HeaderText = Program.resourceManager.GetString("pool");
            this.col_pool.Name = "col_pool";
            this.col_pool.ReadOnly = true;
            // 
            // col_user
            // 
            this.col_user.HeaderText = Program.resourceManager.GetString("user");
            this.col_user.Name = "col_user";
            this.col_user.ReadOnly = true;
            // 
            // col_power
            // 
            this.col_power.HeaderText = Program.resourceManager.GetString("power_consumption");
            this.col_power.Name = "col_power";
            this.col_power.ReadOnly = true;
            // 
            // col_freq
            // 
            this.col_freq.HeaderText = Program.resourceManager.GetString("set_frequency");
            this.col_freq.Name = "col_freq";
            this.col_freq.ReadOnly = true;
            // 
            // col_voltage
            // 
            this.col_voltage.HeaderText = Program.resourceManager.GetString("set_voltage");
            this.col_voltage.Name = "col_voltage";
            this.col_voltage.ReadOnly = true;
            // 
            // col_actualVoltage
            // 
            this.col_actualVoltage.HeaderText = Program.resourceManager.GetString("actual_voltage");
            this.col_actualVoltage.Name = "col_actualVoltage";
            this.col_actualVoltage.ReadOnly = true;
            // 
            // btn_refresh
            // 
            this.btn_refresh.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_refresh.Location = new System.Drawing.Point(12, 12);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.Size = new System.Drawing.Size(120, 32);
            this.btn_refresh.TabIndex = 1;
            this.btn_refresh.Text = Program.resourceManager.GetString("refresh");
            this.btn_refresh.UseVisualStyleBackColor = true;
            this.btn_refresh.Click += new System.EventHandler(this.btn_refresh_Click);
            // 
            // btn_reboot
            // 
            this.btn_reboot.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_reboot.Location = new System.Drawing.Point(138, 12);
            this.btn_reboot.Name = "btn_reboot";
            this.btn_reboot.Size = new System.Drawing.Size(120, 32);
            this.btn_reboot.TabIndex = 2;
            this.btn_reboot.Text = Program.resourceManager.GetString("reboot");
            this.btn_reboot.UseVisualStyleBackColor = true;
            this.btn_reboot.Click += new System.EventHandler(this.btn_reboot_Click);
            // 
            // btn_volFreq
            // 
            this.btn_volFreq.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_volFreq.Location = new System.Drawing.Point(264, 12);
            this.btn_volFreq.Name = "btn_volFreq";
            this.btn_volFreq.Size = new System.Drawing.Size(170, 32);
            this.btn_volFreq.TabIndex = 3;
            this.btn_volFreq.Text = Program.resourceManager.GetString("configure_machine");
            this.btn_volFreq.UseVisualStyleBackColor = true;
            this.btn_volFreq.Click += new System.EventHandler(this.btn_volFreq_Click);
            // 
            // btn_upgrade
            // 
            this.btn_upgrade.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_upgrade.Location = new System.Drawing.Point(440, 12);
            this.btn_upgrade.Name = "btn_upgrade";
            this.btn_upgrade.Size = new System.Drawing.Size(150, 32);
            this.btn_upgrade.TabIndex = 4;
            this.btn_upgrade.Text = Program.resourceManager.GetString("upgrade_ESP_firmware");
            this.btn_upgrade.UseVisualStyleBackColor = true;
            this.btn_upgrade.Click += new System.EventHandler(this.btn_upgrade_Click);
            // 
            // btn_typeSet
            // 
            this.btn_typeSet.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_typeSet.Location = new System.Drawing.Point(596, 12);
            this.btn_typeSet.Name = "btn_typeSet";
            this.btn_typeSet.Size = new System.Drawing.Size(120, 32);
            this.btn_typeSet.TabIndex = 5;
            this.btn_typeSet.Text = Program.resourceManager.GetString("model_settings");
            this.btn_typeSet.UseVisualStyleBackColor = true;
            this.btn_typeSet.Click += new System.EventHandler(this.btn_typeSet_Click);
            // 
            // btn_cols
            // 
            this.btn_cols.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_cols.Location = new System.Drawing.Point(722, 12);
            this.btn_cols.Name = "btn_cols";
            this.btn_cols.Size = new System.Drawing.Size(120, 32);
            this.btn_cols.TabIndex = 6;
            this.btn_cols.Text = Program.resourceManager.GetString("customc_columns");
            this.btn_cols.UseVisualStyleBackColor = true;
            this.btn_cols.Click += new System.EventHandler(this.btn_cols_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 562);
            this.Controls.Add(this.btn_refresh);
            this.Controls.Add(this.btn_reboot);
            this.Controls.Add(this.btn_volFreq);
            this.Controls.Add(this.btn_upgrade);
            this.Controls.Add(this.btn_typeSet);
            this.Controls.Add(this.btn_cols);
            this.Controls.Add(this.dataGV_Main);
            this.Name = "FormMain";
            this.Text = "PribeNex " + Properties.Resources.ASSEMBLY_VERSION;
            ((System.ComponentModel.ISupportInitialize)(this.dataGV_Main)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dataGV_Main;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ip;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_model;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_version;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_hashrate;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_temp;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_fan;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_uptime;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_shares;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_pool;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_user;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_power;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_freq;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_voltage;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_actualVoltage;
        private System.Windows.Forms.Button btn_refresh;
        private System.Windows.Forms.Button btn_reboot;
        private System.Windows.Forms.Button btn_volFreq;
        private System.Windows.Forms.Button btn_upgrade;
        private System.Windows.Forms.Button btn_typeSet;
        private System.Windows.Forms.Button btn_cols;
    }
}
