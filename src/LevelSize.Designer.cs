namespace Cleaner
{
    partial class LevelSize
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.LvWidth = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.LvHeight = new System.Windows.Forms.NumericUpDown();
            this.OneWorld = new System.Windows.Forms.RadioButton();
            this.TwoWorlds = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.LvWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LvHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Szerokosc:";
            // 
            // LvWidth
            // 
            this.LvWidth.Increment = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.LvWidth.Location = new System.Drawing.Point(90, 12);
            this.LvWidth.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.LvWidth.Minimum = new decimal(new int[] {
            1280,
            0,
            0,
            0});
            this.LvWidth.Name = "LvWidth";
            this.LvWidth.Size = new System.Drawing.Size(100, 20);
            this.LvWidth.TabIndex = 1;
            this.LvWidth.Value = new decimal(new int[] {
            1280,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Wysokosc:";
            // 
            // LvHeight
            // 
            this.LvHeight.Increment = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.LvHeight.Location = new System.Drawing.Point(90, 38);
            this.LvHeight.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.LvHeight.Minimum = new decimal(new int[] {
            720,
            0,
            0,
            0});
            this.LvHeight.Name = "LvHeight";
            this.LvHeight.Size = new System.Drawing.Size(100, 20);
            this.LvHeight.TabIndex = 3;
            this.LvHeight.Value = new decimal(new int[] {
            720,
            0,
            0,
            0});
            // 
            // OneWorld
            // 
            this.OneWorld.AutoSize = true;
            this.OneWorld.Checked = true;
            this.OneWorld.Location = new System.Drawing.Point(15, 68);
            this.OneWorld.Name = "OneWorld";
            this.OneWorld.Size = new System.Drawing.Size(80, 17);
            this.OneWorld.TabIndex = 4;
            this.OneWorld.TabStop = true;
            this.OneWorld.Text = "Jeden swiat";
            this.OneWorld.UseVisualStyleBackColor = true;
            // 
            // TwoWorlds
            // 
            this.TwoWorlds.AutoSize = true;
            this.TwoWorlds.Location = new System.Drawing.Point(110, 68);
            this.TwoWorlds.Name = "TwoWorlds";
            this.TwoWorlds.Size = new System.Drawing.Size(80, 17);
            this.TwoWorlds.TabIndex = 5;
            this.TwoWorlds.Text = "Dwa swiaty";
            this.TwoWorlds.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(15, 96);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 23);
            this.button1.TabIndex = 6;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(110, 96);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = "Anuluj";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // LevelSize
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(205, 131);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LvWidth);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.LvHeight);
            this.Controls.Add(this.OneWorld);
            this.Controls.Add(this.TwoWorlds);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "LevelSize";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nowy level";
            ((System.ComponentModel.ISupportInitialize)(this.LvWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LvHeight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown LvWidth;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown LvHeight;
        private System.Windows.Forms.RadioButton OneWorld;
        private System.Windows.Forms.RadioButton TwoWorlds;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}
