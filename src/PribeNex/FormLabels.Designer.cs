namespace PribeNex
{
    partial class FormLabels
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
            this.panelLabels = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelLabels
            // 
            this.panelLabels.AutoScroll = true;
            this.panelLabels.Location = new System.Drawing.Point(13, 14);
            this.panelLabels.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelLabels.Name = "panelLabels";
            this.panelLabels.Size = new System.Drawing.Size(388, 434);
            this.panelLabels.TabIndex = 0;
            // 
            // FormLabels
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 462);
            this.Controls.Add(this.panelLabels);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLabels";
            this.ShowInTaskbar = false;
            this.Text = Program.resourceManager.GetString("execution_result");
            this.Shown += new System.EventHandler(this.FormLabels_Shown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelLabels;
    }
}
