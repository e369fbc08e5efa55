namespace Cleaner
{
    partial class ObiectHelper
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
            this.ObTree = new System.Windows.Forms.TreeView();
            this.PanelDolny = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.Nazwa = new System.Windows.Forms.TextBox();
            this.DodajKategorie = new System.Windows.Forms.Button();
            this.DodajObiekt = new System.Windows.Forms.Button();
            this.Usun = new System.Windows.Forms.Button();
            this.Zapisz = new System.Windows.Forms.Button();
            this.PanelDolny.SuspendLayout();
            this.SuspendLayout();
            // 
            // ObTree
            // 
            this.ObTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ObTree.HideSelection = false;
            this.ObTree.Location = new System.Drawing.Point(0, 0);
            this.ObTree.Name = "ObTree";
            this.ObTree.Size = new System.Drawing.Size(334, 356);
            this.ObTree.TabIndex = 0;
            this.ObTree.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.ObTree_NodeMouseDoubleClick);
            // 
            // PanelDolny
            // 
            this.PanelDolny.Controls.Add(this.label1);
            this.PanelDolny.Controls.Add(this.Nazwa);
            this.PanelDolny.Controls.Add(this.DodajKategorie);
            this.PanelDolny.Controls.Add(this.DodajObiekt);
            this.PanelDolny.Controls.Add(this.Usun);
            this.PanelDolny.Controls.Add(this.Zapisz);
            this.PanelDolny.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelDolny.Location = new System.Drawing.Point(0, 356);
            this.PanelDolny.Name = "PanelDolny";
            this.PanelDolny.Size = new System.Drawing.Size(334, 92);
            this.PanelDolny.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nazwa:";
            // 
            // Nazwa
            // 
            this.Nazwa.Location = new System.Drawing.Point(55, 6);
            this.Nazwa.Name = "Nazwa";
            this.Nazwa.Size = new System.Drawing.Size(270, 20);
            this.Nazwa.TabIndex = 1;
            // 
            // DodajKategorie
            // 
            this.DodajKategorie.Location = new System.Drawing.Point(6, 32);
            this.DodajKategorie.Name = "DodajKategorie";
            this.DodajKategorie.Size = new System.Drawing.Size(155, 24);
            this.DodajKategorie.TabIndex = 2;
            this.DodajKategorie.Text = "Dodaj Kategorie";
            this.DodajKategorie.UseVisualStyleBackColor = true;
            this.DodajKategorie.Click += new System.EventHandler(this.DodajKategorie_Click);
            // 
            // DodajObiekt
            // 
            this.DodajObiekt.Location = new System.Drawing.Point(170, 32);
            this.DodajObiekt.Name = "DodajObiekt";
            this.DodajObiekt.Size = new System.Drawing.Size(155, 24);
            this.DodajObiekt.TabIndex = 3;
            this.DodajObiekt.Text = "Dodaj Obiekt";
            this.DodajObiekt.UseVisualStyleBackColor = true;
            this.DodajObiekt.Click += new System.EventHandler(this.DodajObiekt_Click);
            // 
            // Usun
            // 
            this.Usun.Location = new System.Drawing.Point(6, 62);
            this.Usun.Name = "Usun";
            this.Usun.Size = new System.Drawing.Size(155, 24);
            this.Usun.TabIndex = 4;
            this.Usun.Text = "Usun";
            this.Usun.UseVisualStyleBackColor = true;
            this.Usun.Click += new System.EventHandler(this.Usun_Click);
            // 
            // Zapisz
            // 
            this.Zapisz.Location = new System.Drawing.Point(170, 62);
            this.Zapisz.Name = "Zapisz";
            this.Zapisz.Size = new System.Drawing.Size(155, 24);
            this.Zapisz.TabIndex = 5;
            this.Zapisz.Text = "Zapisz";
            this.Zapisz.UseVisualStyleBackColor = true;
            this.Zapisz.Click += new System.EventHandler(this.Zapisz_Click);
            // 
            // ObiectHelper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 448);
            this.Controls.Add(this.ObTree);
            this.Controls.Add(this.PanelDolny);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ObiectHelper";
            this.Text = "Moje Obiekty";
            this.PanelDolny.ResumeLayout(false);
            this.PanelDolny.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView ObTree;
        private System.Windows.Forms.Panel PanelDolny;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Nazwa;
        private System.Windows.Forms.Button DodajKategorie;
        private System.Windows.Forms.Button DodajObiekt;
        private System.Windows.Forms.Button Usun;
        private System.Windows.Forms.Button Zapisz;
    }
}
