namespace Cleaner
{
    partial class EditorLayerMenager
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
            this.GrMode = new System.Windows.Forms.GroupBox();
            this.GrLayers = new System.Windows.Forms.GroupBox();
            this.GrBg = new System.Windows.Forms.GroupBox();
            this.GrView = new System.Windows.Forms.GroupBox();
            this.ModeLayer = new System.Windows.Forms.RadioButton();
            this.ModeLight = new System.Windows.Forms.RadioButton();
            this.ModeBg = new System.Windows.Forms.RadioButton();
            this.LayerList = new System.Windows.Forms.CheckedListBox();
            this.BgList = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.BgSubLayer = new System.Windows.Forms.NumericUpDown();
            this.VLayerQuad = new System.Windows.Forms.CheckBox();
            this.VWorldGrid = new System.Windows.Forms.CheckBox();
            this.VLight = new System.Windows.Forms.CheckBox();
            this.VInterface = new System.Windows.Forms.CheckBox();
            this.VOtherWorld = new System.Windows.Forms.CheckBox();
            this.VCurrentObiect = new System.Windows.Forms.CheckBox();
            this.VArea = new System.Windows.Forms.CheckBox();
            this.VSoundArea = new System.Windows.Forms.CheckBox();
            this.GrMode.SuspendLayout();
            this.GrLayers.SuspendLayout();
            this.GrBg.SuspendLayout();
            this.GrView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BgSubLayer)).BeginInit();
            this.SuspendLayout();
            // 
            // GrMode
            // 
            this.GrMode.Controls.Add(this.ModeBg);
            this.GrMode.Controls.Add(this.ModeLight);
            this.GrMode.Controls.Add(this.ModeLayer);
            this.GrMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.GrMode.Name = "GrMode";
            this.GrMode.Size = new System.Drawing.Size(110, 230);
            this.GrMode.TabIndex = 0;
            this.GrMode.TabStop = false;
            this.GrMode.Text = "Tryb";
            // 
            // GrLayers
            // 
            this.GrLayers.Controls.Add(this.LayerList);
            this.GrLayers.Dock = System.Windows.Forms.DockStyle.Left;
            this.GrLayers.Name = "GrLayers";
            this.GrLayers.Size = new System.Drawing.Size(140, 230);
            this.GrLayers.TabIndex = 1;
            this.GrLayers.TabStop = false;
            this.GrLayers.Text = "Warstwy";
            // 
            // GrBg
            // 
            this.GrBg.Controls.Add(this.BgList);
            this.GrBg.Controls.Add(this.label1);
            this.GrBg.Controls.Add(this.BgSubLayer);
            this.GrBg.Dock = System.Windows.Forms.DockStyle.Left;
            this.GrBg.Name = "GrBg";
            this.GrBg.Size = new System.Drawing.Size(140, 230);
            this.GrBg.TabIndex = 2;
            this.GrBg.TabStop = false;
            this.GrBg.Text = "Parallax";
            // 
            // GrView
            // 
            this.GrView.Controls.Add(this.VSoundArea);
            this.GrView.Controls.Add(this.VArea);
            this.GrView.Controls.Add(this.VCurrentObiect);
            this.GrView.Controls.Add(this.VOtherWorld);
            this.GrView.Controls.Add(this.VInterface);
            this.GrView.Controls.Add(this.VLight);
            this.GrView.Controls.Add(this.VWorldGrid);
            this.GrView.Controls.Add(this.VLayerQuad);
            this.GrView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GrView.Name = "GrView";
            this.GrView.TabIndex = 3;
            this.GrView.TabStop = false;
            this.GrView.Text = "Widok";
            // 
            // ModeLayer
            // 
            this.ModeLayer.Dock = System.Windows.Forms.DockStyle.Top;
            this.ModeLayer.Name = "ModeLayer";
            this.ModeLayer.Size = new System.Drawing.Size(104, 24);
            this.ModeLayer.TabIndex = 0;
            this.ModeLayer.Text = "Warstwa";
            this.ModeLayer.UseVisualStyleBackColor = true;
            this.ModeLayer.CheckedChanged += new System.EventHandler(this.Mode_CheckedChanged);
            // 
            // ModeLight
            // 
            this.ModeLight.Dock = System.Windows.Forms.DockStyle.Top;
            this.ModeLight.Name = "ModeLight";
            this.ModeLight.Size = new System.Drawing.Size(104, 24);
            this.ModeLight.TabIndex = 1;
            this.ModeLight.Text = "Swiatla";
            this.ModeLight.UseVisualStyleBackColor = true;
            this.ModeLight.CheckedChanged += new System.EventHandler(this.Mode_CheckedChanged);
            // 
            // ModeBg
            // 
            this.ModeBg.Dock = System.Windows.Forms.DockStyle.Top;
            this.ModeBg.Name = "ModeBg";
            this.ModeBg.Size = new System.Drawing.Size(104, 24);
            this.ModeBg.TabIndex = 2;
            this.ModeBg.Text = "Parallax";
            this.ModeBg.UseVisualStyleBackColor = true;
            this.ModeBg.CheckedChanged += new System.EventHandler(this.Mode_CheckedChanged);
            // 
            // LayerList
            // 
            this.LayerList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayerList.IntegralHeight = false;
            this.LayerList.Name = "LayerList";
            this.LayerList.TabIndex = 0;
            this.LayerList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.LayerList_ItemCheck);
            this.LayerList.SelectedIndexChanged += new System.EventHandler(this.LayerList_SelectedIndexChanged);
            // 
            // BgList
            // 
            this.BgList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BgList.IntegralHeight = false;
            this.BgList.Name = "BgList";
            this.BgList.TabIndex = 0;
            this.BgList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.BgList_ItemCheck);
            this.BgList.SelectedIndexChanged += new System.EventHandler(this.BgList_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Podwarstwa:";
            // 
            // BgSubLayer
            // 
            this.BgSubLayer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BgSubLayer.Name = "BgSubLayer";
            this.BgSubLayer.TabIndex = 2;
            this.BgSubLayer.ValueChanged += new System.EventHandler(this.BgSubLayer_ValueChanged);
            // 
            // VLayerQuad
            // 
            this.VLayerQuad.Dock = System.Windows.Forms.DockStyle.Top;
            this.VLayerQuad.Name = "VLayerQuad";
            this.VLayerQuad.Size = new System.Drawing.Size(150, 24);
            this.VLayerQuad.TabIndex = 0;
            this.VLayerQuad.Text = "Ramki warstw";
            this.VLayerQuad.UseVisualStyleBackColor = true;
            this.VLayerQuad.CheckedChanged += new System.EventHandler(this.View_CheckedChanged);
            // 
            // VWorldGrid
            // 
            this.VWorldGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.VWorldGrid.Name = "VWorldGrid";
            this.VWorldGrid.Size = new System.Drawing.Size(150, 24);
            this.VWorldGrid.TabIndex = 1;
            this.VWorldGrid.Text = "Siatka swiata";
            this.VWorldGrid.UseVisualStyleBackColor = true;
            this.VWorldGrid.CheckedChanged += new System.EventHandler(this.View_CheckedChanged);
            // 
            // VLight
            // 
            this.VLight.Dock = System.Windows.Forms.DockStyle.Top;
            this.VLight.Name = "VLight";
            this.VLight.Size = new System.Drawing.Size(150, 24);
            this.VLight.TabIndex = 2;
            this.VLight.Text = "Oswietlenie";
            this.VLight.UseVisualStyleBackColor = true;
            this.VLight.CheckedChanged += new System.EventHandler(this.View_CheckedChanged);
            // 
            // VInterface
            // 
            this.VInterface.Dock = System.Windows.Forms.DockStyle.Top;
            this.VInterface.Name = "VInterface";
            this.VInterface.Size = new System.Drawing.Size(150, 24);
            this.VInterface.TabIndex = 3;
            this.VInterface.Text = "Interfejs";
            this.VInterface.UseVisualStyleBackColor = true;
            this.VInterface.CheckedChanged += new System.EventHandler(this.View_CheckedChanged);
            // 
            // VOtherWorld
            // 
            this.VOtherWorld.Dock = System.Windows.Forms.DockStyle.Top;
            this.VOtherWorld.Name = "VOtherWorld";
            this.VOtherWorld.Size = new System.Drawing.Size(150, 24);
            this.VOtherWorld.TabIndex = 4;
            this.VOtherWorld.Text = "Drugi swiat";
            this.VOtherWorld.UseVisualStyleBackColor = true;
            this.VOtherWorld.CheckedChanged += new System.EventHandler(this.View_CheckedChanged);
            // 
            // VCurrentObiect
            // 
            this.VCurrentObiect.Dock = System.Windows.Forms.DockStyle.Top;
            this.VCurrentObiect.Name = "VCurrentObiect";
            this.VCurrentObiect.Size = new System.Drawing.Size(150, 24);
            this.VCurrentObiect.TabIndex = 5;
            this.VCurrentObiect.Text = "Obecny obiekt";
            this.VCurrentObiect.UseVisualStyleBackColor = true;
            this.VCurrentObiect.CheckedChanged += new System.EventHandler(this.View_CheckedChanged);
            // 
            // VArea
            // 
            this.VArea.Dock = System.Windows.Forms.DockStyle.Top;
            this.VArea.Name = "VArea";
            this.VArea.Size = new System.Drawing.Size(150, 24);
            this.VArea.TabIndex = 6;
            this.VArea.Text = "Obszary";
            this.VArea.UseVisualStyleBackColor = true;
            this.VArea.CheckedChanged += new System.EventHandler(this.View_CheckedChanged);
            // 
            // VSoundArea
            // 
            this.VSoundArea.Dock = System.Windows.Forms.DockStyle.Top;
            this.VSoundArea.Name = "VSoundArea";
            this.VSoundArea.Size = new System.Drawing.Size(150, 24);
            this.VSoundArea.TabIndex = 7;
            this.VSoundArea.Text = "Obszary dzwieku";
            this.VSoundArea.UseVisualStyleBackColor = true;
            this.VSoundArea.CheckedChanged += new System.EventHandler(this.View_CheckedChanged);
            // 
            // EditorLayerMenager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 230);
            this.Controls.Add(this.GrView);
            this.Controls.Add(this.GrBg);
            this.Controls.Add(this.GrLayers);
            this.Controls.Add(this.GrMode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "EditorLayerMenager";
            this.ShowInTaskbar = false;
            this.Text = "Menager warstw";
            this.Activated += new System.EventHandler(this.EditorLayerMenager_Activated);
            this.GrMode.ResumeLayout(false);
            this.GrLayers.ResumeLayout(false);
            this.GrBg.ResumeLayout(false);
            this.GrView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BgSubLayer)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GrMode;
        private System.Windows.Forms.GroupBox GrLayers;
        private System.Windows.Forms.GroupBox GrBg;
        private System.Windows.Forms.GroupBox GrView;
        private System.Windows.Forms.RadioButton ModeLayer;
        private System.Windows.Forms.RadioButton ModeLight;
        private System.Windows.Forms.RadioButton ModeBg;
        private System.Windows.Forms.CheckedListBox LayerList;
        private System.Windows.Forms.CheckedListBox BgList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown BgSubLayer;
        private System.Windows.Forms.CheckBox VLayerQuad;
        private System.Windows.Forms.CheckBox VWorldGrid;
        private System.Windows.Forms.CheckBox VLight;
        private System.Windows.Forms.CheckBox VInterface;
        private System.Windows.Forms.CheckBox VOtherWorld;
        private System.Windows.Forms.CheckBox VCurrentObiect;
        private System.Windows.Forms.CheckBox VArea;
        private System.Windows.Forms.CheckBox VSoundArea;
    }
}
