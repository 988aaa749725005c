namespace PribeNex
{
    partial class FormCgLog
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.tbox_log = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btn_logSch_4 = new System.Windows.Forms.Button();
            this.btn_logSch_3 = new System.Windows.Forms.Button();
            this.btn_logSch_2 = new System.Windows.Forms.Button();
            this.btn_logSch_1 = new System.Windows.Forms.Button();
            this.btn_logSearch = new System.Windows.Forms.Button();
            this.tbox_logSearch = new System.Windows.Forms.TextBox();
            this.btn_getLog = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tbox_stats = new System.Windows.Forms.TextBox();
            this.chart_HsStats = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.btn_getStats = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_HsStats)).BeginInit();
            this.SuspendLayout();
            // 
            // tbox_log
            // 
            this.tbox_log.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbox_log.Location = new System.Drawing.Point(6, 44);
            this.tbox_log.Multiline = true;
            this.tbox_log.Name = "tbox_log";
            this.tbox_log.ReadOnly = true;
            this.tbox_log.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbox_log.Size = new System.Drawing.Size(740, 342);
            this.tbox_log.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(760, 418);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btn_logSch_4);
            this.tabPage1.Controls.Add(this.btn_logSch_3);
            this.tabPage1.Controls.Add(this.btn_logSch_2);
            this.tabPage1.Controls.Add(this.btn_logSch_1);
            this.tabPage1.Controls.Add(this.btn_logSearch);
            this.tabPage1.Controls.Add(this.tbox_logSearch);
            this.tabPage1.Controls.Add(this.btn_getLog);
            this.tabPage1.Controls.Add(this.tbox_log);
            this.tabPage1.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(752, 388);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Cg日志";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btn_logSch_4
            // 
            this.btn_logSch_4.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_logSch_4.Location = new System.Drawing.Point(596, 6);
            this.btn_logSch_4.Name = "btn_logSch_4";
            this.btn_logSch_4.Size = new System.Drawing.Size(60, 32);
            this.btn_logSch_4.TabIndex = 14;
            this.btn_logSch_4.Text = "搜索4";
            this.btn_logSch_4.UseVisualStyleBackColor = true;
            // 
            // btn_logSch_3
            // 
            this.btn_logSch_3.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_logSch_3.Location = new System.Drawing.Point(530, 6);
            this.btn_logSch_3.Name = "btn_logSch_3";
            this.btn_logSch_3.Size = new System.Drawing.Size(60, 32);
            this.btn_logSch_3.TabIndex = 14;
            this.btn_logSch_3.Text = "搜索3";
            this.btn_logSch_3.UseVisualStyleBackColor = true;
            // 
            // btn_logSch_2
            // 
            this.btn_logSch_2.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_logSch_2.Location = new System.Drawing.Point(464, 6);
            this.btn_logSch_2.Name = "btn_logSch_2";
            this.btn_logSch_2.Size = new System.Drawing.Size(60, 32);
            this.btn_logSch_2.TabIndex = 14;
            this.btn_logSch_2.Text = "搜索2";
            this.btn_logSch_2.UseVisualStyleBackColor = true;
            // 
            // btn_logSch_1
            // 
            this.btn_logSch_1.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_logSch_1.Location = new System.Drawing.Point(398, 6);
            this.btn_logSch_1.Name = "btn_logSch_1";
            this.btn_logSch_1.Size = new System.Drawing.Size(60, 32);
            this.btn_logSch_1.TabIndex = 14;
            this.btn_logSch_1.Text = "搜索1";
            this.btn_logSch_1.UseVisualStyleBackColor = true;
            // 
            // btn_logSearch
            // 
            this.btn_logSearch.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_logSearch.Location = new System.Drawing.Point(332, 6);
            this.btn_logSearch.Name = "btn_logSearch";
            this.btn_logSearch.Size = new System.Drawing.Size(60, 32);
            this.btn_logSearch.TabIndex = 3;
            this.btn_logSearch.Text = "搜索";
            this.btn_logSearch.UseVisualStyleBackColor = true;
            this.btn_logSearch.Click += new System.EventHandler(this.btn_logSearch_Click);
            // 
            // tbox_logSearch
            // 
            this.tbox_logSearch.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbox_logSearch.Location = new System.Drawing.Point(107, 10);
            this.tbox_logSearch.Name = "tbox_logSearch";
            this.tbox_logSearch.Size = new System.Drawing.Size(219, 25);
            this.tbox_logSearch.TabIndex = 2;
            // 
            // btn_getLog
            // 
            this.btn_getLog.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_getLog.Location = new System.Drawing.Point(6, 6);
            this.btn_getLog.Name = "btn_getLog";
            this.btn_getLog.Size = new System.Drawing.Size(95, 32);
            this.btn_getLog.TabIndex = 1;
            this.btn_getLog.Text = "更新日志";
            this.btn_getLog.UseVisualStyleBackColor = true;
            this.btn_getLog.Click += new System.EventHandler(this.btn_getLog_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tbox_stats);
            this.tabPage2.Controls.Add(this.chart_HsStats);
            this.tabPage2.Controls.Add(this.btn_getStats);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(752, 388);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "算力曲线";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tbox_stats
            // 
            this.tbox_stats.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbox_stats.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbox_stats.Location = new System.Drawing.Point(107, 10);
            this.tbox_stats.Name = "tbox_stats";
            this.tbox_stats.Size = new System.Drawing.Size(639, 25);
            this.tbox_stats.TabIndex = 14;
            // 
            // chart_HsStats
            // 
            this.chart_HsStats.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            chartArea1.Name = "ChartArea1";
            this.chart_HsStats.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart_HsStats.Legends.Add(legend1);
            this.chart_HsStats.Location = new System.Drawing.Point(6, 44);
            this.chart_HsStats.Name = "chart_HashStats";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series1.Legend = "Legend1";
            series1.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series1.Name = "Series1";
            this.chart_HsStats.Series.Add(series1);
            this.chart_HsStats.Size = new System.Drawing.Size(743, 338);
            this.chart_HsStats.TabIndex = 5;
            this.chart_HsStats.Text = "chart1";
            this.chart_HsStats.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_HashStats_MouseMove);
            this.chart_HsStats.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.chart_HashStats_MouseWheel);
            // 
            // btn_getStats
            // 
            this.btn_getStats.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_getStats.Location = new System.Drawing.Point(6, 6);
            this.btn_getStats.Name = "btn_getStats";
            this.btn_getStats.Size = new System.Drawing.Size(95, 32);
            this.btn_getStats.TabIndex = 1;
            this.btn_getStats.Text = "更新曲线";
            this.btn_getStats.UseVisualStyleBackColor = true;
            this.btn_getStats.Click += new System.EventHandler(this.btn_getStats_Click);
            // 
            // FormCgLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 442);
            this.Controls.Add(this.tabControl1);
            this.Name = "FormCgLog";
            this.Text = "FormCgLog";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_HsStats)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TextBox tbox_log;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btn_getLog;
        private System.Windows.Forms.TextBox tbox_logSearch;
        private System.Windows.Forms.Button btn_logSch_4;
        private System.Windows.Forms.Button btn_logSch_3;
        private System.Windows.Forms.Button btn_logSch_2;
        private System.Windows.Forms.Button btn_logSch_1;
        private System.Windows.Forms.Button btn_logSearch;
        private System.Windows.Forms.Button btn_getStats;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart_HsStats;
        private System.Windows.Forms.TextBox tbox_stats;
    }
}
