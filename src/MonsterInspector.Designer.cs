namespace Cleaner
{
    partial class MonsterInspector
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
            this.AdList = new System.Windows.Forms.ListView();
            this.Naglowek = new System.Windows.Forms.ColumnHeader();
            this.MyImages = new System.Windows.Forms.ImageList(this.components);
            this.CList = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // AdList
            // 
            this.AdList.BackColor = System.Drawing.Color.Black;
            this.AdList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Naglowek});
            this.AdList.Dock = System.Windows.Forms.DockStyle.Top;
            this.AdList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.AdList.Location = new System.Drawing.Point(0, 0);
            this.AdList.MultiSelect = false;
            this.AdList.Name = "AdList";
            this.AdList.Size = new System.Drawing.Size(519, 239);
            this.AdList.SmallImageList = this.MyImages;
            this.AdList.TabIndex = 4;
            this.AdList.UseCompatibleStateImageBehavior = false;
            this.AdList.View = System.Windows.Forms.View.List;
            this.AdList.SelectedIndexChanged += new System.EventHandler(this.AdList_SelectedIndexChanged);
            this.AdList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AdList_MouseUp);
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
            // CList
            // 
            this.CList.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CList.FormattingEnabled = true;
            this.CList.Location = new System.Drawing.Point(12, 278);
            this.CList.Name = "CList";
            this.CList.Size = new System.Drawing.Size(224, 28);
            this.CList.TabIndex = 5;
            this.CList.SelectedIndexChanged += new System.EventHandler(this.CList_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 251);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(164, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Wybierz dzwiek giniecia potwora:";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(399, 263);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(108, 43);
            this.button1.TabIndex = 7;
            this.button1.Text = "Refresh";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // MonsterInspector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 318);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CList);
            this.Controls.Add(this.AdList);
            this.Name = "MonsterInspector";
            this.Text = "MonsterInspector";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView AdList;
        private System.Windows.Forms.ColumnHeader Naglowek;
        private System.Windows.Forms.ImageList MyImages;
        private System.Windows.Forms.ComboBox CList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
    }
}
