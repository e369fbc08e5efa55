/*
 * Runs the editor window that turns mouse input on the Screen control into scene edits. A
 * right-button drag pans the camera and a left-button drag moves the selected object or light. In
 * marker mode a left click, or every timer tick with the brush on, places clones of the marker
 * object. Positions can be snapped to an AcWidth x AcHeight grid through AcGetPosition and
 * AcGetBgPosition. The mouse handlers share the LPM/PPM button flags and the last-position pairs
 * ppmx/ppmy and lpmx/lpmy: MouseDown seeds them and MouseMove works in deltas from them.
 * Updater_Tick drives the status bar, brush placement, wheel zoom, autosave thread and minimap.
 */
using System;
using System.Windows;
using System.Windows.Forms;

namespace Cleaner
{
	public partial class Editor : Form
	{
		/// <summary>
		/// Size of one snapping cell in virtual units, read by both snapping methods; with the
		/// default 40 a mouse X of 95 falls in cell 2, which starts at 80.
		/// </summary>
		public int AcWidth = 40;
		public int AcHeight = 40;
		/// <summary>
		/// Chooses how positions are snapped; Precision uses raw mouse positions or raw deltas, and
		/// Zaznacz and ZaznaczBp stop UpdateObiectPosition from moving the selection.
		/// </summary>
		public EAcMode AcMode = EAcMode.Precision;
		/// <summary>
		/// Prefix that GetRandomKey joins with a random number from 1 to RandomIndex.
		/// </summary>
		public string RandomKey = "";
		public System.Collections.Generic.Dictionary<string, IDrawAbleComponent> ZpDod = new System.Collections.Generic.Dictionary<string, IDrawAbleComponent>();
		public System.Collections.Generic.Dictionary<string, RandomUnit> ZpDodRandom = new System.Collections.Generic.Dictionary<string, RandomUnit>();
		public System.Collections.Generic.List<ITile> SelectedTile = new System.Collections.Generic.List<ITile>();
		public Microsoft.Xna.Framework.Rectangle SelectedArea = default(Microsoft.Xna.Framework.Rectangle);
		public System.Collections.Generic.List<IDrawAbleComponent> UndoComponents = new System.Collections.Generic.List<IDrawAbleComponent>();

		public Editor()
		{
			// InitializeComponent must run first, because the minimap bitmaps take their size from
			// the MiniMap control it creates.
			InitializeComponent();
			MPBitmap = new System.Drawing.Bitmap(this.MiniMap.Width, this.MiniMap.Height);
			MPGraphic = System.Drawing.Graphics.FromImage(MPBitmap);
			// MPBitmap1 holds the minimap picture, and each tick copies it into MPBitmap and draws
			// the camera rectangle over it, so the picture is not redrawn every frame.
			MPBitmap1 = new System.Drawing.Bitmap(this.MiniMap.Width, this.MiniMap.Height);
			MPGraphic1 = System.Drawing.Graphics.FromImage(MPBitmap1);
		}

		/// <summary>
		/// Stores the prefix and count for random keys and turns random keys on until UnsetRandom
		/// is called.
		/// </summary>
		public void SetRandomParametrs(string _TextureKey, int _Index)
		{
			RandomKey = _TextureKey;
			RandomIndex = _Index;
			IsRandomEnabled = true;
		}

		/// <summary>
		/// Returns an empty string while random keys are off; otherwise the upper bound of Next is
		/// exclusive, so RandomKey "Tree" with RandomIndex 3 yields "Tree1", "Tree2" or "Tree3".
		/// </summary>
		public string GetRandomKey()
		{
			string key = "";

			if (IsRandomEnabled == true)
			{
				int randomIndex = GameHelper.Random.Next(1, RandomIndex + 1);
				key = RandomKey + randomIndex;
			}

			return key;
		}

		public void UnsetRandom()
		{
			IsRandomEnabled = false;
		}

		/// <summary>
		/// MiBrush.Checked is what Updater_Tick reads to place objects on every tick while the left
		/// button is held.
		/// </summary>
		public void SetMarkerMode(bool _IsAuto)
		{
			MiBrush.Checked = _IsAuto;
		}

		/// <summary>
		/// Lays out the Screen control at a fixed left margin of 25, 30 pixels below the control
		/// panel, and sets a fixed 350-wide object panel.
		/// </summary>
		public void CalculateScreenPosition()
		{
			Screen.Left = 25;
			Screen.Top = ControlPanel.Height + 30;
			ObPanels.Width = 350;
		}

		private void Editor_Resize(object sender, EventArgs e)
		{
			CalculateScreenPosition();
		}

		/// <summary>
		/// Builds a color from the ObColor swatch and the ObAlpha value and, only in color mode,
		/// applies it to the selected object in select mode or to the marker object in marker mode;
		/// lights are never colored here.
		/// </summary>
		public void ColorObiect()
		{
			Microsoft.Xna.Framework.Color color;
			color = Microsoft.Xna.Framework.Color.FromNonPremultiplied(ObColor.BackColor.R, ObColor.BackColor.G, ObColor.BackColor.B, ObAlpha.Value);
			if (IsColorMode == true)
			{
				try
				{
					if (EditorControl.SelectedType == ESceneState.LayerSelected)
					{
						if (MyAction == EEdtorAction.SelectedMode)
						{
							if (EditorControl.SelectedObiect != null)
							{
								EditorControl.SelectedObiect.ObiectColor = color;
							}
						}
						if (MyAction == EEdtorAction.MarkerMode)
						{
							if (EditorControl.MarkerObiect != null)
							{
								EditorControl.MarkerObiect.ObiectColor = color;
							}
						}
					}
					else if (EditorControl.SelectedType == ESceneState.BgSelected)
					{
						if (MyAction == EEdtorAction.SelectedMode)
						{
							if (EditorControl.SelectedObiect != null)
							{
								EditorControl.SelectedObiect.ObiectColor = color;
							}
						}
						if (MyAction == EEdtorAction.MarkerMode)
						{
							if (EditorControl.MarkerObiect != null)
							{
								EditorControl.MarkerObiect.ObiectColor = color;
							}
						}
					}
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show("Ten Obiekt nie posiada interfejsu IObiectColor\n Nie moze byc pokolorowany", "Błąd kolorowania", MessageBoxButtons.OK);
				}
			}
		}

		/// <summary>
		/// Pans the camera by the difference between the previous and current mouse positions, so
		/// dragging from x 100 to x 110 passes an offset of -10; the stored position then becomes
		/// the base for the next move.
		/// </summary>
		public void SetCameraPos(int px, int py)
		{
			int varx, vary;
			varx = this.ppmx - px;
			vary = this.ppmy - py;
			if (Camera.CurrentCamera != null)
			{
				Camera.CurrentCamera.SetOffset(varx, vary);
			}
			this.ppmx = px;
			this.ppmy = py;
		}

		/// <summary>
		/// Moves the selection by the mouse delta since the last call, then stores the current
		/// position as the new base.
		/// </summary>
		public void UpdateObiectPosition(int px, int py)
		{
			int varx, vary;
			varx = px - lpmx;
			vary = py - lpmy;
			if (EditorControl.SelectedType == ESceneState.LightSelected)
			{
				// Lights move by the raw delta with no snapping, and they are removed from
				// EditedObiects before the move and added back after it.
				if (EditorControl.SelectedLigt != null)
				{
					EditorControl.EditedObiects.RemoveObiect((IObiect)EditorControl.SelectedLigt);
					Microsoft.Xna.Framework.Vector2 vec = new Microsoft.Xna.Framework.Vector2(varx, vary);
					EditorControl.SelectedLigt.Position += vec;
					EditorControl.EditedObiects.AddObiect((IObiect)EditorControl.SelectedLigt);
				}
			}
			else if (EditorControl.SelectedType == ESceneState.LayerSelected)
			{
				if (EditorControl.SelectedObiect != null)
				{
					// ZaznaczBp leaves the collection untouched; the Remove and the Add are
					// guarded by the same check and must stay paired.
					if (this.AcMode != EAcMode.ZaznaczBp)
					{
						EditorControl.EditedObiects.RemoveObiect((IObiect)EditorControl.SelectedObiect);
					}
					// In Precision mode AcGetPosition returns its x and y unchanged, so the delta
					// is added; the other snapping modes instead set Position to the snapped mouse
					// position.
					if (AcMode == EAcMode.Precision)
					{
						EditorControl.SelectedObiect.Position += AcGetPosition(varx, vary, EditorControl.SelectedObiect.RectArea, true);
						EditorControl.SelectedObiect.ChangeParametrs();
					}
					else if (AcMode != EAcMode.Zaznacz && AcMode != EAcMode.ZaznaczBp)
					{
						EditorControl.SelectedObiect.Position = AcGetPosition(varx, vary, EditorControl.SelectedObiect.RectArea, true);
						EditorControl.SelectedObiect.ChangeParametrs();
					}
					if (this.AcMode != EAcMode.ZaznaczBp)
					{
						EditorControl.EditedObiects.AddObiect((IObiect)EditorControl.SelectedObiect);
					}
				}
			}
			else if (EditorControl.SelectedType == ESceneState.BgSelected)
			{
				// Same steps as the layer branch, but background snapping uses the mouse position
				// relative to the selected background layer.
				if (EditorControl.SelectedObiect != null)
				{
					if (this.AcMode != EAcMode.ZaznaczBp)
					{
						EditorControl.EditedObiects.RemoveObiect((IObiect)EditorControl.SelectedObiect);
					}
					if (AcMode == EAcMode.Precision)
					{
						EditorControl.SelectedObiect.Position += AcGetBgPosition(varx, vary, EditorControl.SelectedObiect.RectArea);
						EditorControl.SelectedObiect.ChangeParametrs();
					}
					else if (AcMode != EAcMode.Zaznacz && AcMode != EAcMode.ZaznaczBp)
					{
						EditorControl.SelectedObiect.Position = AcGetBgPosition(varx, vary, EditorControl.SelectedObiect.RectArea);
						EditorControl.SelectedObiect.ChangeParametrs();
					}
					if (this.AcMode != EAcMode.ZaznaczBp)
					{
						EditorControl.EditedObiects.AddObiect((IObiect)EditorControl.SelectedObiect);
					}
				}
			}
			lpmx = px;
			lpmy = py;
		}

		/// <summary>
		/// Recording-mode drag for layer objects only: it has no remove and re-add around the move
		/// and no ChangeParametrs call, and every mode other than Precision sets Position from
		/// AcGetPosition.
		/// </summary>
		public void UpdateRecorderPosition(int px, int py)
		{
			int varx, vary;
			varx = px - lpmx;
			vary = py - lpmy;
			if (EditorControl.SelectedType == ESceneState.LayerSelected)
			{
				if (EditorControl.SelectedObiect != null)
				{
					if (AcMode == EAcMode.Precision)
					{
						EditorControl.SelectedObiect.Position += AcGetPosition(varx, vary, EditorControl.SelectedObiect.RectArea, true);
					}
					else
					{
						EditorControl.SelectedObiect.Position = AcGetPosition(varx, vary, EditorControl.SelectedObiect.RectArea, true);
					}
				}
			}
			lpmx = px;
			lpmy = py;
		}

		/// <summary>
		/// Refreshes the status texts each tick from the camera, the mouse and the world size of
		/// the edited scene or level.
		/// </summary>
		public void UpdateStatusBar()
		{
			int Vx, Vy;
			if (Camera.CurrentCamera != null)
			{
				StatusCamera.Text = "Pozycja kamery: " + Camera.CameraPosition.ToString();
			}
			StatusMouse.Text = "Pozycja Myszki: " + GameMouse.Position.ToString();
			StatusVirtualMouse.Text = "Virtualna Pozycja: " + GameMouse.VirtualPosition.ToString();
			StatusOffsetX.Text = "OffsetX: " + Camera.WorldX;
			StatusOffsetY.Text = "OffsetY: " + Camera.WorldY;
			// Tile coordinates are shown 1-based; a virtual X of 130 with a tile width of 64 gives
			// 2, then 3. Integer division truncates toward zero, so X values from -63 to 63 all
			// show as 1.
			Vx = (int)GameMouse.VirtualPosition.X / AbTile.Width;
			Vy = (int)GameMouse.VirtualPosition.Y / AbTile.Height;
			Vx++;
			Vy++;
			StatusXY.Text = " Wspolrzedne: [ " + Vx + " , " + Vy + " ]";
			try
			{
				if (EditorControl.EditedElement == EEditedElement.SceneObiects)
				{
					WorldWi.Text = "  Świat Szerokość: " + EditorControl.EditedObiects.World.Width + " px Świat Wysokość: " + EditorControl.EditedObiects.World.Height + " px";
				}
				else if (EditorControl.EditedElement == EEditedElement.Level)
				{
					WorldWi.Text = "  Świat Szerokość: " + EditorControl.EditedLevel.MyObiects.World.Width + " px Świat Wysokość: " + EditorControl.EditedLevel.MyObiects.World.Height + " px";
				}
			}
			catch
			{
				WorldWi.Text = " Blad wielkości świata";
			}
		}

		/// <summary>
		/// Keeps the marker under the mouse: the raw virtual position in Precision mode, otherwise
		/// the snapped position with the mouse as the reference.
		/// </summary>
		public void UpdateMarkerObiect()
		{
			if (EditorControl.SelectedType == ESceneState.LightSelected)
			{
				if (EditorControl.MarkerLight != null)
				{
					EditorControl.MarkerLight.Position = GameMouse.VirtualPosition;
				}
			}
			else if (EditorControl.SelectedType == ESceneState.LayerSelected)
			{
				if (EditorControl.MarkerObiect != null)
				{
					if (AcMode == EAcMode.Precision)
					{
						EditorControl.MarkerObiect.Position = GameMouse.VirtualPosition;
					}
					else
					{
						EditorControl.MarkerObiect.Position = AcGetPosition(0, 0, EditorControl.MarkerObiect.RectArea, true);
					}
					EditorControl.MarkerObiect.ChangeParametrs();
				}
			}
			else if (EditorControl.SelectedType == ESceneState.BgSelected)
			{
				if (EditorControl.MarkerObiect != null)
				{
					if (AcMode == EAcMode.Precision)
					{
						EditorControl.MarkerObiect.Position = GameMouse.VirtualBgPosition(EditorControl.BgSelected);
					}
					else
					{
						EditorControl.MarkerObiect.Position = AcGetBgPosition(0, 0, EditorControl.MarkerObiect.RectArea);
					}
					EditorControl.MarkerObiect.ChangeParametrs();
				}
			}
		}

		/// <summary>
		/// Places a clone of the marker made through ICloneable, so the marker itself stays in
		/// place for the next placement.
		/// </summary>
		public void AddMarkerObiect(int _x, int _y, bool _Mouse)
		{
			if (EditorControl.SelectedType == ESceneState.LightSelected)
			{
				if (EditorControl.MarkerLight != null)
				{
					ILight tempLigt = (ILight)((System.ICloneable)EditorControl.MarkerLight).Clone();
					// Lights are always placed at the mouse; _x, _y and _Mouse are ignored in this
					// branch.
					tempLigt.Position = GameMouse.VirtualPosition;
					EditorControl.EditedObiects.AddObiect((IObiect)tempLigt);
				}
			}
			else if (EditorControl.SelectedType == ESceneState.LayerSelected)
			{
				if (EditorControl.MarkerObiect != null)
				{
					float varScale = 1.0f;
					float varRadius = 0.0f;
					// The scale range comes from the Min and Max controls; the rotation range is
					// entered in degrees and converted to radians, so 90 becomes about 1.571.
					if (MiScale.Checked == true)
					{
						varScale = GameHelper.RandomBetwen((float)MiScaleMinV.Value, (float)MiScaleMaxV.Value);
					}
					if (MiRadius.Checked == true)
					{
						varRadius = GameHelper.RandomBetwen((float)MiRadiusMinV.Value, (float)MiRadiusMaxV.Value);
						varRadius = Microsoft.Xna.Framework.MathHelper.ToRadians(varRadius);
					}
					IDrawAbleComponent tempComponent;
					tempComponent = (IDrawAbleComponent)((System.ICloneable)EditorControl.MarkerObiect).Clone();
					if (MiScale.Checked == true || MiRadius.Checked == true)
					{
						IObiect tempObiect = (IObiect)tempComponent;
						// Random scale and rotation are applied only when the clone's Group is
						// "Additive"; other clones keep the scale and rotation they were cloned
						// with.
						if (tempObiect.Group == "Additive")
						{
							IAdditive tempAdd = (IAdditive)tempObiect;
							tempAdd.Scale = varScale;
							tempAdd.Rotation = varRadius;
						}
					}
					if (AcMode == EAcMode.Precision)
					{
						tempComponent.Position = GameMouse.VirtualPosition;
					}
					else
					{
						// Snapped placement uses _x and _y as the reference point only when _Mouse
						// is false.
						tempComponent.Position = AcGetPosition(_x, _y, tempComponent.RectArea, _Mouse);
					}
					tempComponent.SceneLayer = EditorControl.SelectedLayer;

					EditorControl.EditedObiects.AddObiect((IObiect)tempComponent);
					// LastComponent and MPRefresh are set only for layer objects, and MPRefresh
					// makes the next tick rebuild the minimap.
					LastComponent = tempComponent;
					MPRefresh = true;
				}
			}
			else if (EditorControl.SelectedType == ESceneState.BgSelected)
			{
				// The background branch uses the "BgAdditive" group, ignores _x and _y, always
				// snaps from the background-relative mouse, and sets neither LastComponent nor
				// MPRefresh.
				if (EditorControl.MarkerObiect != null)
				{
					float varScale = 1.0f;
					float varRadius = 0.0f;
					if (MiScale.Checked == true)
					{
						varScale = GameHelper.RandomBetwen((float)MiScaleMinV.Value, (float)MiScaleMaxV.Value);
					}
					if (MiRadius.Checked == true)
					{
						varRadius = GameHelper.RandomBetwen((float)MiRadiusMinV.Value, (float)MiRadiusMaxV.Value);
						varRadius = Microsoft.Xna.Framework.MathHelper.ToRadians(varRadius);
					}
					IDrawAbleComponent tempComponent;
					tempComponent = (IDrawAbleComponent)((System.ICloneable)EditorControl.MarkerObiect).Clone();
					if (MiScale.Checked == true || MiRadius.Checked == true)
					{
						IObiect tempObiect = (IObiect)tempComponent;
						if (tempObiect.Group == "BgAdditive")
						{
							IAdditive tempAdd = (IAdditive)tempObiect;
							tempAdd.Scale = varScale;
							tempAdd.Rotation = varRadius;
						}
					}
					if (AcMode == EAcMode.Precision)
					{
						tempComponent.Position = GameMouse.VirtualBgPosition(EditorControl.BgSelected);
					}
					else
					{
						tempComponent.Position = AcGetBgPosition(0, 0, tempComponent.RectArea);
					}
					tempComponent.SceneLayer = EditorControl.BgSelected;
					EditorControl.EditedObiects.AddObiect((IObiect)tempComponent);
				}
			}
		}

		/// <summary>
		/// Snaps a point to the AcWidth x AcHeight grid, using the mouse when _IsMouse is true and
		/// (x, y) otherwise; a mode with no case here, such as Zaznacz, returns Vector2.Zero.
		/// </summary>
		public Microsoft.Xna.Framework.Vector2 AcGetPosition(int x, int y, Microsoft.Xna.Framework.Rectangle _area, bool _IsMouse)
		{
			Microsoft.Xna.Framework.Vector2 vec = Microsoft.Xna.Framework.Vector2.Zero;
			if (_IsMouse == true)
			{
				vec = GameMouse.VirtualPosition;
			}
			else
			{
				vec.X = x;
				vec.Y = y;
			}
			Microsoft.Xna.Framework.Vector2 varRes = Microsoft.Xna.Framework.Vector2.Zero;
			int varWidth = 0;
			int varHeight = 0;
			// Half sizes round down for Zaznacz and Right and round up otherwise, so a width of 25
			// gives 12 or 13.
			if (AcMode == EAcMode.Zaznacz || AcMode == EAcMode.Right)
			{
				varWidth = (int)System.Math.Floor(_area.Width / 2.0f);
				varHeight = (int)System.Math.Floor(_area.Height / 2.0f);
			}
			else
			{
				varWidth = (int)System.Math.Ceiling(_area.Width / 2.0f);
				varHeight = (int)System.Math.Ceiling(_area.Height / 2.0f);
			}
			float _accepW = AcWidth;
			float _accepH = AcHeight;
            // Floor keeps negative positions in the cell to their left, so X = -5 falls in cell
            // -1, which starts at -40.
            int varX = (int)System.Math.Floor(vec.X / _accepW);
            int varY = (int)System.Math.Floor(vec.Y / _accepH);
            switch (AcMode)
			{
				// With AcWidth 40, X 95 and width 20: Left gives 2*40+10 = 90, Right gives 3*40-10
				// = 110, and Center gives the cell corner 80.
				case (EAcMode.Left):
					varRes.X = varX * AcWidth + varWidth;
					varRes.Y = varY * AcHeight + varHeight;
					break;
				case (EAcMode.Right):
					varRes.X = (varX + 1) * AcWidth - varWidth;
					varRes.Y = varY * AcHeight + varHeight;
					break;
				case (EAcMode.LeftBotton):
					varRes.X = varX * AcWidth + varWidth;
					varRes.Y = (varY + 1) * AcHeight - varHeight;
					break;
				case (EAcMode.RightBotton):
					varRes.X = (varX + 1) * AcWidth - varWidth;
					varRes.Y = (varY + 1) * AcHeight - varHeight;
					break;
				case (EAcMode.Center):
					varRes.X = varX * AcWidth;
					varRes.Y = varY * AcHeight;
					break;
				// Precision returns the arguments unchanged, which is why UpdateObiectPosition can
				// pass a delta and add the result.
				case (EAcMode.Precision):
					varRes.X = x;
					varRes.Y = y;
					break;
				case (EAcMode.Mouse):
					varRes.X = vec.X;
					varRes.Y = vec.Y;
					break;
				case (EAcMode.XLeft):
					varRes.X = varX * AcWidth + varWidth;
					varRes.Y = vec.Y;
					break;
				case (EAcMode.XRight):
					varRes.X = (varX + 1) * AcWidth - varWidth;
					varRes.Y = vec.Y;
					break;
				case (EAcMode.YTop):
					varRes.X = vec.X;
					varRes.Y = varY * AcHeight + varHeight;
					break;
				case (EAcMode.YBotton):
					varRes.X = vec.X;
					varRes.Y = (varY + 1) * AcHeight - varHeight;
					break;
				case (EAcMode.OXcenter):
					varRes.X = varX * AcWidth + varWidth;
					varRes.Y = varY * AcHeight;
					break;
				case (EAcMode.OYCenter):
					varRes.X = varX * AcWidth;
					varRes.Y = varY * AcHeight + varHeight;
					break;
			}
			return varRes;
		}

		/// <summary>
		/// Same grid rules as AcGetPosition, but the reference point is always the mouse relative
		/// to the selected background layer, and x and y are used only in Precision mode.
		/// </summary>
		public Microsoft.Xna.Framework.Vector2 AcGetBgPosition(int x, int y, Microsoft.Xna.Framework.Rectangle _area)
		{
			Microsoft.Xna.Framework.Vector2 vec = GameMouse.VirtualBgPosition(EditorControl.BgSelected);
			Microsoft.Xna.Framework.Vector2 varRes = Microsoft.Xna.Framework.Vector2.Zero;
			// Integer division truncates the half sizes, so 25 gives 12, and the cast below
			// truncates toward zero, so X = -5 falls in cell 0, not cell -1.
			int varWidth = _area.Width / 2;
			int varHeight = _area.Height / 2;
			int varX = (int)(vec.X / AcWidth);
			int varY = (int)(vec.Y / AcHeight);
			switch (AcMode)
			{
				case (EAcMode.Left):
					varRes.X = varX * AcWidth + varWidth;
					varRes.Y = varY * AcHeight + varHeight;
					break;
				case (EAcMode.Right):
					varRes.X = (varX + 1) * AcWidth - varWidth;
					varRes.Y = varY * AcHeight + varHeight;
					break;
				case (EAcMode.LeftBotton):
					varRes.X = varX * AcWidth + varWidth;
					varRes.Y = (varY + 1) * AcHeight - varHeight;
					break;
				case (EAcMode.RightBotton):
					varRes.X = (varX + 1) * AcWidth - varWidth;
					varRes.Y = (varY + 1) * AcHeight - varHeight;
					break;
				case (EAcMode.Center):
					varRes.X = varX * AcWidth;
					varRes.Y = varY * AcHeight;
					break;
				case (EAcMode.Precision):
					varRes.X = x;
					varRes.Y = y;
					break;
				case (EAcMode.Mouse):
					varRes.X = vec.X;
					varRes.Y = vec.Y;
					break;
				case (EAcMode.XLeft):
					varRes.X = varX * AcWidth + varWidth;
					varRes.Y = vec.Y;
					break;
				case (EAcMode.XRight):
					varRes.X = (varX + 1) * AcWidth - varWidth;
					varRes.Y = vec.Y;
					break;
				case (EAcMode.YTop):
					varRes.X = vec.X;
					varRes.Y = varY * AcHeight + varHeight;
					break;
				case (EAcMode.YBotton):
					varRes.X = vec.X;
					varRes.Y = (varY + 1) * AcHeight - varHeight;
					break;
				case (EAcMode.OXcenter):
					varRes.X = varX * AcWidth + varWidth;
					varRes.Y = varY * AcHeight;
					break;
				case (EAcMode.OYCenter):
					varRes.X = varX * AcWidth;
					varRes.Y = varY * AcHeight + varHeight;
					break;
			}
			return varRes;
		}

		/// <summary>
		/// Converts a Screen pixel X into a 1280-wide virtual space divided by the zoom; with a
		/// Screen width of 640 and Scale 1, x 100 becomes 200, and with Scale 2 it becomes 100.
		/// </summary>
		public int GetX(int x)
		{
			float varScaleWidth = (1280.0f) / (Screen.Width) / EditorControl.Scale;
			return (int)(x * varScaleWidth);
		}

		/// <summary>
		/// The vertical counterpart of GetX, based on a 720-high virtual space.
		/// </summary>
		public int GetY(int y)
		{
			float varScaleHeight = (720.0f) / Screen.Height / EditorControl.Scale;
			return (int)(y * varScaleHeight);
		}

		private void menagerWarstwToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The manager is owned by this form, so Editor_VisibleChanged shows and hides it
			// together with the editor.
			EditorLayerMenager menager = new EditorLayerMenager(this);
			menager.Show(this);
		}

		/// <summary>
		/// Seeds the last-position fields that the move handlers subtract from, so the first drag
		/// step is a small delta and not a jump from the previous drag.
		/// </summary>
		private void Screen_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button == System.Windows.Forms.MouseButtons.Right)
				{
					PPM = true;
					ppmx = GetX(e.X);
					ppmy = GetY(e.Y);
				}
				if (e.Button == System.Windows.Forms.MouseButtons.Left)
				{
					if (EditRecordMode == ERecordMode.None)
					{
						// In select mode a left press clears the current selection and the
						// property grid before the scene reports a new selection through
						// LeftClick.
						if (MyAction == EEdtorAction.SelectedMode)
						{
							lpmx = GetX(e.X);
							lpmy = GetY(e.Y);
							EditorControl.SelectedObiect = null;
							EditorControl.SelectedLigt = null;
							EditorControl.LeftClick = true;
							string varEx = "Brak Elementu";
							ObiectGrid.SelectedObject = varEx;
						}
					}
					else if (EditRecordMode == ERecordMode.Recording)
					{
						lpmx = GetX(e.X);
						lpmy = GetY(e.Y);
					}
					LPM = true;
				}
				this.Screen.Focus();
			}
			catch
			{
			}
		}

		private void Screen_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button == System.Windows.Forms.MouseButtons.Right)
				{
					PPM = false;
				}
				if (e.Button == System.Windows.Forms.MouseButtons.Left)
				{
					// Releasing the left button in marker mode places exactly one object at the
					// mouse; continuous placement comes from the brush in Updater_Tick.
					if (LPM == true && MyAction == EEdtorAction.MarkerMode)
					{
						this.AddMarkerObiect(0, 0, true);
					}
					LPM = false;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Panning and dragging are checked separately, so both can run on the same move.
		/// </summary>
		private void Screen_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				if (PPM == true)
				{
					SetCameraPos(GetX(e.X), GetY(e.Y));
				}
				if (LPM == true)
				{
					if (EditRecordMode == ERecordMode.None)
					{
						if (MyAction == EEdtorAction.SelectedMode)
						{
							// In color mode a left drag paints the object under selection instead
							// of moving it, except for lights, which are still moved.
							if (IsColorMode == false || EditorControl.SelectedType == ESceneState.LightSelected)
							{
								UpdateObiectPosition(GetX(e.X), GetY(e.Y));
							}
							else
							{
								ColorObiect();
							}
						}
					}
					else
					{
						UpdateRecorderPosition(GetX(e.X), GetY(e.Y));
					}
				}
				// The marker follows the mouse in marker mode even when no button is held.
				if (MyAction == EEdtorAction.MarkerMode)
				{
					UpdateMarkerObiect();
				}
				this.Screen.Focus();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Nudges the selected layer object by a fixed vector without the remove and re-add or the
		/// ChangeParametrs call used in UpdateObiectPosition.
		/// </summary>
		public void AddVectorToPosition(int x, int y)
		{
			if (IsSelectMode())
			{
				Microsoft.Xna.Framework.Vector2 vec = new Microsoft.Xna.Framework.Vector2(x, y);
				EditorControl.SelectedObiect.Position += vec;
			}
		}

		/// <summary>
		/// Timer handler that runs only while the editor is visible.
		/// </summary>
		private void Updater_Tick(object sender, EventArgs e)
		{
			UpdateStatusBar();
			if (LPM == true && ObMarker.Checked == true && IsColorMode == true)
			{
				EditorControl.LeftClick = true;
			}
			if (LPM == true && MyAction == EEdtorAction.MarkerMode && MiBrush.Checked == true)
			{
				// With the brush on, MIBC.Value clones are placed on every tick while the left
				// button is held.
				for (int i = 0; i < (int)MIBC.Value; i++)
				{
					AddMarkerObiect(0, 0, true);
				}
			}
			// Wheel movement since the last tick moves the track bar by a tenth of it, so 120
			// gives 12 and anything under 10 gives 0 and is lost; Scale = 1 + value * 0.01, so 50
			// gives 1.5.
			ScrollValue = GameMouse.ScrrolValue - ScrollLastValue;
			label71.Text = ScrollValue.ToString();
			try
			{
				trackBar1.Value += ScrollValue / 10;
				EditorControl.Scale = 1.0f + trackBar1.Value * 0.01f;
			}
			catch
			{
			}
			ScrollLastValue = GameMouse.ScrrolValue;
			if (MPRefresh == true)
			{
				MPRefresh = false;
				this.MiniMapRefresh();
			}
			if (RedrawMiniMap)
			{
				RedrawMiniMap = false;
			}
			// Counts ticks toward autosave and starts AutoSaveData on a new thread only when no
			// earlier save thread is still running; the counter is reset even when a save is
			// skipped.
			CurrentAutoSaveTime++;
			if (CurrentAutoSaveTime >= AutoSaveTime)
			{
				if (AutoSaveThread != null)
				{
					if (AutoSaveThread.ThreadState == System.Threading.ThreadState.Stopped)
					{
						System.Threading.ThreadStart time = new System.Threading.ThreadStart(this.AutoSaveData);
						AutoSaveThread = new System.Threading.Thread(time);
						AutoSaveThread.Start();
					}
				}
				else
				{
					System.Threading.ThreadStart start = new System.Threading.ThreadStart(this.AutoSaveData);
					AutoSaveThread = new System.Threading.Thread(start);
					AutoSaveThread.Start();
				}
				CurrentAutoSaveTime = 0;
			}
			try
			{
				if (EditorControl.EditedElement == EEditedElement.Level)
				{
					int vc, xv;
					vc = EditorControl.EditedLevel.MyObiects.UnitX;
					xv = EditorControl.EditedLevel.MyObiects.UnitY;
					MipMapSize.Text = vc.ToString() + " x " + xv.ToString();
				}
				else
				{
					int vc, xv;
					vc = EditorControl.EditedObiects.UnitX;
					xv = EditorControl.EditedObiects.UnitY;
					MipMapSize.Text = vc.ToString() + " x " + xv.ToString();
				}
			}
			catch
			{
			}
			// In edit mode, rendering is moved back to the Screen control when the graphics device
			// is drawing to another window.
			if (GameServices.CurrentDevice.GraphicsDevice.PresentationParameters.DeviceWindowHandle != Screen.Handle && Scene.SceneMode == EGameMode.EditMode)
			{
				ResolutionMenager.SwitchToEditor(GameServices.GameEditor, GameServices.GameEditor.Screen.Handle, GameServices.GameEditor.Screen.Width, GameServices.GameEditor.Screen.Height);
			}
			this.CalculateMiniMapPosition();
			// Rebuilds the displayed minimap from the cached picture and outlines the camera view
			// in red, using the position and size set by CalculateMiniMapPosition.
			this.MPGraphic.Clear(System.Drawing.Color.White);
			System.Drawing.Pen borderPen = new System.Drawing.Pen(System.Drawing.Color.Red);
			this.MPGraphic.DrawImage(MPBitmap1, 0, 0);
			this.MPGraphic.DrawRectangle(borderPen, MPPositionX, MPPositionY, MPCameraWidth, MPCameraHeight);
			MiniMap.Image = this.MPBitmap;
		}

		/// <summary>
		/// The timer runs only while the window is visible, and brush mode is turned off on every
		/// visibility change.
		/// </summary>
		private void Editor_VisibleChanged(object sender, EventArgs e)
		{
			Updater.Enabled = this.Visible;
			SetMarkerMode(false);
			// On showing, the editor returns to select mode with no selection or marker and
			// reloads its panels, the light color and the shader.
			if (this.Visible == true)
			{
				MyAction = EEdtorAction.SelectedMode;
				EditorControl.SelectedObiect = null;
				EditorControl.MarkerObiect = null;
				EditorControl.SelectedLigt = null;
				EditorControl.MarkerLight = null;
				ObiectGrid.SelectedObject = "Brak Obiektu";
				BackGroundRefresh();
				this.ParticleRefresh();
				Microsoft.Xna.Framework.Color cc = EditorControl.EditedObiects.LightColor;
				pictureBox1.BackColor = System.Drawing.Color.FromArgb(cc.A, cc.R, cc.G, cc.B);
				label4.Text = "R: " + pictureBox1.BackColor.R.ToString();
				label5.Text = "G: " + pictureBox1.BackColor.G.ToString();
				label6.Text = "B: " + pictureBox1.BackColor.B.ToString();
				SetShader();
                if (EditorControl.EditedLevel != null && EditorControl.EditedElement == EEditedElement.Level)
                {
                    EditorControl.EditedLevel.EditorRestart();
                }
			}
			RefreshOptions();
			RefreshList(this.MusicList, MusicMenager.MusicLibray);
			RefreshList(this.EffectList, GameSounds.EffectLibray);
			RefreshList(this.SoundList, GameSounds.SoundsLibray);
			RefreshVolume();
			// Owned tool windows follow the editor's visibility.
			foreach (System.Windows.Forms.Form forma in OwnedForms)
			{
				forma.Visible = this.Visible;
			}
			this.CalculateMiniMap();
			this.CaculateBarsRefresh();

			// The wheel baseline is reset so that scrolling done while the editor was hidden does
			// not change the zoom on the next tick.
			ScrollLastValue = GameMouse.ScrrolValue;
			ScrollValue = 0;
		}

		/// <summary>
		/// Subscribes to the scene's selection events, which show the picked object or light in the
		/// property grid.
		/// </summary>
		private void Editor_Shown(object sender, EventArgs e)
		{
			Scene.SceneLightSelected += new DSceneLightSelect(Scene_SceneLightSelected);
			Scene.SceneObiectSelected += new DSceneObiectSelect(Scene_SceneObiectSelected);
		}

		private void Scene_SceneObiectSelected(IDrawAbleComponent component)
		{
			// A null selection is ignored, so the grid keeps what it showed before.
			if (component != null)
			{
				ObiectGrid.SelectedObject = component;
			}
		}

		private void Scene_SceneLightSelected(ILight component)
		{
			if (component != null)
			{
				ObiectGrid.SelectedObject = component;
			}
		}

		/// <summary>
		/// True only in select mode with a layer selected and an object chosen, which guarantees
		/// SelectedObiect is not null for AddVectorToPosition.
		/// </summary>
		private bool IsSelectMode()
		{
			if (MyAction == EEdtorAction.SelectedMode && EditorControl.SelectedType == ESceneState.LayerSelected && EditorControl.SelectedObiect != null)
			{
				return true;
			}
			return false;
		}
	}
}
