namespace Cleaner
{
    partial class ScStatistic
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
            this.components = new System.ComponentModel.Container();
            this.St = new System.Windows.Forms.RichTextBox();
            this.StTimer = new System.Windows.Forms.Timer(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // St
            // 
            this.St.Dock = System.Windows.Forms.DockStyle.Fill;
            this.St.Location = new System.Drawing.Point(0, 0);
            this.St.Name = "St";
            this.St.Size = new System.Drawing.Size(184, 134);
            this.St.TabIndex = 2;
            this.St.Text = "";
            // 
            // StTimer
            // 
            this.StTimer.Interval = 300;
            this.StTimer.Tick += new System.EventHandler(this.StTimer_Tick);
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button1.Location = new System.Drawing.Point(0, 134);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(184, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "FPS Off";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ScStatistic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(184, 157);
            this.Controls.Add(this.St);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ScStatistic";
            this.ShowInTaskbar = false;
            this.Text = "ScStatistic";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RichTextBox St;
        private System.Windows.Forms.Timer StTimer;
        private System.Windows.Forms.Button button1;
    }
}
