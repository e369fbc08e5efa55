/*
 * A tool window that edits the object currently picked in the editor: its tint colour and alpha,
 * rotation, scale and sprite flip. It also has buttons to move the editor camera to a teleport
 * target and to switch the level's player. Most handlers read a control, convert its value, and
 * write the result into the object found through the static EditorControl state (SelectedType,
 * SelectedObiect, MarkerObiect) together with CurrentEditor.MyAction. The colour handlers instead
 * target CurrentEditor.ObiectGrid.SelectedObject. Handlers that read CurrentEditor need it set,
 * and only the Editor constructor sets it.
 */
using System;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Drawing;
using System.ComponentModel;

namespace Cleaner
{
	public class AdditivesMenager : Form
	{		
		/// <summary>
		/// Source of the editing mode (MyAction), the property grid (ObiectGrid) and
		/// numericUpDown1. With the parameterless constructor it stays null.
		/// </summary>
		public Editor CurrentEditor;
		
		#region Form
		private IContainer components;
		private GroupBox groupBox3;
		private Label lkr;
		private Label lks;
		private Label label3;
		private Label label2;
		private TrackBar TrackLightRadian;
		private GroupBox groupBox12;
		private TrackBar BoAlpha;
		private Label BoA;
		private Label BoB;
		private Label BoG;
		private Label BoR;
		private PictureBox BoColor;
		private Label LightScaleValue;
		private TrackBar LightScale;
		private Label label4;
		private ColorDialog ColorDialog;
		private Label label1;
		private Button button1;
		private Button button2;
		private Label label5;
		private Button button4;
		private Button button3;
		private GroupBox groupBox1;
		private Button button9;
		private Button button8;
		private Button button7;
		private Button button6;
		private Label LightScaleValue1;
		private TrackBar LightScale1;
		private Button button5;
		private Label label6;
		private Button button10;
		#endregion
		
		#region Konstruktor
		public AdditivesMenager()
		{			
			InitializeComponent();
		}
		
		/// <summary>
		/// The constructor used when the window must act on an editor, since it stores the editor
		/// that every handler below reads.
		/// </summary>
		public AdditivesMenager(Editor _Editor)
		{			
			InitializeComponent();
			CurrentEditor = _Editor;
		}
		#endregion
		
		#region BOOM
		/// <summary>
		/// Creates the shared KolorDialog only on first use and stores it in
		/// EditorControl.ColorWindow, so later clicks reuse the same dialog. It opens with the
		/// swatch's current colour, and ZmianaKoloru receives the result.
		/// </summary>
		void BoColor_Click(object sender, EventArgs e)
		{
			if(EditorControl.ColorWindow == null) {
				EditorControl.ColorWindow = new KolorDialog();
			}
			
			EditorControl.ColorWindow.ShowKolorDialog(CurrentEditor,BoColor.BackColor,new KolorDialogDelegate(ZmianaKoloru),"Dodatki");
		}
		
		/// <summary>
		/// Callback run by the colour dialog. It copies the chosen colour to the swatch and
		/// combines it with the BoAlpha value (0 to 255). FromNonPremultiplied scales RGB by alpha:
		/// RGB 200,100,0 with alpha 128 gives about 100,50,0,128.
		/// </summary>
		private void ZmianaKoloru(KolorDialog _dial)
		{
			BoColor.BackColor = _dial.SelectedColor;
			Microsoft.Xna.Framework.Color k = Microsoft.Xna.Framework.Color.FromNonPremultiplied(BoColor.BackColor.R,BoColor.BackColor.G,BoColor.BackColor.B,BoAlpha.Value);
			
			BoR.Text = "R: " + BoColor.BackColor.R.ToString();
			BoG.Text = "G: " + BoColor.BackColor.G.ToString();
			BoB.Text = "B: " + BoColor.BackColor.B.ToString();
			
			// The cast throws when the grid's object does not implement IObiectColor. The empty
			// catch then leaves such objects unchanged.
			try
			{
				if(CurrentEditor.ObiectGrid.SelectedObject != null)
					((IObiectColor)CurrentEditor.ObiectGrid.SelectedObject).ObiectColor = k;
			}
			catch{}
		}
		
		/// <summary>
		/// Keeps the swatch's RGB and only replaces alpha, so dragging the slider recolours the
		/// object without reopening the dialog.
		/// </summary>
		void BoAlpha_Scroll(object sender, EventArgs e)
		{
			Microsoft.Xna.Framework.Color k = Microsoft.Xna.Framework.Color.FromNonPremultiplied(BoColor.BackColor.R,BoColor.BackColor.G,BoColor.BackColor.B,BoAlpha.Value);
			
			BoA.Text = "A: " + BoAlpha.Value.ToString();
			
			try
			{
				if(CurrentEditor.ObiectGrid.SelectedObject != null)
					((IObiectColor)CurrentEditor.ObiectGrid.SelectedObject).ObiectColor = k;
			}
			catch{}
		}
		
		/// <summary>
		/// The slider runs 0 to 360 degrees. lks shows degrees and lkr shows radians, e.g. 90 shows
		/// as about 1.5708. On a layer scene only objects with Group "Additive" are rotated; on a
		/// background scene only "BgAdditive". SelectedMode targets SelectedObiect and MarkerMode
		/// targets MarkerObiect. Any other state or mode changes nothing.
		/// </summary>
		void TrackLightRadian_Scroll(object sender, EventArgs e)
		{
			float OValue = TrackLightRadian.Value;
			float RValue = MathHelper.ToRadians(OValue);

			lks.Text = OValue.ToString();
			lkr.Text = RValue.ToString();
			
			if(EditorControl.SelectedType == ESceneState.LayerSelected)
			{
				if(CurrentEditor.MyAction == EEdtorAction.SelectedMode && EditorControl.SelectedObiect != null)
				{
					IObiect O = (IObiect)EditorControl.SelectedObiect;
					// The cast to IAdditive is not guarded, so it relies on every object in this
					// group implementing IAdditive.
					if(O.Group == "Additive")
					{
						IAdditive V = (IAdditive)O;
						V.Rotation = MathHelper.ToRadians((float)TrackLightRadian.Value);
					}
				}
				else if(CurrentEditor.MyAction == EEdtorAction.MarkerMode && EditorControl.MarkerObiect != null)
				{
					IObiect O = (IObiect)EditorControl.MarkerObiect;
					if(O.Group == "Additive")
					{
						IAdditive V = (IAdditive)O;
						V.Rotation = MathHelper.ToRadians((float)TrackLightRadian.Value);
					}
				}
			}
			else if(EditorControl.SelectedType == ESceneState.BgSelected)
			{
				if(CurrentEditor.MyAction == EEdtorAction.SelectedMode && EditorControl.SelectedObiect != null)
				{
					IObiect O = (IObiect)EditorControl.SelectedObiect;
					if(O.Group == "BgAdditive")
					{
						IAdditive V = (IAdditive)O;
						V.Rotation = MathHelper.ToRadians((float)TrackLightRadian.Value);
					}
				}
				else if(CurrentEditor.MyAction == EEdtorAction.MarkerMode && EditorControl.MarkerObiect != null)
				{
					IObiect O = (IObiect)EditorControl.MarkerObiect;
					if(O.Group == "BgAdditive")
					{
						IAdditive V = (IAdditive)O;
						V.Rotation = MathHelper.ToRadians((float)TrackLightRadian.Value);
					}
				}
			}
		}
		
		/// <summary>
		/// LightScale runs 100 to 2500, so dividing by 100 gives a scale from 1.0 to 25.0 in steps
		/// of 0.01. For example, 350 gives 3.5. The target object is chosen by the same state, mode
		/// and group rules as rotation.
		/// </summary>
		void LightScale_Scroll(object sender, EventArgs e)
		{
			float RValue = LightScale.Value/100f;
			
			LightScaleValue.Text = RValue.ToString();
			
			if(EditorControl.SelectedType == ESceneState.LayerSelected)
			{
				if(CurrentEditor.MyAction == EEdtorAction.SelectedMode && EditorControl.SelectedObiect != null)
				{
					IObiect O = (IObiect)EditorControl.SelectedObiect;
					if(O.Group == "Additive")
					{
						IAdditive V = (IAdditive)O;
						V.Scale = RValue;
					}
				}
				else if(CurrentEditor.MyAction == EEdtorAction.MarkerMode && EditorControl.MarkerObiect != null)
				{
					IObiect O = (IObiect)EditorControl.MarkerObiect;
					if(O.Group == "Additive")
					{
						IAdditive V = (IAdditive)O;
						V.Scale = RValue;
					}
				}
			}
			else if(EditorControl.SelectedType == ESceneState.BgSelected)
			{
				if(CurrentEditor.MyAction == EEdtorAction.SelectedMode && EditorControl.SelectedObiect != null)
				{
					IObiect O = (IObiect)EditorControl.SelectedObiect;
					if(O.Group == "BgAdditive")
					{
						IAdditive V = (IAdditive)O;
						V.Scale = RValue;
					}
				}
				else if(CurrentEditor.MyAction == EEdtorAction.MarkerMode && EditorControl.MarkerObiect != null)
				{
					IObiect O = (IObiect)EditorControl.MarkerObiect;
					if(O.Group == "BgAdditive")
					{
						IAdditive V = (IAdditive)O;
						V.Scale = RValue;
					}
				}
			}
		}
		
		/// <summary>
		/// Setting Value from code does not raise the TrackBar Scroll event, so the handler is
		/// called directly to apply scale 1.0 and refresh the label.
		/// </summary>
		void button1_Click(object sender, EventArgs e)
		{
			LightScale.Value = 100;
			LightScale_Scroll(this,null);
		}
		
		/// <summary>
		/// Shows the window's screen position in its title while it is dragged.
		/// </summary>
		void AdditivesMenager_Move(object sender, EventArgs e)
		{
			Text = "AdditivesMenager: " + "[" + Left + "," + Top + "]";
		}
		
		/// <summary>
		/// Moves the editor camera to the teleport target of the object in the property grid. It
		/// matches on the ClassName string, then casts to that concrete type. TeleportArea computes
		/// its target through a method, while the other two expose a field or property. The empty
		/// catch swallows any failure, including a grid object that is not an IObiect.
		/// </summary>
		void button2_Click(object sender, EventArgs e)
		{
			try {
				if(CurrentEditor.ObiectGrid.SelectedObject != null) {
					IObiect k = (IObiect)(CurrentEditor.ObiectGrid.SelectedObject);
					if(k.ClassName == "Teleport") {
						EditorControl.EditedLevel.MyCamera.SetEditorPosition(((Teleport)k).TeleportPosition);
					}
					
					if(k.ClassName == "PortalArea") {
						EditorControl.EditedLevel.MyCamera.SetEditorPosition(((PortalArea)k).TeleportPosition);
					}
					
					if(k.ClassName == "TeleportArea") {
						EditorControl.EditedLevel.MyCamera.SetEditorPosition(((TeleportArea)k).GetTeleportPosition());
					}
				}
			} catch {}
		}
		
		/// <summary>
		/// Applies the current LightScale value again without moving the slider. This lets the same
		/// scale be given to a newly selected object, because the Scroll event only fires on
		/// movement.
		/// </summary>
		void button3_Click(object sender, EventArgs e)
		{
			float RValue = LightScale.Value/100f;
			
			LightScaleValue.Text = RValue.ToString();
			
			if(EditorControl.SelectedType == ESceneState.LayerSelected)
			{
				if(CurrentEditor.MyAction == EEdtorAction.SelectedMode && EditorControl.SelectedObiect != null)
				{
					IObiect O = (IObiect)EditorControl.SelectedObiect;
					if(O.Group == "Additive")
					{
						IAdditive V = (IAdditive)O;
						V.Scale = RValue;
					}
				}
				else if(CurrentEditor.MyAction == EEdtorAction.MarkerMode && EditorControl.MarkerObiect != null)
				{
					IObiect O = (IObiect)EditorControl.MarkerObiect;
					if(O.Group == "Additive")
					{
						IAdditive V = (IAdditive)O;
						V.Scale = RValue;
					}
				}
			}
			else if(EditorControl.SelectedType == ESceneState.BgSelected)
			{
				if(CurrentEditor.MyAction == EEdtorAction.SelectedMode && EditorControl.SelectedObiect != null)
				{
					IObiect O = (IObiect)EditorControl.SelectedObiect;
					if(O.Group == "BgAdditive")
					{
						IAdditive V = (IAdditive)O;
						V.Scale = RValue;
					}
				}
				else if(CurrentEditor.MyAction == EEdtorAction.MarkerMode && EditorControl.MarkerObiect != null)
				{
					IObiect O = (IObiect)EditorControl.MarkerObiect;
					if(O.Group == "BgAdditive")
					{
						IAdditive V = (IAdditive)O;
						V.Scale = RValue;
					}
				}
			}
		}
		
		/// <summary>
		/// Takes the scale from the editor's numericUpDown1 (decimal converted to float), so values
		/// outside both sliders' ranges can be set. This path does not update the scale labels.
		/// </summary>
		void button4_Click(object sender, EventArgs e)
		{
			float RValue = (float)CurrentEditor.numericUpDown1.Value;
			
			if(EditorControl.SelectedType == ESceneState.LayerSelected)
			{
				if(CurrentEditor.MyAction == EEdtorAction.SelectedMode && EditorControl.SelectedObiect != null)
				{
					IObiect O = (IObiect)EditorControl.SelectedObiect;
					if(O.Group == "Additive")
					{
						IAdditive V = (IAdditive)O;
						V.Scale = RValue;
					}
				}
				else if(CurrentEditor.MyAction == EEdtorAction.MarkerMode && EditorControl.MarkerObiect != null)
				{
					IObiect O = (IObiect)EditorControl.MarkerObiect;
					if(O.Group == "Additive")
					{
						IAdditive V = (IAdditive)O;
						V.Scale = RValue;
					}
				}
			}
			else if(EditorControl.SelectedType == ESceneState.BgSelected)
			{
				if(CurrentEditor.MyAction == EEdtorAction.SelectedMode && EditorControl.SelectedObiect != null)
				{
					IObiect O = (IObiect)EditorControl.SelectedObiect;
					if(O.Group == "BgAdditive")
					{
						IAdditive V = (IAdditive)O;
						V.Scale = RValue;
					}
				}
				else if(CurrentEditor.MyAction == EEdtorAction.MarkerMode && EditorControl.MarkerObiect != null)
				{
					IObiect O = (IObiect)EditorControl.MarkerObiect;
					if(O.Group == "BgAdditive")
					{
						IAdditive V = (IAdditive)O;
						V.Scale = RValue;
					}
				}
			}
		}

		/// <summary>
		/// Clears any flip. Unlike rotation and scale, the target is tested by looking up the
		/// IAdditive interface by name through reflection, not by Group. This means any IAdditive
		/// object is affected in either a layer or background scene.
		/// </summary>
		void button6_Click(object sender, EventArgs e)
		{
			try {
				if((EditorControl.SelectedType == ESceneState.LayerSelected || (EditorControl.SelectedType == ESceneState.BgSelected))) {
					
					if(CurrentEditor.MyAction == EEdtorAction.SelectedMode && EditorControl.SelectedObiect != null)
					{
						var type = EditorControl.SelectedObiect.GetType();
						if(type.GetInterface("IAdditive") != null) {
							((IAdditive)EditorControl.SelectedObiect).Effect = SpriteEffects.None;
						};
					}
					else if(CurrentEditor.MyAction == EEdtorAction.MarkerMode && EditorControl.MarkerObiect != null) {
						var type = EditorControl.MarkerObiect.GetType();
						if(type.GetInterface("IAdditive") != null) {
							((IAdditive)EditorControl.MarkerObiect).Effect = SpriteEffects.None;
						};
					}
				}
			} catch {}
		}
		
		/// <summary>
		/// Also sets SpriteEffects.None, exactly like button6_Click.
		/// </summary>
		void button9_Click(object sender, EventArgs e)
		{
			try {
				if((EditorControl.SelectedType == ESceneState.LayerSelected || (EditorControl.SelectedType == ESceneState.BgSelected))) {
					
					if(CurrentEditor.MyAction == EEdtorAction.SelectedMode && EditorControl.SelectedObiect != null)
					{
						var type = EditorControl.SelectedObiect.GetType();
						if(type.GetInterface("IAdditive") != null) {
							((IAdditive)EditorControl.SelectedObiect).Effect = SpriteEffects.None;
						};
					}
					else if(CurrentEditor.MyAction == EEdtorAction.MarkerMode && EditorControl.MarkerObiect != null) {
						var type = EditorControl.MarkerObiect.GetType();
						if(type.GetInterface("IAdditive") != null) {
							((IAdditive)EditorControl.MarkerObiect).Effect = SpriteEffects.None;
						};
					}
				}
			} catch {}
		}

		/// <summary>
		/// Sets a horizontal flip, which replaces any vertical flip because Effect is assigned
		/// rather than combined.
		/// </summary>
		void button8_Click(object sender, EventArgs e)
		{
			try {
				if((EditorControl.SelectedType == ESceneState.LayerSelected || (EditorControl.SelectedType == ESceneState.BgSelected))) {
					
					if(CurrentEditor.MyAction == EEdtorAction.SelectedMode && EditorControl.SelectedObiect != null)
					{
						var type = EditorControl.SelectedObiect.GetType();
						if(type.GetInterface("IAdditive") != null) {
							((IAdditive)EditorControl.SelectedObiect).Effect = SpriteEffects.FlipHorizontally;
						};
					}
					else if(CurrentEditor.MyAction == EEdtorAction.MarkerMode && EditorControl.MarkerObiect != null) {
						var type = EditorControl.MarkerObiect.GetType();
						if(type.GetInterface("IAdditive") != null) {
							((IAdditive)EditorControl.MarkerObiect).Effect = SpriteEffects.FlipHorizontally;
						};
					}
				}
			} catch {}
		}

		/// <summary>
		/// Sets a vertical flip, which replaces any horizontal flip already assigned.
		/// </summary>
		void button7_Click(object sender, EventArgs e)
		{
			try {
				if((EditorControl.SelectedType == ESceneState.LayerSelected || (EditorControl.SelectedType == ESceneState.BgSelected))) {
					
					if(CurrentEditor.MyAction == EEdtorAction.SelectedMode && EditorControl.SelectedObiect != null)
					{
						var type = EditorControl.SelectedObiect.GetType();
						if(type.GetInterface("IAdditive") != null) {
							((IAdditive)EditorControl.SelectedObiect).Effect = SpriteEffects.FlipVertically;
						};
					}
					else if(CurrentEditor.MyAction == EEdtorAction.MarkerMode && EditorControl.MarkerObiect != null) {
						var type = EditorControl.MarkerObiect.GetType();
						if(type.GetInterface("IAdditive") != null) {
							((IAdditive)EditorControl.MarkerObiect).Effect = SpriteEffects.FlipVertically;
						};
					}
				}
			} catch {}
		}

		/// <summary>
		/// LightScale1 runs 1 to 2500 and is divided by 2500, giving fine scales from 0.0004 to
		/// 1.0. For example, 1250 gives 0.5. Both sliders write the same Scale property, so
		/// whichever moved last wins.
		/// </summary>
		void LightScale1_Scroll(object sender, EventArgs e)
		{
			float RValue = LightScale1.Value/2500f;
			
			LightScaleValue1.Text = RValue.ToString();
			
			if(EditorControl.SelectedType == ESceneState.LayerSelected)
			{
				if(CurrentEditor.MyAction == EEdtorAction.SelectedMode && EditorControl.SelectedObiect != null)
				{
					IObiect O = (IObiect)EditorControl.SelectedObiect;
					if(O.Group == "Additive")
					{
						IAdditive V = (IAdditive)O;
						V.Scale = RValue;
					}
				}
				else if(CurrentEditor.MyAction == EEdtorAction.MarkerMode && EditorControl.MarkerObiect != null)
				{
					IObiect O = (IObiect)EditorControl.MarkerObiect;
					if(O.Group == "Additive")
					{
						IAdditive V = (IAdditive)O;
						V.Scale = RValue;
					}
				}
			}
			else if(EditorControl.SelectedType == ESceneState.BgSelected)
			{
				if(CurrentEditor.MyAction == EEdtorAction.SelectedMode && EditorControl.SelectedObiect != null)
				{
					IObiect O = (IObiect)EditorControl.SelectedObiect;
					if(O.Group == "BgAdditive")
					{
						IAdditive V = (IAdditive)O;
						V.Scale = RValue;
					}
				}
				else if(CurrentEditor.MyAction == EEdtorAction.MarkerMode && EditorControl.MarkerObiect != null)
				{
					IObiect O = (IObiect)EditorControl.MarkerObiect;
					if(O.Group == "BgAdditive")
					{
						IAdditive V = (IAdditive)O;
						V.Scale = RValue;
					}
				}
			}
		}

		/// <summary>
		/// Applies the current LightScale1 value again without moving the slider, mirroring
		/// button3_Click for the fine range.
		/// </summary>
		void button5_Click(object sender, EventArgs e)
		{
			float RValue = LightScale1.Value/2500f;
			
			LightScaleValue1.Text = RValue.ToString();
			
			if(EditorControl.SelectedType == ESceneState.LayerSelected)
			{
				if(CurrentEditor.MyAction == EEdtorAction.SelectedMode && EditorControl.SelectedObiect != null)
				{
					IObiect O = (IObiect)EditorControl.SelectedObiect;
					if(O.Group == "Additive")
					{
						IAdditive V = (IAdditive)O;
						V.Scale = RValue;
					}
				}
				else if(CurrentEditor.MyAction == EEdtorAction.MarkerMode && EditorControl.MarkerObiect != null)
				{
					IObiect O = (IObiect)EditorControl.MarkerObiect;
					if(O.Group == "Additive")
					{
						IAdditive V = (IAdditive)O;
						V.Scale = RValue;
					}
				}
			}
			else if(EditorControl.SelectedType == ESceneState.BgSelected)
			{
				if(CurrentEditor.MyAction == EEdtorAction.SelectedMode && EditorControl.SelectedObiect != null)
				{
					IObiect O = (IObiect)EditorControl.SelectedObiect;
					if(O.Group == "BgAdditive")
					{
						IAdditive V = (IAdditive)O;
						V.Scale = RValue;
					}
				}
				else if(CurrentEditor.MyAction == EEdtorAction.MarkerMode && EditorControl.MarkerObiect != null)
				{
					IObiect O = (IObiect)EditorControl.MarkerObiect;
					if(O.Group == "BgAdditive")
					{
						IAdditive V = (IAdditive)O;
						V.Scale = RValue;
					}
				}
			}
		}

		void label6_Click(object sender, EventArgs e)
		{
			
		}

		/// <summary>
		/// Only acts while a level is being edited and the level exists. It toggles the level's
		/// player through EditorPlayerSwitch.
		/// </summary>
		void button10_Click(object sender, EventArgs e)
		{
			if(EditorControl.EditedElement == EEditedElement.Level && EditorControl.EditedLevel != null) {
				EditorControl.EditedLevel.MyPlayer.EditorPlayerSwitch();
			}
		}
		#endregion
		
		/// <summary>
		/// Disposes the components container only when it exists, then lets the Form base release
		/// its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Builds and wires every control. The slider ranges set here drive the maths in the
		/// handlers: LightScale is 100 to 2500 starting at 100, LightScale1 is 1 to 2500 starting
		/// at 2500, TrackLightRadian is 0 to 360, and BoAlpha is 0 to 255 starting at 255. The
		/// labels' initial texts match these starting values.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.button5 = new System.Windows.Forms.Button();
			this.LightScaleValue1 = new System.Windows.Forms.Label();
			this.LightScale1 = new System.Windows.Forms.TrackBar();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.button9 = new System.Windows.Forms.Button();
			this.button8 = new System.Windows.Forms.Button();
			this.button7 = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.LightScaleValue = new System.Windows.Forms.Label();
			this.LightScale = new System.Windows.Forms.TrackBar();
			this.label4 = new System.Windows.Forms.Label();
			this.lkr = new System.Windows.Forms.Label();
			this.lks = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.TrackLightRadian = new System.Windows.Forms.TrackBar();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.BoAlpha = new System.Windows.Forms.TrackBar();
			this.BoA = new System.Windows.Forms.Label();
			this.BoB = new System.Windows.Forms.Label();
			this.BoG = new System.Windows.Forms.Label();
			this.BoR = new System.Windows.Forms.Label();
			this.BoColor = new System.Windows.Forms.PictureBox();
			this.ColorDialog = new System.Windows.Forms.ColorDialog();
			this.label6 = new System.Windows.Forms.Label();
			this.button10 = new System.Windows.Forms.Button();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LightScale1)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LightScale)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TrackLightRadian)).BeginInit();
			this.groupBox12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BoAlpha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BoColor)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.button10);
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.button5);
			this.groupBox3.Controls.Add(this.LightScaleValue1);
			this.groupBox3.Controls.Add(this.LightScale1);
			this.groupBox3.Controls.Add(this.groupBox1);
			this.groupBox3.Controls.Add(this.button4);
			this.groupBox3.Controls.Add(this.button3);
			this.groupBox3.Controls.Add(this.button2);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.button1);
			this.groupBox3.Controls.Add(this.LightScaleValue);
			this.groupBox3.Controls.Add(this.LightScale);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.lkr);
			this.groupBox3.Controls.Add(this.lks);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.TrackLightRadian);
			this.groupBox3.Location = new System.Drawing.Point(97, 6);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(252, 143);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Ustawienia Kąta/ Skali";
			// 
			// button5
			// 
			this.button5.BackColor = System.Drawing.Color.Green;
			this.button5.Location = new System.Drawing.Point(129, 115);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(46, 23);
			this.button5.TabIndex = 20;
			this.button5.Text = "Skala";
			this.button5.UseVisualStyleBackColor = false;
			this.button5.Click += new System.EventHandler(this.button5_Click);
			// 
			// LightScaleValue1
			// 
			this.LightScaleValue1.AutoSize = true;
			this.LightScaleValue1.Location = new System.Drawing.Point(181, 120);
			this.LightScaleValue1.Name = "LightScaleValue1";
			this.LightScaleValue1.Size = new System.Drawing.Size(13, 13);
			this.LightScaleValue1.TabIndex = 19;
			this.LightScaleValue1.Text = "1";
			// 
			// LightScale1
			// 
			this.LightScale1.Location = new System.Drawing.Point(117, 88);
			this.LightScale1.Maximum = 2500;
			this.LightScale1.Minimum = 1;
			this.LightScale1.Name = "LightScale1";
			this.LightScale1.Size = new System.Drawing.Size(129, 45);
			this.LightScale1.TabIndex = 18;
			this.LightScale1.Value = 2500;
			this.LightScale1.Scroll += new System.EventHandler(this.LightScale1_Scroll);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.button9);
			this.groupBox1.Controls.Add(this.button8);
			this.groupBox1.Controls.Add(this.button7);
			this.groupBox1.Controls.Add(this.button6);
			this.groupBox1.Location = new System.Drawing.Point(194, 41);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(50, 44);
			this.groupBox1.TabIndex = 17;
			this.groupBox1.TabStop = false;
			// 
			// button9
			// 
			this.button9.BackColor = System.Drawing.Color.Green;
			this.button9.Location = new System.Drawing.Point(35, 17);
			this.button9.Name = "button9";
			this.button9.Size = new System.Drawing.Size(13, 13);
			this.button9.TabIndex = 20;
			this.button9.UseVisualStyleBackColor = false;
			this.button9.Click += new System.EventHandler(this.button9_Click);
			// 
			// button8
			// 
			this.button8.BackColor = System.Drawing.Color.Green;
			this.button8.Location = new System.Drawing.Point(9, 17);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(13, 13);
			this.button8.TabIndex = 19;
			this.button8.UseVisualStyleBackColor = false;
			this.button8.Click += new System.EventHandler(this.button8_Click);
			// 
			// button7
			// 
			this.button7.BackColor = System.Drawing.Color.Green;
			this.button7.Location = new System.Drawing.Point(22, 27);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(13, 13);
			this.button7.TabIndex = 18;
			this.button7.UseVisualStyleBackColor = false;
			this.button7.Click += new System.EventHandler(this.button7_Click);
			// 
			// button6
			// 
			this.button6.BackColor = System.Drawing.Color.Green;
			this.button6.Location = new System.Drawing.Point(22, 8);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(13, 13);
			this.button6.TabIndex = 17;
			this.button6.UseVisualStyleBackColor = false;
			this.button6.Click += new System.EventHandler(this.button6_Click);
			// 
			// button4
			// 
			this.button4.BackColor = System.Drawing.Color.Green;
			this.button4.Location = new System.Drawing.Point(199, 11);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(47, 23);
			this.button4.TabIndex = 15;
			this.button4.Text = "Skala";
			this.button4.UseVisualStyleBackColor = false;
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// button3
			// 
			this.button3.BackColor = System.Drawing.Color.Green;
			this.button3.Location = new System.Drawing.Point(9, 115);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(46, 23);
			this.button3.TabIndex = 14;
			this.button3.Text = "Skala";
			this.button3.UseVisualStyleBackColor = false;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button2
			// 
			this.button2.BackColor = System.Drawing.Color.Silver;
			this.button2.Location = new System.Drawing.Point(160, 11);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(33, 23);
			this.button2.TabIndex = 13;
			this.button2.Text = "GO";
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(114, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(49, 13);
			this.label5.TabIndex = 12;
			this.label5.Text = "Teleport:";
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.Green;
			this.button1.Location = new System.Drawing.Point(162, 62);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(26, 23);
			this.button1.TabIndex = 11;
			this.button1.Text = "1";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// LightScaleValue
			// 
			this.LightScaleValue.AutoSize = true;
			this.LightScaleValue.Location = new System.Drawing.Point(61, 120);
			this.LightScaleValue.Name = "LightScaleValue";
			this.LightScaleValue.Size = new System.Drawing.Size(13, 13);
			this.LightScaleValue.TabIndex = 10;
			this.LightScaleValue.Text = "1";
			// 
			// LightScale
			// 
			this.LightScale.Location = new System.Drawing.Point(9, 88);
			this.LightScale.Maximum = 2500;
			this.LightScale.Minimum = 100;
			this.LightScale.Name = "LightScale";
			this.LightScale.Size = new System.Drawing.Size(114, 45);
			this.LightScale.TabIndex = 9;
			this.LightScale.Value = 100;
			this.LightScale.Scroll += new System.EventHandler(this.LightScale_Scroll);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(126, 69);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(34, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "Skala";
			// 
			// lkr
			// 
			this.lkr.AutoSize = true;
			this.lkr.Location = new System.Drawing.Point(74, 69);
			this.lkr.Name = "lkr";
			this.lkr.Size = new System.Drawing.Size(13, 13);
			this.lkr.TabIndex = 4;
			this.lkr.Text = "0";
			// 
			// lks
			// 
			this.lks.AutoSize = true;
			this.lks.Location = new System.Drawing.Point(74, 53);
			this.lks.Name = "lks";
			this.lks.Size = new System.Drawing.Size(13, 13);
			this.lks.TabIndex = 3;
			this.lks.Text = "0";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(22, 69);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(49, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "Radiany:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(22, 53);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(46, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Stopnie:";
			// 
			// TrackLightRadian
			// 
			this.TrackLightRadian.Location = new System.Drawing.Point(6, 19);
			this.TrackLightRadian.Maximum = 360;
			this.TrackLightRadian.Name = "TrackLightRadian";
			this.TrackLightRadian.Size = new System.Drawing.Size(108, 45);
			this.TrackLightRadian.TabIndex = 0;
			this.TrackLightRadian.Scroll += new System.EventHandler(this.TrackLightRadian_Scroll);
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.label1);
			this.groupBox12.Controls.Add(this.BoAlpha);
			this.groupBox12.Controls.Add(this.BoA);
			this.groupBox12.Controls.Add(this.BoB);
			this.groupBox12.Controls.Add(this.BoG);
			this.groupBox12.Controls.Add(this.BoR);
			this.groupBox12.Controls.Add(this.BoColor);
			this.groupBox12.Location = new System.Drawing.Point(1, 6);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(99, 143);
			this.groupBox12.TabIndex = 3;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "Kolor";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(62, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(34, 13);
			this.label1.TabIndex = 7;
			this.label1.Text = "Alpha";
			// 
			// BoAlpha
			// 
			this.BoAlpha.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.BoAlpha.Location = new System.Drawing.Point(61, 32);
			this.BoAlpha.Maximum = 255;
			this.BoAlpha.Name = "BoAlpha";
			this.BoAlpha.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.BoAlpha.Size = new System.Drawing.Size(45, 101);
			this.BoAlpha.TabIndex = 6;
			this.BoAlpha.Value = 255;
			this.BoAlpha.Scroll += new System.EventHandler(this.BoAlpha_Scroll);
			// 
			// BoA
			// 
			this.BoA.AutoSize = true;
			this.BoA.Location = new System.Drawing.Point(7, 111);
			this.BoA.Name = "BoA";
			this.BoA.Size = new System.Drawing.Size(38, 13);
			this.BoA.TabIndex = 4;
			this.BoA.Text = "A: 255";
			// 
			// BoB
			// 
			this.BoB.AutoSize = true;
			this.BoB.Location = new System.Drawing.Point(7, 98);
			this.BoB.Name = "BoB";
			this.BoB.Size = new System.Drawing.Size(38, 13);
			this.BoB.TabIndex = 3;
			this.BoB.Text = "B: 255";
			// 
			// BoG
			// 
			this.BoG.AutoSize = true;
			this.BoG.Location = new System.Drawing.Point(6, 85);
			this.BoG.Name = "BoG";
			this.BoG.Size = new System.Drawing.Size(39, 13);
			this.BoG.TabIndex = 2;
			this.BoG.Text = "G: 255";
			// 
			// BoR
			// 
			this.BoR.AutoSize = true;
			this.BoR.Location = new System.Drawing.Point(6, 72);
			this.BoR.Name = "BoR";
			this.BoR.Size = new System.Drawing.Size(39, 13);
			this.BoR.TabIndex = 1;
			this.BoR.Text = "R: 255";
			// 
			// BoColor
			// 
			this.BoColor.BackColor = System.Drawing.Color.White;
			this.BoColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.BoColor.Location = new System.Drawing.Point(6, 19);
			this.BoColor.Name = "BoColor";
			this.BoColor.Size = new System.Drawing.Size(49, 50);
			this.BoColor.TabIndex = 0;
			this.BoColor.TabStop = false;
			this.BoColor.Click += new System.EventHandler(this.BoColor_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(120, 41);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(39, 13);
			this.label6.TabIndex = 21;
			this.label6.Text = "Player:";
			this.label6.Click += new System.EventHandler(this.label6_Click);
			// 
			// button10
			// 
			this.button10.BackColor = System.Drawing.Color.Silver;
			this.button10.Location = new System.Drawing.Point(160, 36);
			this.button10.Name = "button10";
			this.button10.Size = new System.Drawing.Size(33, 23);
			this.button10.TabIndex = 22;
			this.button10.Text = "Sw";
			this.button10.UseVisualStyleBackColor = false;
			this.button10.Click += new System.EventHandler(this.button10_Click);
			// 
			// AdditivesMenager
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.ClientSize = new System.Drawing.Size(350, 151);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox12);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "AdditivesMenager";
			this.ShowInTaskbar = false;
			this.Text = "AdditivesMenager";
			this.Move += new System.EventHandler(this.AdditivesMenager_Move);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.LightScale1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.LightScale)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TrackLightRadian)).EndInit();
			this.groupBox12.ResumeLayout(false);
			this.groupBox12.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.BoAlpha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BoColor)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
