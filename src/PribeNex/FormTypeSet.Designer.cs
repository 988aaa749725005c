namespace PribeNex
{
    partial class FormTypeSet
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGV_TypeSet = new System.Windows.Forms.DataGridView();
            this.col_model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_username = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_password = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_SaveType = new System.Windows.Forms.Button();
            this.lab_TypeSet_sts = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGV_TypeSet)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGV_TypeSet
            // 
            this.dataGV_TypeSet.AllowUserToOrderColumns = true;
            this.dataGV_TypeSet.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.dataGV_TypeSet.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGV_TypeSet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGV_TypeSet.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGV_TypeSet.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGV_TypeSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGV_TypeSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_model,
            this.col_username,
            this.col_password});
            this.dataGV_TypeSet.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGV_TypeSet.Location = new System.Drawing.Point(12, 50);
            this.dataGV_TypeSet.Name = "dataGV_TypeSet";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGV_TypeSet.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGV_TypeSet.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGV_TypeSet.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGV_TypeSet.RowTemplate.Height = 23;
            this.dataGV_TypeSet.Size = new System.Drawing.Size(440, 379);
            this.dataGV_TypeSet.TabIndex = 2;
            // 
            // col_model
            // 
            this.col_model.HeaderText = Program.resourceManager.GetString("model");
            this.col_model.Name = "col_model";
            this.col_model.Width = 57;
            // 
            // col_username
            // 
            this.col_username.HeaderText = Program.resourceManager.GetString("username");
            this.col_username.Name = "col_username";
            this.col_username.Width = 69;
            // 
            // col_password
            // 
            this.col_password.HeaderText = Program.resourceManager.GetString("password");
            this.col_password.Name = "col_password";
            this.col_password.Width = 57;
            // 
            // btn_SaveType
            // 
            this.btn_SaveType.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_SaveType.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_SaveType.Location = new System.Drawing.Point(12, 12);
            this.btn_SaveType.Name = "btn_SaveType";
            this.btn_SaveType.Size = new System.Drawing.Size(73, 32);
            this.btn_SaveType.TabIndex = 1;
            this.btn_SaveType.Text = Program.resourceManager.GetString("save");
            this.btn_SaveType.UseVisualStyleBackColor = true;
            this.btn_SaveType.Click += new System.EventHandler(this.btn_SaveType_Click);
            // 
            // lab_TypeSet_sts
            // 
            this.lab_TypeSet_sts.AutoSize = true;
            this.lab_TypeSet_sts.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F);
            this.lab_TypeSet_sts.ForeColor = System.Drawing.Color.DarkGreen;
            this.lab_TypeSet_sts.Location = new System.Drawing.Point(91, 19);
            this.lab_TypeSet_sts.Name = "lab_TypeSet_sts";
            this.lab_TypeSet_sts.Size = new System.Drawing.Size(126, 19);
            this.lab_TypeSet_sts.TabIndex = 26;
            this.lab_TypeSet_sts.Text = Program.resourceManager.GetString("fill_table");
            // 
            // FormTypeSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_SaveType;
            this.ClientSize = new System.Drawing.Size(464, 441);
            this.Controls.Add(this.lab_TypeSet_sts);
            this.Controls.Add(this.btn_SaveType);
            this.Controls.Add(this.dataGV_TypeSet);
            this.MinimizeBox = false;
            this.Name = "FormTypeSet";
            this.Text = Program.resourceManager.GetString("model_settings");
            this.Shown += new System.EventHandler(this.FormTypeSet_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGV_TypeSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGV_TypeSet;
        private System.Windows.Forms.Button btn_SaveType;
        private System.Windows.Forms.Label lab_TypeSet_sts;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_model;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_username;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_password;
    }
}
