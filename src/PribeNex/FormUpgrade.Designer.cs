namespace PribeNex
{
    partial class FormUpgrade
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
            this.panelUpgrade = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelUpgrade
            // 
            this.panelUpgrade.AutoScroll = true;
            this.panelUpgrade.Location = new System.Drawing.Point(13, 14);
            this.panelUpgrade.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelUpgrade.Name = "panelUpgrade";
            this.panelUpgrade.Size = new System.Drawing.Size(388, 434);
            this.panelUpgrade.TabIndex = 0;
            // 
            // FormUpgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(414, 462);
            this.Controls.Add(this.panelUpgrade);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUpgrade";
            this.ShowInTaskbar = false;
            this.Text = Program.resourceManager.GetString("upgrade_status");
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormUpgrade_FormClosing);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelUpgrade;
    }
}
