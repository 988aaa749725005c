namespace PribeNex
{
    partial class FormColsVisible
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
            this.panelColsVisible = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panelColsVisible.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelColsVisible
            // 
            this.panelColsVisible.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelColsVisible.AutoScroll = true;
            this.panelColsVisible.Controls.Add(this.label1);
            this.panelColsVisible.Location = new System.Drawing.Point(12, 12);
            this.panelColsVisible.Name = "panelColsVisible";
            this.panelColsVisible.Size = new System.Drawing.Size(280, 417);
            this.panelColsVisible.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(62, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = Program.resourceManager.GetString("select_col");
            // 
            // FormColsVisible
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 441);
            this.Controls.Add(this.panelColsVisible);
            this.MinimizeBox = false;
            this.Name = "FormColsVisible";
            this.Text = "FormColsVisible";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormColsVisible_FormClosing);
            this.Shown += new System.EventHandler(this.FormColsVisible_Shown);
            this.panelColsVisible.ResumeLayout(false);
            this.panelColsVisible.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelColsVisible;
        private System.Windows.Forms.Label label1;
    }
}
