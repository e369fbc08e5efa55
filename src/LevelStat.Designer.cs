namespace Cleaner
{
    partial class LevelStat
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
            this.St = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // St
            // 
            this.St.Dock = System.Windows.Forms.DockStyle.Fill;
            this.St.Location = new System.Drawing.Point(0, 0);
            this.St.Name = "St";
            this.St.Size = new System.Drawing.Size(250, 434);
            this.St.TabIndex = 1;
            this.St.Text = "";
            // 
            // LevelStat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(250, 434);
            this.Controls.Add(this.St);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "LevelStat";
            this.ShowInTaskbar = false;
            this.Text = "LevelStat";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RichTextBox St;
    }
}
