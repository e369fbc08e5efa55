namespace Cleaner
{
    partial class EdytorString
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
            this.MyText = new System.Windows.Forms.TextBox();
            this.MyString = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // MyText
            // 
            this.MyText.Dock = System.Windows.Forms.DockStyle.Top;
            this.MyText.Location = new System.Drawing.Point(0, 0);
            this.MyText.Multiline = true;
            this.MyText.Name = "MyText";
            this.MyText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.MyText.Size = new System.Drawing.Size(329, 111);
            this.MyText.TabIndex = 0;
            // 
            // MyString
            // 
            this.MyString.Location = new System.Drawing.Point(50, 114);
            this.MyString.Name = "MyString";
            this.MyString.Size = new System.Drawing.Size(75, 23);
            this.MyString.TabIndex = 1;
            this.MyString.Text = "Zapisz";
            this.MyString.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(180, 114);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Anuluj";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // EdytorString
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(329, 141);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.MyString);
            this.Controls.Add(this.MyText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "EdytorString";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EdytorString";
            this.Load += new System.EventHandler(this.EdytorString_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.EdytorString_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button MyString;
        private System.Windows.Forms.Button button1;
    }
}
