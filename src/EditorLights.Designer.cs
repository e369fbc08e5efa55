namespace Cleaner
{
    partial class EditorLights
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
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.LightList = new System.Windows.Forms.ListView();
            this.Naglowek = new System.Windows.Forms.ColumnHeader();
            this.MyImages = new System.Windows.Forms.ImageList(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ButPicker = new System.Windows.Forms.Button();
            this.Znw = new System.Windows.Forms.CheckBox();
            this.CurrentLight = new System.Windows.Forms.CheckBox();
            this.LightScaleValue = new System.Windows.Forms.Label();
            this.LightScale = new System.Windows.Forms.TrackBar();
            this.label4 = new System.Windows.Forms.Label();
            this.LightColor = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.LightAlphaValue = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.LightAlpha = new System.Windows.Forms.TrackBar();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.ColorDialog = new System.Windows.Forms.ColorDialog();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.TypeSelector = new System.Windows.Forms.ComboBox();
            this.lkr = new System.Windows.Forms.Label();
            this.lks = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.TrackLightRadian = new System.Windows.Forms.TrackBar();
            this.Uwza = new System.Windows.Forms.CheckBox();
            this.GranBox = new System.Windows.Forms.CheckBox();
            this.GranVal = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.GranCount = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LightScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LightColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LightAlpha)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrackLightRadian)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.LightList);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(5, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(246, 250);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Wybór świateł";
            // 
            // LightList
            // 
            this.LightList.BackColor = System.Drawing.Color.Black;
            this.LightList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Naglowek});
            this.LightList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LightList.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.LightList.Location = new System.Drawing.Point(3, 16);
            this.LightList.MultiSelect = false;
            this.LightList.Name = "LightList";
            this.LightList.Size = new System.Drawing.Size(240, 231);
            this.LightList.SmallImageList = this.MyImages;
            this.LightList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.LightList.TabIndex = 4;
            this.LightList.UseCompatibleStateImageBehavior = false;
            this.LightList.View = System.Windows.Forms.View.List;
            this.LightList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LightList_MouseUp);
            // 
            // Naglowek
            // 
            this.Naglowek.Text = "Obiekt";
            this.Naglowek.Width = 180;
            // 
            // MyImages
            // 
            this.MyImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.MyImages.ImageSize = new System.Drawing.Size(40, 40);
            this.MyImages.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.GranCount);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.GranVal);
            this.groupBox2.Controls.Add(this.GranBox);
            this.groupBox2.Controls.Add(this.Uwza);
            this.groupBox2.Controls.Add(this.ButPicker);
            this.groupBox2.Controls.Add(this.Znw);
            this.groupBox2.Controls.Add(this.CurrentLight);
            this.groupBox2.Controls.Add(this.LightScaleValue);
            this.groupBox2.Controls.Add(this.LightScale);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.LightColor);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.LightAlphaValue);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.LightAlpha);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(5, 255);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(246, 245);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Opcje światła";
            // 
            // ButPicker
            // 
            this.ButPicker.BackColor = System.Drawing.Color.FromArgb(62, 62, 62);
            this.ButPicker.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.ButPicker.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ButPicker.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.ButPicker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButPicker.ForeColor = System.Drawing.Color.White;
            this.ButPicker.Location = new System.Drawing.Point(97, 59);
            this.ButPicker.Name = "ButPicker";
            this.ButPicker.Size = new System.Drawing.Size(52, 23);
            this.ButPicker.TabIndex = 12;
            this.ButPicker.Text = "Picker";
            this.ButPicker.UseVisualStyleBackColor = false;
            this.ButPicker.Click += new System.EventHandler(this.ButPicker_Click);
            // 
            // Znw
            // 
            this.Znw.AutoSize = true;
            this.Znw.Location = new System.Drawing.Point(3, 136);
            this.Znw.Name = "Znw";
            this.Znw.Size = new System.Drawing.Size(137, 17);
            this.Znw.TabIndex = 11;
            this.Znw.Text = "Zastosuj Na wszytskich";
            this.Znw.UseVisualStyleBackColor = true;
            // 
            // CurrentLight
            // 
            this.CurrentLight.AutoSize = true;
            this.CurrentLight.Checked = true;
            this.CurrentLight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CurrentLight.Location = new System.Drawing.Point(9, 220);
            this.CurrentLight.Name = "CurrentLight";
            this.CurrentLight.Size = new System.Drawing.Size(111, 17);
            this.CurrentLight.TabIndex = 9;
            this.CurrentLight.Text = "Uzyj Na Bieżącym";
            this.CurrentLight.UseVisualStyleBackColor = true;
            this.CurrentLight.CheckedChanged += new System.EventHandler(this.CurrentLight_CheckedChanged);
            // 
            // LightScaleValue
            // 
            this.LightScaleValue.AutoSize = true;
            this.LightScaleValue.Location = new System.Drawing.Point(192, 195);
            this.LightScaleValue.Name = "LightScaleValue";
            this.LightScaleValue.Size = new System.Drawing.Size(13, 13);
            this.LightScaleValue.TabIndex = 7;
            this.LightScaleValue.Text = "1";
            // 
            // LightScale
            // 
            this.LightScale.Location = new System.Drawing.Point(34, 183);
            this.LightScale.Maximum = 2500;
            this.LightScale.Minimum = 1;
            this.LightScale.Name = "LightScale";
            this.LightScale.Size = new System.Drawing.Size(152, 45);
            this.LightScale.TabIndex = 6;
            this.LightScale.Value = 100;
            this.LightScale.Scroll += new System.EventHandler(this.LightScale_Scroll);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 183);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Skala";
            // 
            // LightColor
            // 
            this.LightColor.BackColor = System.Drawing.Color.White;
            this.LightColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LightColor.Location = new System.Drawing.Point(44, 55);
            this.LightColor.Name = "LightColor";
            this.LightColor.Size = new System.Drawing.Size(47, 27);
            this.LightColor.TabIndex = 4;
            this.LightColor.TabStop = false;
            this.LightColor.Click += new System.EventHandler(this.LightColor_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Kolor";
            // 
            // LightAlphaValue
            // 
            this.LightAlphaValue.AutoSize = true;
            this.LightAlphaValue.Location = new System.Drawing.Point(205, 26);
            this.LightAlphaValue.Name = "LightAlphaValue";
            this.LightAlphaValue.Size = new System.Drawing.Size(25, 13);
            this.LightAlphaValue.TabIndex = 2;
            this.LightAlphaValue.Text = "255";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Alpha";
            // 
            // LightAlpha
            // 
            this.LightAlpha.Location = new System.Drawing.Point(34, 19);
            this.LightAlpha.Maximum = 255;
            this.LightAlpha.Minimum = 1;
            this.LightAlpha.Name = "LightAlpha";
            this.LightAlpha.Size = new System.Drawing.Size(165, 45);
            this.LightAlpha.TabIndex = 0;
            this.LightAlpha.Value = 255;
            this.LightAlpha.Scroll += new System.EventHandler(this.LightAlpha_Scroll);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(145, 123);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(54, 17);
            this.checkBox1.TabIndex = 10;
            this.checkBox1.Text = "Dokuj";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button1);
            this.groupBox3.Controls.Add(this.TypeSelector);
            this.groupBox3.Controls.Add(this.checkBox1);
            this.groupBox3.Controls.Add(this.lkr);
            this.groupBox3.Controls.Add(this.lks);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.TrackLightRadian);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(5, 500);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(246, 149);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Ustawienia kąta";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(6, 120);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 9;
            this.button1.Text = "Domyślne";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // TypeSelector
            // 
            this.TypeSelector.FormattingEnabled = true;
            this.TypeSelector.Items.AddRange(new object[] {
            "Swiatla Normalne",
            "Swiatla Specjalne"});
            this.TypeSelector.Location = new System.Drawing.Point(6, 96);
            this.TypeSelector.Name = "TypeSelector";
            this.TypeSelector.Size = new System.Drawing.Size(224, 21);
            this.TypeSelector.TabIndex = 5;
            this.TypeSelector.Text = "Swiatla Normalne";
            this.TypeSelector.SelectedIndexChanged += new System.EventHandler(this.TypeSelector_SelectedIndexChanged);
            // 
            // lkr
            // 
            this.lkr.AutoSize = true;
            this.lkr.Location = new System.Drawing.Point(130, 71);
            this.lkr.Name = "lkr";
            this.lkr.Size = new System.Drawing.Size(13, 13);
            this.lkr.TabIndex = 4;
            this.lkr.Text = "0";
            // 
            // lks
            // 
            this.lks.AutoSize = true;
            this.lks.Location = new System.Drawing.Point(130, 51);
            this.lks.Name = "lks";
            this.lks.Size = new System.Drawing.Size(13, 13);
            this.lks.TabIndex = 3;
            this.lks.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Kąt w Radianach:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Kąt w Stopniach:";
            // 
            // TrackLightRadian
            // 
            this.TrackLightRadian.Location = new System.Drawing.Point(6, 19);
            this.TrackLightRadian.Maximum = 360;
            this.TrackLightRadian.Name = "TrackLightRadian";
            this.TrackLightRadian.Size = new System.Drawing.Size(224, 45);
            this.TrackLightRadian.TabIndex = 0;
            this.TrackLightRadian.Scroll += new System.EventHandler(this.TrackLightRadian_Scroll);
            // 
            // Uwza
            // 
            this.Uwza.AutoSize = true;
            this.Uwza.Location = new System.Drawing.Point(3, 159);
            this.Uwza.Name = "Uwza";
            this.Uwza.Size = new System.Drawing.Size(155, 17);
            this.Uwza.TabIndex = 13;
            this.Uwza.Text = "Uwzglednij Alphe Orginalna";
            this.Uwza.UseVisualStyleBackColor = true;
            // 
            // GranBox
            // 
            this.GranBox.AutoSize = true;
            this.GranBox.Location = new System.Drawing.Point(3, 88);
            this.GranBox.Name = "GranBox";
            this.GranBox.Size = new System.Drawing.Size(221, 17);
            this.GranBox.TabIndex = 14;
            this.GranBox.Text = "Picker pobiera liste swiatel PODOBNYCH";
            this.GranBox.UseVisualStyleBackColor = true;
            // 
            // GranVal
            // 
            this.GranVal.Location = new System.Drawing.Point(200, 62);
            this.GranVal.Name = "GranVal";
            this.GranVal.Size = new System.Drawing.Size(30, 20);
            this.GranVal.TabIndex = 15;
            this.GranVal.Text = "10";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(152, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "Granica:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(73, 108);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(96, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "Pobranych swiatel:";
            // 
            // GranCount
            // 
            this.GranCount.AutoSize = true;
            this.GranCount.Location = new System.Drawing.Point(175, 108);
            this.GranCount.Name = "GranCount";
            this.GranCount.Size = new System.Drawing.Size(13, 13);
            this.GranCount.TabIndex = 18;
            this.GranCount.Text = "0";
            // 
            // EditorLights
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ClientSize = new System.Drawing.Size(256, 654);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "EditorLights";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.ShowInTaskbar = false;
            this.Text = "EditorLights";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditorLights_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.EditorLights_VisibleChanged);
            this.MouseEnter += new System.EventHandler(this.EditorLights_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.EditorLights_MouseLeave);
            this.MouseHover += new System.EventHandler(this.EditorLights_MouseHover);
            this.Move += new System.EventHandler(this.EditorLights_Move);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LightScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LightColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LightAlpha)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrackLightRadian)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox CurrentLight;
        private System.Windows.Forms.Label LightScaleValue;
        private System.Windows.Forms.TrackBar LightScale;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox LightColor;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label LightAlphaValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TrackBar LightAlpha;
        private System.Windows.Forms.ColorDialog ColorDialog;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.ImageList MyImages;
        private System.Windows.Forms.ListView LightList;
        private System.Windows.Forms.ColumnHeader Naglowek;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lkr;
        private System.Windows.Forms.Label lks;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TrackBar TrackLightRadian;
        private System.Windows.Forms.ComboBox TypeSelector;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox Znw;
        private System.Windows.Forms.Button ButPicker;
        private System.Windows.Forms.CheckBox Uwza;
        private System.Windows.Forms.Label GranCount;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox GranVal;
        private System.Windows.Forms.CheckBox GranBox;
    }
}
