namespace PribeNex
{
    partial class FormVolFreq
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGV_VolFreq = new System.Windows.Forms.DataGridView();
            this.col_ip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_bin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_RunTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_HashNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_AllHash = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_SingleHash = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_hErr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_hErrR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_PwrType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Vol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_VolSet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_FreqSet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_VolNew = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_FreqNew = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_SetResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_getData = new System.Windows.Forms.Button();
            this.tbox_freqAll = new System.Windows.Forms.TextBox();
            this.btn_SetAll = new System.Windows.Forms.Button();
            this.tbox_volAll = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_RebootAll = new System.Windows.Forms.Button();
            this.label_powerType = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGV_VolFreq)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGV_VolFreq
            // 
            this.dataGV_VolFreq.AllowUserToAddRows = false;
            this.dataGV_VolFreq.AllowUserToOrderColumns = true;
            this.dataGV_VolFreq.AllowUserToResizeRows = false;
            this.dataGV_VolFreq.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dataGV_VolFreq.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGV_VolFreq.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGV_VolFreq.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGV_VolFreq.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_ip,
            this.col_bin,
            this.col_RunTime,
            this.col_HashNum,
            this.col_AllHash,
            this.col_SingleHash,
            this.col_hErr,
            this.col_hErrR,
            this.col_PwrType,
            this.col_Vol,
            this.col_VolSet,
            this.col_FreqSet,
            this.col_VolNew,
            this.col_FreqNew,
            this.col_SetResult});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGV_VolFreq.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGV_VolFreq.Location = new System.Drawing.Point(12, 43);
            this.dataGV_VolFreq.Name = "dataGV_VolFreq";
            this.dataGV_VolFreq.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.dataGV_VolFreq.RowTemplate.Height = 23;
            this.dataGV_VolFreq.Size = new System.Drawing.Size(984, 507);
            this.dataGV_VolFreq.TabIndex = 6;
            this.dataGV_VolFreq.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGV_VolFreq_CellMouseClick);
            this.dataGV_VolFreq.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGV_VolFreq_CellMouseDoubleClick);
            // 
            // col_ip
            // 
            this.col_ip.HeaderText = "IP";
            this.col_ip.Name = "col_ip";
            this.col_ip.ReadOnly = true;
            // 
            // col_bin
            // 
            this.col_bin.HeaderText = "BIN";
            this.col_bin.Name = "col_bin";
            this.col_bin.ReadOnly = true;
            this.col_bin.Width = 50;
            // 
            // col_RunTime
            // 
            this.col_RunTime.HeaderText = "时长";
            this.col_RunTime.Name = "col_RunTime";
            this.col_RunTime.ReadOnly = true;
            this.col_RunTime.Width = 40;
            // 
            // col_HashNum
            // 
            this.col_HashNum.HeaderText = "数量";
            this.col_HashNum.Name = "col_HashNum";
            this.col_HashNum.ReadOnly = true;
            this.col_HashNum.Width = 40;
            // 
            // col_AllHash
            // 
            this.col_AllHash.HeaderText = "总算力";
            this.col_AllHash.Name = "col_AllHash";
            this.col_AllHash.ReadOnly = true;
            this.col_AllHash.Width = 60;
            // 
            // col_SingleHash
            // 
            this.col_SingleHash.HeaderText = "单板算力";
            this.col_SingleHash.Name = "col_SingleHash";
            this.col_SingleHash.ReadOnly = true;
            this.col_SingleHash.Width = 120;
            // 
            // col_hErr
            // 
            this.col_hErr.HeaderText = "Nonce";
            this.col_hErr.Name = "col_hErr";
            this.col_hErr.ReadOnly = true;
            this.col_hErr.Width = 120;
            // 
            // col_hErrR
            // 
            this.col_hErrR.HeaderText = "NonceR";
            this.col_hErrR.Name = "col_hErrR";
            this.col_hErrR.Width = 60;
            // 
            // col_PwrType
            // 
            this.col_PwrType.HeaderText = "电源";
            this.col_PwrType.Name = "col_PwrType";
            this.col_PwrType.Width = 40;
            // 
            // col_Vol
            // 
            this.col_Vol.HeaderText = "当前电压";
            this.col_Vol.Name = "col_Vol";
            this.col_Vol.ReadOnly = true;
            this.col_Vol.Width = 120;
            // 
            // col_VolSet
            // 
            this.col_VolSet.HeaderText = "设定电压";
            this.col_VolSet.Name = "col_VolSet";
            this.col_VolSet.ReadOnly = true;
            this.col_VolSet.Width = 70;
            // 
            // col_FreqSet
            // 
            this.col_FreqSet.HeaderText = "设定频率";
            this.col_FreqSet.Name = "col_FreqSet";
            this.col_FreqSet.ReadOnly = true;
            this.col_FreqSet.Width = 70;
            // 
            // col_VolNew
            // 
            this.col_VolNew.HeaderText = "新电压";
            this.col_VolNew.Name = "col_VolNew";
            this.col_VolNew.Width = 70;
            // 
            // col_FreqNew
            // 
            this.col_FreqNew.HeaderText = "新频率";
            this.col_FreqNew.Name = "col_FreqNew";
            this.col_FreqNew.Width = 70;
            // 
            // col_SetResult
            // 
            this.col_SetResult.HeaderText = "配置结果";
            this.col_SetResult.Name = "col_SetResult";
            this.col_SetResult.ReadOnly = true;
            this.col_SetResult.Width = 200;
            // 
            // btn_getData
            // 
            this.btn_getData.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btn_getData.Location = new System.Drawing.Point(12, 12);
            this.btn_getData.Name = "btn_getData";
            this.btn_getData.Size = new System.Drawing.Size(70, 25);
            this.btn_getData.TabIndex = 1;
            this.btn_getData.Text = "刷新数据";
            this.btn_getData.UseVisualStyleBackColor = true;
            this.btn_getData.Click += new System.EventHandler(this.btn_getData_Click);
            // 
            // tbox_freqAll
            // 
            this.tbox_freqAll.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.tbox_freqAll.Location = new System.Drawing.Point(711, 12);
            this.tbox_freqAll.Name = "tbox_freqAll";
            this.tbox_freqAll.Size = new System.Drawing.Size(80, 25);
            this.tbox_freqAll.TabIndex = 3;
            // 
            // btn_SetAll
            // 
            this.btn_SetAll.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btn_SetAll.Location = new System.Drawing.Point(797, 12);
            this.btn_SetAll.Name = "btn_SetAll";
            this.btn_SetAll.Size = new System.Drawing.Size(70, 25);
            this.btn_SetAll.TabIndex = 4;
            this.btn_SetAll.Text = "全部设置";
            this.btn_SetAll.UseVisualStyleBackColor = true;
            this.btn_SetAll.Click += new System.EventHandler(this.btn_SetAll_Click);
            // 
            // tbox_volAll
            // 
            this.tbox_volAll.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.tbox_volAll.Location = new System.Drawing.Point(584, 12);
            this.tbox_volAll.Name = "tbox_volAll";
            this.tbox_volAll.Size = new System.Drawing.Size(80, 25);
            this.tbox_volAll.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F);
            this.label6.Location = new System.Drawing.Point(543, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 19);
            this.label6.TabIndex = 19;
            this.label6.Text = "电压";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F);
            this.label1.Location = new System.Drawing.Point(670, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 19);
            this.label1.TabIndex = 20;
            this.label1.Text = "频率";
            // 
            // btn_RebootAll
            // 
            this.btn_RebootAll.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btn_RebootAll.Location = new System.Drawing.Point(873, 12);
            this.btn_RebootAll.Name = "btn_RebootAll";
            this.btn_RebootAll.Size = new System.Drawing.Size(70, 25);
            this.btn_RebootAll.TabIndex = 5;
            this.btn_RebootAll.Text = "全部重启";
            this.btn_RebootAll.UseVisualStyleBackColor = true;
            this.btn_RebootAll.Click += new System.EventHandler(this.btn_RebootAll_Click);
            // 
            // label_powerType
            // 
            this.label_powerType.AutoSize = true;
            this.label_powerType.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F);
            this.label_powerType.Location = new System.Drawing.Point(123, 15);
            this.label_powerType.Name = "label_powerType";
            this.label_powerType.Size = new System.Drawing.Size(336, 19);
            this.label_powerType.TabIndex = 21;
            this.label_powerType.Text = "电源类型：1-单片机（高斯宝）；2-数字电位器（天铜）";
            // 
            // FormVolFreq
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 562);
            this.Controls.Add(this.label_powerType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbox_volAll);
            this.Controls.Add(this.tbox_freqAll);
            this.Controls.Add(this.btn_RebootAll);
            this.Controls.Add(this.btn_SetAll);
            this.Controls.Add(this.btn_getData);
            this.Controls.Add(this.dataGV_VolFreq);
            this.Name = "FormVolFreq";
            this.Text = "FormVolFreq";
            this.Shown += new System.EventHandler(this.FormVolFreq_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGV_VolFreq)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dataGV_VolFreq;
        private System.Windows.Forms.Button btn_getData;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ip;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_bin;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_RunTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_HashNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_AllHash;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_SingleHash;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_hErr;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_hErrR;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_PwrType;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Vol;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_VolSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_FreqSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_VolNew;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_FreqNew;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_SetResult;
        private System.Windows.Forms.TextBox tbox_freqAll;
        private System.Windows.Forms.Button btn_SetAll;
        private System.Windows.Forms.TextBox tbox_volAll;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_RebootAll;
        private System.Windows.Forms.Label label_powerType;
    }
}
