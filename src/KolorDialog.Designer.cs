namespace Cleaner
{
    partial class KolorDialog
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
            this.Preview = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.Hue = new System.Windows.Forms.TrackBar();
            this.label2 = new System.Windows.Forms.Label();
            this.Saturation = new System.Windows.Forms.TrackBar();
            this.label3 = new System.Windows.Forms.Label();
            this.Brightness = new System.Windows.Forms.TrackBar();
            this.label4 = new System.Windows.Forms.Label();
            this.ValueR = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.ValueG = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.ValueB = new System.Windows.Forms.NumericUpDown();
            this.ButOk = new System.Windows.Forms.Button();
            this.ButCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Hue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Saturation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Brightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValueR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValueG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValueB)).BeginInit();
            this.SuspendLayout();
            // 
            // Preview
            // 
            this.Preview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Preview.Location = new System.Drawing.Point(12, 12);
            this.Preview.Name = "Preview";
            this.Preview.Size = new System.Drawing.Size(256, 40);
            this.Preview.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "H";
            // 
            // Hue
            // 
            this.Hue.AutoSize = false;
            this.Hue.Location = new System.Drawing.Point(30, 60);
            this.Hue.Maximum = 360;
            this.Hue.Name = "Hue";
            this.Hue.Size = new System.Drawing.Size(238, 28);
            this.Hue.TabIndex = 2;
            this.Hue.TickStyle = System.Windows.Forms.TickStyle.None;
            this.Hue.Scroll += new System.EventHandler(this.Hsb_Scroll);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "S";
            // 
            // Saturation
            // 
            this.Saturation.AutoSize = false;
            this.Saturation.Location = new System.Drawing.Point(30, 94);
            this.Saturation.Maximum = 100;
            this.Saturation.Name = "Saturation";
            this.Saturation.Size = new System.Drawing.Size(238, 28);
            this.Saturation.TabIndex = 4;
            this.Saturation.TickStyle = System.Windows.Forms.TickStyle.None;
            this.Saturation.Scroll += new System.EventHandler(this.Hsb_Scroll);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 132);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "B";
            // 
            // Brightness
            // 
            this.Brightness.AutoSize = false;
            this.Brightness.Location = new System.Drawing.Point(30, 128);
            this.Brightness.Maximum = 100;
            this.Brightness.Name = "Brightness";
            this.Brightness.Size = new System.Drawing.Size(238, 28);
            this.Brightness.TabIndex = 6;
            this.Brightness.TickStyle = System.Windows.Forms.TickStyle.None;
            this.Brightness.Scroll += new System.EventHandler(this.Hsb_Scroll);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 168);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(18, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "R:";
            // 
            // ValueR
            // 
            this.ValueR.Location = new System.Drawing.Point(32, 166);
            this.ValueR.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ValueR.Name = "ValueR";
            this.ValueR.Size = new System.Drawing.Size(50, 20);
            this.ValueR.TabIndex = 8;
            this.ValueR.ValueChanged += new System.EventHandler(this.Rgb_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(100, 168);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(18, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "G:";
            // 
            // ValueG
            // 
            this.ValueG.Location = new System.Drawing.Point(120, 166);
            this.ValueG.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ValueG.Name = "ValueG";
            this.ValueG.Size = new System.Drawing.Size(50, 20);
            this.ValueG.TabIndex = 10;
            this.ValueG.ValueChanged += new System.EventHandler(this.Rgb_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(188, 168);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "B:";
            // 
            // ValueB
            // 
            this.ValueB.Location = new System.Drawing.Point(208, 166);
            this.ValueB.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ValueB.Name = "ValueB";
            this.ValueB.Size = new System.Drawing.Size(50, 20);
            this.ValueB.TabIndex = 12;
            this.ValueB.ValueChanged += new System.EventHandler(this.Rgb_ValueChanged);
            // 
            // ButOk
            // 
            this.ButOk.Location = new System.Drawing.Point(12, 200);
            this.ButOk.Name = "ButOk";
            this.ButOk.Size = new System.Drawing.Size(120, 23);
            this.ButOk.TabIndex = 13;
            this.ButOk.Text = "OK";
            this.ButOk.UseVisualStyleBackColor = true;
            this.ButOk.Click += new System.EventHandler(this.ButOk_Click);
            // 
            // ButCancel
            // 
            this.ButCancel.Location = new System.Drawing.Point(148, 200);
            this.ButCancel.Name = "ButCancel";
            this.ButCancel.Size = new System.Drawing.Size(120, 23);
            this.ButCancel.TabIndex = 14;
            this.ButCancel.Text = "Anuluj";
            this.ButCancel.UseVisualStyleBackColor = true;
            this.ButCancel.Click += new System.EventHandler(this.ButCancel_Click);
            // 
            // KolorDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 235);
            this.Controls.Add(this.Preview);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Hue);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Saturation);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Brightness);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ValueR);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ValueG);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.ValueB);
            this.Controls.Add(this.ButOk);
            this.Controls.Add(this.ButCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "KolorDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kolor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KolorDialog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.Hue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Saturation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Brightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValueR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValueG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValueB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel Preview;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TrackBar Hue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TrackBar Saturation;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TrackBar Brightness;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown ValueR;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown ValueG;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown ValueB;
        private System.Windows.Forms.Button ButOk;
        private System.Windows.Forms.Button ButCancel;
    }
}
