namespace Cleaner
{
    partial class GameKeys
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
            this.KUp = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.KDown = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.KLeft = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.KRight = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.KJump = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.KAction = new System.Windows.Forms.ComboBox();
            this.Zapisz = new System.Windows.Forms.Button();
            this.Anuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Gora:";
            // 
            // KUp
            // 
            this.KUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KUp.FormattingEnabled = true;
            this.KUp.Location = new System.Drawing.Point(70, 12);
            this.KUp.Name = "KUp";
            this.KUp.Size = new System.Drawing.Size(150, 21);
            this.KUp.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Dol:";
            // 
            // KDown
            // 
            this.KDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KDown.FormattingEnabled = true;
            this.KDown.Location = new System.Drawing.Point(70, 42);
            this.KDown.Name = "KDown";
            this.KDown.Size = new System.Drawing.Size(150, 21);
            this.KDown.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Lewo:";
            // 
            // KLeft
            // 
            this.KLeft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KLeft.FormattingEnabled = true;
            this.KLeft.Location = new System.Drawing.Point(70, 72);
            this.KLeft.Name = "KLeft";
            this.KLeft.Size = new System.Drawing.Size(150, 21);
            this.KLeft.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Prawo:";
            // 
            // KRight
            // 
            this.KRight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KRight.FormattingEnabled = true;
            this.KRight.Location = new System.Drawing.Point(70, 102);
            this.KRight.Name = "KRight";
            this.KRight.Size = new System.Drawing.Size(150, 21);
            this.KRight.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 135);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Skok:";
            // 
            // KJump
            // 
            this.KJump.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KJump.FormattingEnabled = true;
            this.KJump.Location = new System.Drawing.Point(70, 132);
            this.KJump.Name = "KJump";
            this.KJump.Size = new System.Drawing.Size(150, 21);
            this.KJump.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 165);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Akcja:";
            // 
            // KAction
            // 
            this.KAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KAction.FormattingEnabled = true;
            this.KAction.Location = new System.Drawing.Point(70, 162);
            this.KAction.Name = "KAction";
            this.KAction.Size = new System.Drawing.Size(150, 21);
            this.KAction.TabIndex = 11;
            // 
            // Zapisz
            // 
            this.Zapisz.Location = new System.Drawing.Point(12, 196);
            this.Zapisz.Name = "Zapisz";
            this.Zapisz.Size = new System.Drawing.Size(100, 26);
            this.Zapisz.TabIndex = 12;
            this.Zapisz.Text = "Zapisz";
            this.Zapisz.UseVisualStyleBackColor = true;
            this.Zapisz.Click += new System.EventHandler(this.Zapisz_Click);
            // 
            // Anuluj
            // 
            this.Anuluj.Location = new System.Drawing.Point(120, 196);
            this.Anuluj.Name = "Anuluj";
            this.Anuluj.Size = new System.Drawing.Size(100, 26);
            this.Anuluj.TabIndex = 13;
            this.Anuluj.Text = "Anuluj";
            this.Anuluj.UseVisualStyleBackColor = true;
            this.Anuluj.Click += new System.EventHandler(this.Anuluj_Click);
            // 
            // GameKeys
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(234, 234);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.KUp);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.KDown);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.KLeft);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.KRight);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.KJump);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.KAction);
            this.Controls.Add(this.Zapisz);
            this.Controls.Add(this.Anuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "GameKeys";
            this.Text = "Klawisze";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox KUp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox KDown;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox KLeft;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox KRight;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox KJump;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox KAction;
        private System.Windows.Forms.Button Zapisz;
        private System.Windows.Forms.Button Anuluj;
    }
}
