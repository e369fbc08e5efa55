namespace Cleaner
{
    partial class ProfileInspector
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
            this.ProfileList = new System.Windows.Forms.ListBox();
            this.ProfileGrid = new System.Windows.Forms.PropertyGrid();
            this.Postep = new System.Windows.Forms.RichTextBox();
            this.Zapisz = new System.Windows.Forms.Button();
            this.Odswiez = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ProfileList
            // 
            this.ProfileList.FormattingEnabled = true;
            this.ProfileList.Location = new System.Drawing.Point(12, 12);
            this.ProfileList.Name = "ProfileList";
            this.ProfileList.Size = new System.Drawing.Size(200, 160);
            this.ProfileList.TabIndex = 0;
            this.ProfileList.SelectedIndexChanged += new System.EventHandler(this.ProfileList_SelectedIndexChanged);
            // 
            // ProfileGrid
            // 
            this.ProfileGrid.Location = new System.Drawing.Point(12, 214);
            this.ProfileGrid.Name = "ProfileGrid";
            this.ProfileGrid.Size = new System.Drawing.Size(200, 236);
            this.ProfileGrid.TabIndex = 3;
            // 
            // Postep
            // 
            this.Postep.Location = new System.Drawing.Point(220, 12);
            this.Postep.Name = "Postep";
            this.Postep.ReadOnly = true;
            this.Postep.Size = new System.Drawing.Size(400, 438);
            this.Postep.TabIndex = 4;
            this.Postep.Text = "";
            // 
            // Zapisz
            // 
            this.Zapisz.Location = new System.Drawing.Point(12, 180);
            this.Zapisz.Name = "Zapisz";
            this.Zapisz.Size = new System.Drawing.Size(96, 26);
            this.Zapisz.TabIndex = 1;
            this.Zapisz.Text = "Zapisz";
            this.Zapisz.UseVisualStyleBackColor = true;
            this.Zapisz.Click += new System.EventHandler(this.Zapisz_Click);
            // 
            // Odswiez
            // 
            this.Odswiez.Location = new System.Drawing.Point(116, 180);
            this.Odswiez.Name = "Odswiez";
            this.Odswiez.Size = new System.Drawing.Size(96, 26);
            this.Odswiez.TabIndex = 2;
            this.Odswiez.Text = "Odswiez";
            this.Odswiez.UseVisualStyleBackColor = true;
            this.Odswiez.Click += new System.EventHandler(this.Odswiez_Click);
            // 
            // ProfileInspector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 462);
            this.Controls.Add(this.ProfileList);
            this.Controls.Add(this.Zapisz);
            this.Controls.Add(this.Odswiez);
            this.Controls.Add(this.ProfileGrid);
            this.Controls.Add(this.Postep);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ProfileInspector";
            this.Text = "Profile Inspector";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox ProfileList;
        private System.Windows.Forms.PropertyGrid ProfileGrid;
        private System.Windows.Forms.RichTextBox Postep;
        private System.Windows.Forms.Button Zapisz;
        private System.Windows.Forms.Button Odswiez;
    }
}
