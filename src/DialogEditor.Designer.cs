namespace Cleaner
{
    partial class DialogEditor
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
            this.DialogKey = new System.Windows.Forms.TextBox();
            this.DodajDialog = new System.Windows.Forms.Button();
            this.UsunDialog = new System.Windows.Forms.Button();
            this.KeyList = new System.Windows.Forms.ListBox();
            this.LineList = new System.Windows.Forms.ListBox();
            this.LineText = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Emiter = new System.Windows.Forms.ComboBox();
            this.DodajLinie = new System.Windows.Forms.Button();
            this.ZmienLinie = new System.Windows.Forms.Button();
            this.UsunLinie = new System.Windows.Forms.Button();
            this.Zapisz = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Klucz dialogu:";
            // 
            // DialogKey
            // 
            this.DialogKey.Location = new System.Drawing.Point(100, 12);
            this.DialogKey.Name = "DialogKey";
            this.DialogKey.Size = new System.Drawing.Size(200, 20);
            this.DialogKey.TabIndex = 1;
            // 
            // DodajDialog
            // 
            this.DodajDialog.Location = new System.Drawing.Point(310, 10);
            this.DodajDialog.Name = "DodajDialog";
            this.DodajDialog.Size = new System.Drawing.Size(100, 24);
            this.DodajDialog.TabIndex = 2;
            this.DodajDialog.Text = "Dodaj Dialog";
            this.DodajDialog.UseVisualStyleBackColor = true;
            this.DodajDialog.Click += new System.EventHandler(this.DodajDialog_Click);
            // 
            // UsunDialog
            // 
            this.UsunDialog.Location = new System.Drawing.Point(416, 10);
            this.UsunDialog.Name = "UsunDialog";
            this.UsunDialog.Size = new System.Drawing.Size(100, 24);
            this.UsunDialog.TabIndex = 3;
            this.UsunDialog.Text = "Usun Dialog";
            this.UsunDialog.UseVisualStyleBackColor = true;
            this.UsunDialog.Click += new System.EventHandler(this.UsunDialog_Click);
            // 
            // KeyList
            // 
            this.KeyList.FormattingEnabled = true;
            this.KeyList.Location = new System.Drawing.Point(12, 45);
            this.KeyList.Name = "KeyList";
            this.KeyList.Size = new System.Drawing.Size(180, 342);
            this.KeyList.TabIndex = 4;
            this.KeyList.SelectedIndexChanged += new System.EventHandler(this.KeyList_SelectedIndexChanged);
            // 
            // LineList
            // 
            this.LineList.FormattingEnabled = true;
            this.LineList.HorizontalScrollbar = true;
            this.LineList.Location = new System.Drawing.Point(200, 45);
            this.LineList.Name = "LineList";
            this.LineList.Size = new System.Drawing.Size(420, 199);
            this.LineList.TabIndex = 5;
            this.LineList.SelectedIndexChanged += new System.EventHandler(this.LineList_SelectedIndexChanged);
            // 
            // LineText
            // 
            this.LineText.Location = new System.Drawing.Point(200, 252);
            this.LineText.Multiline = true;
            this.LineText.Name = "LineText";
            this.LineText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.LineText.Size = new System.Drawing.Size(420, 70);
            this.LineText.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(200, 333);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Mowi:";
            // 
            // Emiter
            // 
            this.Emiter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Emiter.FormattingEnabled = true;
            this.Emiter.Location = new System.Drawing.Point(246, 330);
            this.Emiter.Name = "Emiter";
            this.Emiter.Size = new System.Drawing.Size(100, 21);
            this.Emiter.TabIndex = 8;
            // 
            // DodajLinie
            // 
            this.DodajLinie.Location = new System.Drawing.Point(200, 360);
            this.DodajLinie.Name = "DodajLinie";
            this.DodajLinie.Size = new System.Drawing.Size(100, 26);
            this.DodajLinie.TabIndex = 9;
            this.DodajLinie.Text = "Dodaj Linie";
            this.DodajLinie.UseVisualStyleBackColor = true;
            this.DodajLinie.Click += new System.EventHandler(this.DodajLinie_Click);
            // 
            // ZmienLinie
            // 
            this.ZmienLinie.Location = new System.Drawing.Point(306, 360);
            this.ZmienLinie.Name = "ZmienLinie";
            this.ZmienLinie.Size = new System.Drawing.Size(100, 26);
            this.ZmienLinie.TabIndex = 10;
            this.ZmienLinie.Text = "Zmien Linie";
            this.ZmienLinie.UseVisualStyleBackColor = true;
            this.ZmienLinie.Click += new System.EventHandler(this.ZmienLinie_Click);
            // 
            // UsunLinie
            // 
            this.UsunLinie.Location = new System.Drawing.Point(412, 360);
            this.UsunLinie.Name = "UsunLinie";
            this.UsunLinie.Size = new System.Drawing.Size(100, 26);
            this.UsunLinie.TabIndex = 11;
            this.UsunLinie.Text = "Usun Linie";
            this.UsunLinie.UseVisualStyleBackColor = true;
            this.UsunLinie.Click += new System.EventHandler(this.UsunLinie_Click);
            // 
            // Zapisz
            // 
            this.Zapisz.Location = new System.Drawing.Point(520, 360);
            this.Zapisz.Name = "Zapisz";
            this.Zapisz.Size = new System.Drawing.Size(100, 26);
            this.Zapisz.TabIndex = 12;
            this.Zapisz.Text = "Zapisz";
            this.Zapisz.UseVisualStyleBackColor = true;
            this.Zapisz.Click += new System.EventHandler(this.Zapisz_Click);
            // 
            // DialogEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 398);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DialogKey);
            this.Controls.Add(this.DodajDialog);
            this.Controls.Add(this.UsunDialog);
            this.Controls.Add(this.KeyList);
            this.Controls.Add(this.LineList);
            this.Controls.Add(this.LineText);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Emiter);
            this.Controls.Add(this.DodajLinie);
            this.Controls.Add(this.ZmienLinie);
            this.Controls.Add(this.UsunLinie);
            this.Controls.Add(this.Zapisz);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DialogEditor";
            this.Text = "Edytor Dialogow";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox DialogKey;
        private System.Windows.Forms.Button DodajDialog;
        private System.Windows.Forms.Button UsunDialog;
        private System.Windows.Forms.ListBox KeyList;
        private System.Windows.Forms.ListBox LineList;
        private System.Windows.Forms.TextBox LineText;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox Emiter;
        private System.Windows.Forms.Button DodajLinie;
        private System.Windows.Forms.Button ZmienLinie;
        private System.Windows.Forms.Button UsunLinie;
        private System.Windows.Forms.Button Zapisz;
    }
}
