/*
 * A Windows Forms tool window from which the level editor picks a palette and builds the scene
 * object to be placed next. Choosing an entry in comboBox1 hides all six palette group boxes,
 * refills the matching thumbnail list and shows that one box, and renames the hosting tab page if
 * there is one. The Load* methods share one pattern: they reset CurrentEditor's random and marker
 * settings, call PreparekMode or PreparekModeBg to check EditorControl.SelectedType and clear the
 * current selection, and then build the object at the centre of the camera view. They return null
 * when the scene state does not allow the placement. State is shared through the static
 * EditorControl, Camera and GameServices.StaticMemory, so the editor must already have a layer or
 * background selected before any loader is called.
 */
using System;
using System.Windows.Forms;

using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Cleaner
{
    /// <summary>
    /// The controls are declared here and made in ObjectPalete.Designer.Init.cs. Each combo starts on index 0
    /// before its handler is attached, so the first refresh already has a list; the combo items follow the
    /// keys of the Refresh/Create switches (theme digit, then subgroup digit), and the palette names those of
    /// comboBox1_SelectedIndexChanged and SelectPalete.
    /// </summary>
    public partial class ObjectPalete : System.Windows.Forms.Form
    {
        #region Obiect Function

        /// <summary>
        /// The editor every loader talks to through UnsetRandom, SetMarkerMode, SetRandomParametrs,
        /// GetRandomKey, MyAction and ObiectGrid. Only the two constructors that take an Editor set
        /// it, so an instance made with the parameterless constructor has it null and every loader
        /// would fail on its first call.
        /// </summary>
        public Editor CurrentEditor;
        /// <summary>
        /// Tab page that hosts this palette when it is docked rather than floating. Only the third
        /// constructor sets it, and comboBox1_SelectedIndexChanged checks it for null before
        /// renaming it.
        /// </summary>
        public TabPage Page;

        private System.ComponentModel.IContainer components;
        private GroupBox AdditivePalete;
        private GroupBox TerrainPalete;
        private GroupBox UnitPalette;
        private GroupBox EffectPalete;
        private GroupBox ElementsPalete;
        private ComboBox AdCombo_d;
        private ComboBox AdCombo;
        private ComboBox TeCombo_d;
        private ComboBox TeCombo;
        private ComboBox JeCombo;
        private ComboBox EfCombo;
        private ComboBox ElCombo_d;
        private ComboBox ElCombo;
        private ListView AdList;
        /// <summary>
        /// One image list shared by every ListView that AddListViewItem fills, keyed by the
        /// entries' display names; ClearList empties it as a whole, not per list.
        /// </summary>
        private ImageList MyImages;
        private ColumnHeader Naglowek;
        private ListView TeList;
        private ColumnHeader columnHeader1;
        private ListView JeList;
        private ColumnHeader columnHeader2;
        private ListView EfList;
        private ColumnHeader columnHeader3;
        private ListView ElList;
        private ColumnHeader columnHeader4;
        private GroupBox AreaPalete;
        private ListView PoList;
        private ColumnHeader columnHeader5;
        private ContextMenuStrip ContextM;
        private ToolStripMenuItem cosToolStripMenuItem;
        private ToolStripMenuItem nicToolStripMenuItem;
        private ToolStripMenuItem dodatekLewyToolStripMenuItem;
        private ToolStripMenuItem dodatekPrawyToolStripMenuItem;
        private ToolStripMenuItem dodatekDolnyToolStripMenuItem;
        private ToolStripMenuItem koncowkaLewaToolStripMenuItem;
        private ToolStripMenuItem koncowkaPrawaToolStripMenuItem;
        private GroupBox groupBox1;
        /// <summary>
        /// Palette chooser. Its item texts must equal the case strings in
        /// comboBox1_SelectedIndexChanged and the texts written by SelectPalete, otherwise a
        /// selection shows no palette at all.
        /// </summary>
        private ComboBox comboBox1;
        
        /// <summary>
        /// Builds only the designer controls: no editor, no visible palette and no list contents,
        /// so it suits the designer rather than real use.
        /// </summary>
        public ObjectPalete()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Floating variant: no Page, so selecting a palette never renames a tab, and the window
        /// gets a fixed tool-window border.
        /// </summary>
        public ObjectPalete(Editor _Editor)
        {
            InitializeComponent();

            CurrentEditor = _Editor;
            // Every group box is hidden first so that exactly one palette, the additive one, is
            // visible and its list is filled before the form is shown.
            HideAllPaletes();
            ShowPalete(AdditivePalete);
            AdRefreshList();
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
        }

        /// <summary>
        /// Docked variant for use inside a TabPage; the page title is then kept in step with the
        /// chosen palette by the combo handler.
        /// </summary>
        public ObjectPalete(Editor _Editor, TabPage _Page)
        {
            InitializeComponent();

            CurrentEditor = _Editor;
            Page = _Page;
            HideAllPaletes();
            ShowPalete(AdditivePalete);
            AdRefreshList();
            // Runs last, after the additive palette has been made visible, so each group box fills
            // the page whenever it is the one shown.
            SetDock();
        }

        /// <summary>
        /// Docks the six palette group boxes to fill their parent; comboBox1 and groupBox1 keep
        /// their designer layout.
        /// </summary>
        private void SetDock()
        {
            AdditivePalete.Dock = DockStyle.Fill;
            AreaPalete.Dock = DockStyle.Fill;
            UnitPalette.Dock = DockStyle.Fill;
            ElementsPalete.Dock = DockStyle.Fill;
            TerrainPalete.Dock = DockStyle.Fill;
            EffectPalete.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Selects a palette from code by writing the display text into comboBox1. The texts equal
        /// the case labels of comboBox1_SelectedIndexChanged, and an enum value with no case leaves
        /// the combo unchanged.
        /// </summary>
        public void SelectPalete(EPaletaType _Type)
        {
            switch (_Type)
            {
                case EPaletaType.PaletaDodatkow:
                    comboBox1.Text = "Paleta Dodatkow";
                break;
                case EPaletaType.PaletaEfektow:
                    comboBox1.Text = "Paleta Efektow";
                break;
                case EPaletaType.PaletaElementow:
                    comboBox1.Text = "Paleta Elementow";
                break;
                case EPaletaType.PaletaJednostek:
                    comboBox1.Text = "Paleta Jednostek";
                break;
                case EPaletaType.PaletaObszarow:
                    comboBox1.Text = "Paleta Obszarow";
                break;
                case EPaletaType.PaletaTerenu:
                    comboBox1.Text = "Paleta Terenu";
                break;
            }
        }

        /// <summary>
        /// Hides all six palette group boxes; callers always follow it with ShowPalete so that
        /// exactly one stays visible.
        /// </summary>
        public void HideAllPaletes()
        {
            TerrainPalete.Visible = false;
            AdditivePalete.Visible = false;
            UnitPalette.Visible = false;
            EffectPalete.Visible = false;
            ElementsPalete.Visible = false;
            AreaPalete.Visible = false;
            
        }

        /// <summary>
        /// Puts a palette box at the fixed client offset (2, 49), which leaves room above for the
        /// chooser, and makes it visible. The box is not brought to the front, so callers must
        /// first hide the others with HideAllPaletes.
        /// </summary>
        public void ShowPalete(GroupBox _GroupBox)
        {
            _GroupBox.Left = 2;
            _GroupBox.Top = 49;
            _GroupBox.Visible = true;           
        }

        /// <summary>
        /// Reacts to a new palette choice: hide all, rebuild the list of the chosen palette, then
        /// show it. The list is refilled on every switch because the lists share MyImages, and
        /// ClearList in any refresh discards the images of the others.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hiding first means a text that matches no case leaves every palette hidden rather
            // than showing a stale one.
            HideAllPaletes();
            switch (comboBox1.SelectedItem.ToString())
            {
                case "Paleta Dodatkow":
                    AdRefreshList();
                    ShowPalete(AdditivePalete);
                    // Page is null in the floating constructor, so the tab title is only changed
                    // when the palette sits in a tab.
                    if(Page != null)
                    Page.Text = "Dodatki";
                break;
                case "Paleta Terenu":
                    TeRefreshList();
                    ShowPalete(TerrainPalete);
                    if (Page != null)
                    Page.Text = "Teren";
                break;
                case "Paleta Jednostek":
                    JeRefreshList();
                    ShowPalete(UnitPalette);
                    if (Page != null)
                    Page.Text = "Jednostki";
                break;
                case "Paleta Efektow":
                    EfRefreshList();
                    ShowPalete(EffectPalete);
                    if (Page != null)
                    Page.Text = "Efekty";
                break;
                case "Paleta Elementow":
                    ElRefreshList();
                    ShowPalete(ElementsPalete);
                    if (Page != null)
                    Page.Text = "Elementy";
                break;
                case "Paleta Obszarow":
                    PoRefreshList();
                    ShowPalete(AreaPalete);
                    if (Page != null)
                    Page.Text = "Obszary";
                break;
            }
        }

        #endregion Obiect Function

        /// <summary>
        /// True only when a scene layer, not a background, is the current selection in
        /// EditorControl; PreparekMode relies on it.
        /// </summary>
        public bool CheckMode()
        {
            if (EditorControl.SelectedType == ESceneState.LayerSelected) return true;

            return false;
        }

        /// <summary>
        /// Background counterpart of CheckMode, used by PreparekModeBg and the background branches
        /// of the loaders.
        /// </summary>
        public bool CheckModeBg()
        {
            if (EditorControl.SelectedType == ESceneState.BgSelected) return true;

            return false;
        }

        //Get Object Position
        private Vector2 GetPosition()
        {
            // The new object is placed at the centre of the current camera rectangle. Halving uses
            // integer division before conversion to float; for example X=100, Y=40, Width=801,
            // Height=600 gives (100+400, 40+300) = (500, 340).
            Microsoft.Xna.Framework.Rectangle _CPos = Camera.CameraPosition;
            return new Vector2(_CPos.X + _CPos.Width / 2, _CPos.Y + _CPos.Height / 2);
        }
        private Vector2 GetPositionBg()
        {           
            // Same centre calculation, but on the background camera whose index is
            // EditorControl.BgSelected, so that index must be valid for Camera.BgCamera.
            Microsoft.Xna.Framework.Rectangle _CPos = Camera.BgCamera[EditorControl.BgSelected];
            return new Vector2(_CPos.X + _CPos.Width / 2, _CPos.Y + _CPos.Height / 2);
        }

        #region ObiectLoader
        /// <summary>
        /// Builds a plain additive for either a layer or a background, chosen from
        /// EditorControl.SelectedType. PreparekMode repeats the check already made by the enclosing
        /// if, so inside a branch it always succeeds; it is called for its side effects of clearing
        /// the selection and setting MarkerMode. With no layer or background selected, the method
        /// returns null after only resetting the editor's random and marker settings.
        /// </summary>
        public IDrawAbleComponent LoadAdditive(string _TextureKey, string _Name)
        {
            // Random and marker settings are reset before any check, so they are reset even when
            // the method returns null.
            CurrentEditor.UnsetRandom();
            CurrentEditor.SetMarkerMode(false);
            if (EditorControl.SelectedType == ESceneState.LayerSelected)
            {
                if (PreparekMode(EEdtorAction.MarkerMode))
                {
                    // Layer objects get the Additive type and the main camera centre; the
                    // background branch below uses BgAdditive and the background camera, so the
                    // two must be kept in step when the construction arguments change.
                    Additive _Ret = new Additive(_TextureKey, GameServices.StaticMemory, 
                        _Name, SpriteEffects.None , 1, Color.White, 0.0f,false);

                    _Ret.Position = GetPosition();
                    return _Ret;
                }
            }
            else if (EditorControl.SelectedType == ESceneState.BgSelected)
            {
                if (PreparekModeBg(EEdtorAction.MarkerMode))
                {
                    BgAdditive _Ret = new BgAdditive(_TextureKey, GameServices.StaticMemory,
                        _Name, SpriteEffects.None, 1, Color.White, 0.0f,false);

                    _Ret.Position = GetPositionBg();
                    return _Ret;
                }
            }
            
            // Reached when neither a layer nor a background is selected; callers must handle the
            // null.
            return null;
        }
        /// <summary>
        /// Like LoadAdditive, but the texture comes from the editor's random set.
        /// SetRandomParametrs must run before GetRandomKey because the key is taken from the
        /// parameters just set. In the layer branch the parameters are set only after PreparekMode
        /// has passed. In the background branch they are set before PreparekModeBg, which at that
        /// point always passes as well.
        /// </summary>
        public IDrawAbleComponent LoadRandomAdditive(string _TextureKey, int _Number, string _Name)
        {
            CurrentEditor.UnsetRandom();
            CurrentEditor.SetMarkerMode(false);
            if (EditorControl.SelectedType == ESceneState.LayerSelected)
            {
                if (PreparekMode(EEdtorAction.MarkerMode))
                {
                    // _TextureKey and _Number are handed to the editor here and are not used
                    // directly for construction; the texture actually used is whatever
                    // GetRandomKey returns next.
                    CurrentEditor.SetRandomParametrs(_TextureKey, _Number);
                    
                    Additive _Ret = new Additive(CurrentEditor.GetRandomKey(), GameServices.StaticMemory,
                        _Name, SpriteEffects.None, 1, Color.White, 0.0f,false);

                    _Ret.Position = GetPosition();
                    CurrentEditor.SetMarkerMode(false);//Random jest poza Markerem

                    return _Ret;
                }
            }
            else if (EditorControl.SelectedType == ESceneState.BgSelected)
            {
                // Set before the mode check, unlike the layer branch, yet the outcome is the same
                // because the surrounding else-if already guarantees PreparekModeBg returns true.
                CurrentEditor.SetRandomParametrs(_TextureKey, _Number);
                if (PreparekModeBg(EEdtorAction.MarkerMode))
                {
                    BgAdditive _Ret = new BgAdditive(CurrentEditor.GetRandomKey(), GameServices.StaticMemory,
                        _Name, SpriteEffects.None, 1, Color.White, 0.0f,false);

                    _Ret.Position = GetPositionBg();
                    CurrentEditor.SetMarkerMode(false);//Random jest poza Markerem
                    return _Ret;
                }
            }
            
            return null;
        }
        /// <summary>
        /// Same two-branch flow as LoadAdditive, but builds ScaledAdditive for a layer or
        /// ScaledBgAdditive for a background with the same fixed construction arguments.
        /// </summary>
        public IDrawAbleComponent LoadScaledAdditive(string _TextureKey, string _Name)
        {
            CurrentEditor.UnsetRandom();
            CurrentEditor.SetMarkerMode(false);
            if (EditorControl.SelectedType == ESceneState.LayerSelected)
            {
                if (PreparekMode(EEdtorAction.MarkerMode))
                {
                    ScaledAdditive _Ret = new ScaledAdditive(_TextureKey, GameServices.StaticMemory,
                        _Name, SpriteEffects.None, 1, Color.White, 0.0f,false);

                    _Ret.Position = GetPosition();
                    return _Ret;
                }
            }
            else if (EditorControl.SelectedType == ESceneState.BgSelected)
            {
                if (PreparekModeBg(EEdtorAction.MarkerMode))
                {
                    ScaledBgAdditive _Ret = new ScaledBgAdditive(_TextureKey, GameServices.StaticMemory,
                        _Name, SpriteEffects.None, 1, Color.White, 0.0f,false);

                    _Ret.Position = GetPositionBg();
                    return _Ret;
                }
            }
            
            return null;
        }
        /// <summary>
        /// Background-only loader: it ignores the layer state entirely and returns null unless a
        /// background is selected, even if a layer is.
        /// </summary>
        public IDrawAbleComponent LoadBgAdditive(string _TextureKey, string _Name)
        {
            CurrentEditor.UnsetRandom();
            CurrentEditor.SetMarkerMode(false);
            if (PreparekModeBg(EEdtorAction.MarkerMode))
            {
                BgAdditive _Ret = new BgAdditive(_TextureKey, GameServices.StaticMemory,
                        _Name, SpriteEffects.None, 1, Color.White, 0.0f,false);

                _Ret.Position = GetPositionBg();
                return _Ret;
            }
            
            return null;
        }

        /// <summary>
        /// Builds a GameSwitch at the camera centre, passing the position through the constructor
        /// rather than setting it afterwards. Unlike the control-object loaders, it does not check
        /// EditorControl.EditedElement.
        /// </summary>
        public IDrawAbleComponent LoadSwitcher(string _TextureKey, string _Name)
        {
            CurrentEditor.UnsetRandom();
            CurrentEditor.SetMarkerMode(false);
            if (PreparekMode(EEdtorAction.MarkerMode))
            {
                GameSwitch _GameSwitch = new GameSwitch(_TextureKey, GameServices.StaticMemory,
                        _Name,GetPosition());
                return _GameSwitch;
            }
            return null;
        }
        /// <summary>
        /// Builds one of five NG control objects chosen by exact Type equality, so a subclass of a
        /// listed type, or any other type, yields null. The null also comes back when the edited
        /// element is not a Level, and in both cases PreparekMode has already cleared the selection
        /// and switched the editor to MarkerMode.
        /// </summary>
        public IDrawAbleComponent LoadNGControlObiect(string _TextureKey, string _Name, Type t)
        {
            CurrentEditor.UnsetRandom();
            CurrentEditor.SetMarkerMode(false);
            if (PreparekMode(EEdtorAction.MarkerMode))
            {
                IDrawAbleComponent _Return = null;
                // Objects are only created while a Level is being edited; for any other
                // EditedElement the method returns null after the mode change.
                if (EditorControl.EditedElement == EEditedElement.Level)
                {
                    if (t == typeof(NGGameSwitch))
                    {
                        _Return = new NGGameSwitch(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                    else if (t == typeof(NGWalkingFloor))
                    {
                        _Return = new NGWalkingFloor(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());

                    }
                    else if (t == typeof(NGBoltFactory))
                    {
                        _Return = new NGBoltFactory(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());

                    }
                    else if (t == typeof(NGIcicle))
                    {
                        _Return = new NGIcicle(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());

                    }
                    else if (t == typeof(NGFlorFly))
                    {
                        _Return = new NGFlorFly(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());

                    }

                }
                // Null here means the type was not recognised or the edited element was not a
                // Level, as opposed to the outer null, which means no layer was selected.
                return _Return;
            }
            return null;
        
        }
        /// <summary>
        /// Same dispatch as LoadNGControlObiect for the non-NG control objects. Each branch builds
        /// the exact type requested at the camera centre with only the shared constructor
        /// arguments, so BoltFactory and DieObiect made here keep their constructor defaults.
        /// LoadBoltFactory and LoadControlObiectDieObiect exist to set those extra fields.
        /// </summary>
        public IDrawAbleComponent LoadControlObiect(string _TextureKey, string _Name, Type t)
        {
            CurrentEditor.UnsetRandom();
            CurrentEditor.SetMarkerMode(false);
            if (PreparekMode(EEdtorAction.MarkerMode))
            {
                IDrawAbleComponent _Return = null;
                if (EditorControl.EditedElement == EEditedElement.Level)
                {
                    // Comparison is by exact Type, so the order of the branches does not affect
                    // which object is built, and adding a type needs only a new branch here.
                    if (t == typeof(WalkingFloor))
                    {
                        _Return = new WalkingFloor(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                    else if (t == typeof(GameKey))
                    {
                        _Return = new GameKey(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());

                    }
                    else if (t == typeof(DieObiect))
                    {
                        _Return = new DieObiect(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());

                    }
                    else if (t == typeof(GameJumper))
                    {
                        _Return = new GameJumper(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());

                    }
                    else if (t == typeof(WalkingFloorDie))
                    {
                        _Return = new WalkingFloorDie(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                    else if (t == typeof(Gem))
                    {
                        _Return = new Gem(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                    else if (t == typeof(Toxin))
                    {
                        _Return = new Toxin(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                    else if (t == typeof(CheckPoint))
                    {
                        _Return = new CheckPoint(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                    else if (t == typeof(Door))
                    {
                        _Return = new Door(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                    else if (t == typeof(Teleport))
                    {
                        _Return = new Teleport(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                    else if (t == typeof(TimeFloor))
                    {
                        _Return = new TimeFloor(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                    else if (t == typeof(EndLevel))
                    {
                        _Return = new EndLevel(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                    else if (t == typeof(FloorAuto))
                    {
                        _Return = new FloorAuto(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                    else if (t == typeof(BoltFactory))
                    {
                        _Return = new BoltFactory(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                    else if (t == typeof(DelayDayFloor))
                    {
                        _Return = new DelayDayFloor(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                    else if (t == typeof(MonsterGroup))
                    {
                        _Return = new MonsterGroup(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                    else if (t == typeof(ControlArea))
                    {
                        _Return = new ControlArea(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                    else if (t == typeof(HelpTooltip))
                    {
                        _Return = new HelpTooltip(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                    else if (t == typeof(ToxinSmall))
                    {
                        _Return = new ToxinSmall(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                    else if (t == typeof(BlockChangeArea))
                    {
                        _Return = new BlockChangeArea(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                    else if (t == typeof(GassArea))
                    {
                        _Return = new GassArea(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                    else if (t == typeof(Icicle))
                    {
                        _Return = new Icicle(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                    else if (t == typeof(ColidableControlObiect))
                    {
                        _Return = new ColidableControlObiect(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                    else if (t == typeof(WychodzaceKolce))
                    {
                        _Return = new WychodzaceKolce(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                    else if (t == typeof(PortalArea))
                    {
                        _Return = new PortalArea(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                    else if (t == typeof(EarthQuake))
                    {
                        _Return = new EarthQuake(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                    else if (t == typeof(SoundArea))
                    {
                        _Return = new SoundArea(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                    else if (t == typeof(SecretArea))
                    {
                        _Return = new SecretArea(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                    else if (t == typeof(Banka))
                    {
                        _Return = new Banka(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    }
                }
                return _Return;
            }

            return null;
        
        }
        /// <summary>
        /// Builds a BoltFactory and then sets its sprite effect, offset, direction, bolt type and
        /// explosion from the arguments. It does not check EditedElement, so it also builds the
        /// object when something other than a Level is edited, as long as a layer is selected.
        /// </summary>
        public IDrawAbleComponent LoadBoltFactory(string _TextureKey, string _Name,SpriteEffects _Effect,Vector2 _Offset, Vector2 _Direction,
            EBoltType _BoltType, EExplosionType _Explosion)
        {
            CurrentEditor.UnsetRandom();
            CurrentEditor.SetMarkerMode(false);
            if (PreparekMode(EEdtorAction.MarkerMode))
            {
                BoltFactory _Return = null;
               
                _Return = new BoltFactory(_TextureKey, GameServices.StaticMemory,
                    _Name, GetPosition());

                // The properties are set after construction, so they replace whatever the
                // BoltFactory constructor set.
                _Return.MyEffect = _Effect;
                _Return.BoltOffset = _Offset;
                _Return.Direction = _Direction;
                _Return.BoltType = _BoltType;
                _Return.Explosion = _Explosion;
                

                return _Return;
            }
            
            return null;

        }
        /// <summary>
        /// NG counterpart of LoadBoltFactory: the same five arguments go to NGBoltFactory
        /// properties named OfsetPocisku, KierunekPocisku, WygladPocisku and RodzajExplozji, and
        /// the bolt look uses ENGWygladPocisku instead of EBoltType.
        /// </summary>
        public IDrawAbleComponent LoadNGBoltFactory(string _TextureKey, string _Name, SpriteEffects _Effect, Vector2 _Offset, Vector2 _Direction,
            ENGWygladPocisku _BoltType, EExplosionType _Explosion)
        {
            CurrentEditor.UnsetRandom();
            CurrentEditor.SetMarkerMode(false);
            if (PreparekMode(EEdtorAction.MarkerMode))
            {
                NGBoltFactory _Return = null;

                _Return = new NGBoltFactory(_TextureKey, GameServices.StaticMemory,
                    _Name, GetPosition());

                _Return.MyEffect = _Effect;
                _Return.OfsetPocisku = _Offset;
                _Return.KierunekPocisku = _Direction;
                _Return.WygladPocisku = _BoltType;
                _Return.RodzajExplozji = _Explosion;


                return _Return;
            }

            return null;

        }
        /// <summary>
        /// Builds a PureCreature tied to EditorControl.EditedLevel, only while a Level is edited.
        /// Here SetMarkerMode(false) runs before UnsetRandom, the reverse of the additive loaders;
        /// both run before the mode check.
        /// </summary>
        public IDrawAbleComponent LoadPureCreature(string _TextureKey, string _Name)
        {
            CurrentEditor.SetMarkerMode(false);
            CurrentEditor.UnsetRandom();
            if (PreparekMode(EEdtorAction.MarkerMode))
            {
                IDrawAbleComponent _Return = null;
                if (EditorControl.EditedElement == EEditedElement.Level)
                {
                    // The creature receives the edited level at construction, so
                    // EditorControl.EditedLevel must already refer to the level being edited when
                    // this runs.
                    PureCreature _Creature = new PureCreature(_TextureKey, GameServices.StaticMemory,
                         _Name, GetPosition(), EditorControl.EditedLevel);

                    _Return = _Creature;

                }
                return _Return;
            }
            return null;
        }
        /// <summary>
        /// Same flow as LoadPureCreature, building NGPureCreature with the edited level passed in.
        /// </summary>
        public IDrawAbleComponent LoadNGPureCreature(string _TextureKey, string _Name)
        {
            CurrentEditor.SetMarkerMode(false);
            CurrentEditor.UnsetRandom();
            if (PreparekMode(EEdtorAction.MarkerMode))
            {
                IDrawAbleComponent _Return = null;
                if (EditorControl.EditedElement == EEditedElement.Level)
                {
                    NGPureCreature _Creature = new NGPureCreature(_TextureKey, GameServices.StaticMemory,
                         _Name, GetPosition(), EditorControl.EditedLevel);

                    _Return = _Creature;

                }
                return _Return;
            }
            return null;
        }
        /// <summary>
        /// Same flow as LoadPureCreature, building NGCreatureJumper with the edited level passed
        /// in.
        /// </summary>
        public IDrawAbleComponent LoadNGCreatureJumper(string _TextureKey, string _Name)
        {
            CurrentEditor.SetMarkerMode(false);
            CurrentEditor.UnsetRandom();
            if (PreparekMode(EEdtorAction.MarkerMode))
            {
                IDrawAbleComponent _Return = null;
                if (EditorControl.EditedElement == EEditedElement.Level)
                {
                    NGCreatureJumper _Creature = new NGCreatureJumper(_TextureKey, GameServices.StaticMemory,
                         _Name, GetPosition(), EditorControl.EditedLevel);

                    _Return = _Creature;

                }
                return _Return;
            }
            return null;
        }
        /// <summary>
        /// Same flow as LoadPureCreature, building NGGhostCreature with the edited level passed in.
        /// </summary>
        public IDrawAbleComponent LoadNGGhostCreature(string _TextureKey, string _Name)
        {
            CurrentEditor.SetMarkerMode(false);
            CurrentEditor.UnsetRandom();
            if (PreparekMode(EEdtorAction.MarkerMode))
            {
                IDrawAbleComponent _Return = null;
                if (EditorControl.EditedElement == EEditedElement.Level)
                {
                    NGGhostCreature _Creature = new NGGhostCreature(_TextureKey, GameServices.StaticMemory,
                         _Name, GetPosition(), EditorControl.EditedLevel);

                    _Return = _Creature;

                }
                return _Return;
            }
            return null;
        }
        /// <summary>
        /// Same flow as LoadPureCreature, building HelperMonster with the edited level passed in.
        /// </summary>
        public IDrawAbleComponent LoadHelperMonster(string _TextureKey, string _Name)
        {
            CurrentEditor.SetMarkerMode(false);
            CurrentEditor.UnsetRandom();
            if (PreparekMode(EEdtorAction.MarkerMode))
            {
                IDrawAbleComponent _Return = null;
                if (EditorControl.EditedElement == EEditedElement.Level)
                {
                    HelperMonster _Creature = new HelperMonster(_TextureKey, GameServices.StaticMemory,
                         _Name, GetPosition(),EditorControl.EditedLevel);

                    _Return = _Creature;

                }
                return _Return;
            }
            return null;
        }
        /// <summary>
        /// Builds a DyniaMonster while a Level is edited. Unlike the other creature loaders, it
        /// passes no level to the constructor.
        /// </summary>
        public IDrawAbleComponent LoadBossDynia(string _TextureKey, string _Name)
        {
            CurrentEditor.SetMarkerMode(false);
            CurrentEditor.UnsetRandom();
            if (PreparekMode(EEdtorAction.MarkerMode))
            {
                IDrawAbleComponent _Return = null;
                if (EditorControl.EditedElement == EEditedElement.Level)
                {
                    DyniaMonster _Creature = new DyniaMonster(_TextureKey, GameServices.StaticMemory,
                         _Name, GetPosition());

                    _Return = _Creature;

                }
                return _Return;
            }
            return null;
        }
        /// <summary>
        /// Builds a DieObiect and sets DieOnlyDark from _DarkOnly. It skips the EditedElement check
        /// that LoadControlObiect applies to the same type.
        /// </summary>
        public IDrawAbleComponent LoadControlObiectDieObiect(string _TextureKey, string _Name, bool _DarkOnly)
        {
            CurrentEditor.UnsetRandom();
            CurrentEditor.SetMarkerMode(false);
            if (PreparekMode(EEdtorAction.MarkerMode))
            {
                IDrawAbleComponent _Return = null;
                
                    DieObiect _DieObiect = new DieObiect(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                    _DieObiect.DieOnlyDark = _DarkOnly;

                    _Return = _DieObiect;
                
                return _Return;
            }
            return null;
        }
        /// <summary>
        /// Builds a Totem with DarkTotem and TwoWordTotem set from the arguments; callers may leave
        /// out _IsWordTotem, which then defaults to false. There is no EditedElement check.
        /// </summary>
        public IDrawAbleComponent LoadControlObiectTotem(string _TextureKey, string _Name, bool _DarkTotem, bool _IsWordTotem = false)
        {
            CurrentEditor.UnsetRandom();
            CurrentEditor.SetMarkerMode(false);
            if (PreparekMode(EEdtorAction.MarkerMode))
            {
                IDrawAbleComponent _Return = null;

                Totem _Totem = new Totem(_TextureKey, GameServices.StaticMemory, _Name, GetPosition());
                _Totem.DarkTotem = _DarkTotem;
                _Totem.TwoWordTotem = _IsWordTotem;

                _Return = _Totem;

                return _Return;
            }
            return null;
        }
        #endregion ObiectLoader
      
        #region Terrain
        /// <summary>
        /// Builds a collidable Tile with the given collision type. It does not reset the marker
        /// mode beforehand, and it ends by calling SetMarkerMode(true), where the additive loaders
        /// leave it false.
        /// </summary>
        public IDrawAbleComponent LoadTile(string _TextureKey, string _Name, ECollisionType _Collision)
        {
            CurrentEditor.UnsetRandom();
            if (PreparekMode(EEdtorAction.MarkerMode))
            {                
                Tile _Ret = new Tile(_TextureKey, GameServices.StaticMemory,
                    _Name, SpriteEffects.None, _Collision ,Color.White);

                _Ret.Position = GetPosition();
                // Switched on only after the tile exists and its position is set, so a null return
                // leaves the marker setting as the method found it.
                CurrentEditor.SetMarkerMode(true);
                return _Ret;
            }            
            return null;
        }
        /// <summary>
        /// Random-texture tile. It calls neither UnsetRandom nor SetMarkerMode(false) first;
        /// SetRandomParametrs must come before GetRandomKey because the key is drawn from those
        /// parameters. The marker is then switched on, as in LoadTile.
        /// </summary>
        public IDrawAbleComponent LoadRandomTile(string _TextureKey, int _Number, string _Name, ECollisionType _Collision)
        {
            if (PreparekMode(EEdtorAction.MarkerMode))
            {                
                CurrentEditor.SetRandomParametrs(_TextureKey, _Number);
                Tile _Ret = new Tile(CurrentEditor.GetRandomKey(), GameServices.StaticMemory,
                    _Name, SpriteEffects.None, _Collision, Color.White);

                _Ret.Position = GetPosition();
                CurrentEditor.SetMarkerMode(true);

                return _Ret;
            }
            return null;
        }
        /// <summary>
        /// Non-collidable PureTile: random and marker settings are reset, and unlike LoadTile the
        /// marker is left off afterwards.
        /// </summary>
        public IDrawAbleComponent LoadPureTile(string _TextureKey, string _Name)
        {
            CurrentEditor.UnsetRandom();
            CurrentEditor.SetMarkerMode(false);
            if (PreparekMode(EEdtorAction.MarkerMode))
            {
                PureTile _Ret = new PureTile(_TextureKey, GameServices.StaticMemory,
                   _Name, SpriteEffects.None);

                _Ret.Position = GetPosition();

                return _Ret;
            }
            return null;
        }
        /// <summary>
        /// Random-texture PureTile. Note the argument order (key, name, count), which differs from
        /// LoadRandomTile (key, count, name); because both are a string and an int, swapping them
        /// in a call is a compile error, not a silent mix-up.
        /// </summary>
        public IDrawAbleComponent LoadRandomPureTile(string _TextureKey, string _Name, int _Number)
        {
            if (PreparekMode(EEdtorAction.MarkerMode))
            {
                CurrentEditor.SetRandomParametrs(_TextureKey, _Number);
                PureTile _Ret = new PureTile(CurrentEditor.GetRandomKey(), GameServices.StaticMemory,
                    _Name, SpriteEffects.None);

                _Ret.Position = GetPosition();

                CurrentEditor.SetMarkerMode(true);
                return _Ret;
            }
            return null;
        }
        #endregion Terrain
    
        #region Modes
        /// <summary>
        /// Gatekeeper for every layer loader: when a layer is selected, it clears the selected and
        /// marker object and light, shows the empty-object text in the property grid, sets the
        /// requested action and returns true. Otherwise it changes nothing and returns false, so
        /// callers can bail out with null.
        /// </summary>
        public bool PreparekMode(EEdtorAction _Action)
        {
            if (CheckMode())
            {
                // All four references are cleared together so that no previous selection or marker
                // stays live while the new object is being placed.
                EditorControl.SelectedObiect = null;
                EditorControl.MarkerObiect = null;
                EditorControl.SelectedLigt = null;
                EditorControl.MarkerLight = null;
                CurrentEditor.ObiectGrid.SelectedObject = "Brak Obiektu";
                CurrentEditor.MyAction = _Action;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Background version of PreparekMode: the same clearing and action change, but gated on
        /// CheckModeBg.
        /// </summary>
        public bool PreparekModeBg(EEdtorAction _Action)
        {
            if (CheckModeBg())
            {
                EditorControl.SelectedObiect = null;
                EditorControl.MarkerObiect = null;
                EditorControl.SelectedLigt = null;
                EditorControl.MarkerLight = null;
                CurrentEditor.ObiectGrid.SelectedObject = "Brak Obiektu";
                CurrentEditor.MyAction = _Action;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces the edited scene's background with a new BackGround. It is gated on a layer
        /// being selected, not a background, and sets SelectedMode instead of MarkerMode. The new
        /// background is stored in EditedObiects before BackGroundRefresh runs, so the refresh sees
        /// it; with no layer selected the call only resets the random and marker settings.
        /// </summary>
        public void LoadBacground(string _TextureKey, string _Name)
        {
            CurrentEditor.UnsetRandom();
            CurrentEditor.SetMarkerMode(false);
            if (PreparekMode(EEdtorAction.SelectedMode))
            {
                BackGround _NewBG = new BackGround(_TextureKey, _Name, GameServices.StaticMemory, Color.White);
                EditorControl.EditedObiects.OBackground = _NewBG;
                CurrentEditor.BackGroundRefresh();
            }
        }
        /// <summary>
        /// Puts the editor in MarkerMode for either a layer or a background, with the same clearing
        /// as PreparekMode. It does not touch the random or marker settings and builds nothing.
        /// </summary>
        public bool AdSetMarkMode()
        {
            if (EditorControl.SelectedType == ESceneState.LayerSelected
                || EditorControl.SelectedType == ESceneState.BgSelected)
            {
                CurrentEditor.MyAction = EEdtorAction.MarkerMode;
                CurrentEditor.ObiectGrid.SelectedObject = "Brak Obiektu";

                EditorControl.SelectedObiect = null;
                EditorControl.SelectedLigt = null;
                EditorControl.MarkerLight = null;
                EditorControl.MarkerObiect = null;

                return true;
            }
            return false;
        }
        #endregion Modes
    
        #region Lists
        /// <summary>
        /// Adds one palette entry: it loads the texture through StaticMemory, turns its first
        /// frame, the rectangle (0, 0, FrameWidth, FrameHeight), into a bitmap, and stores it in
        /// MyImages under the display name. The entry's text and image key are both that name, so
        /// the ListView finds the thumbnail by name in its image list.
        /// </summary>
        public void AddListViewItem(ListView _List, string _Name, string _Texture)
        {
            // The texture must already be loadable under this content key; a texture with several
            // frames shows only its top-left frame as the thumbnail.
            GameTexture _RetTex = GameServices.StaticMemory.Load<GameTexture>(_Texture);
            MyImages.Images.Add(_Name, FGLTextureSystem.TextureToBitmap(_RetTex.Texture,
                        new Microsoft.Xna.Framework.Rectangle(0,0,_RetTex.FrameWidth,_RetTex.FrameHeight) ));

            // The two-string ListViewItem constructor takes the text and then the image key, so
            // here the display name serves as both.
            ListViewItem L = new ListViewItem(_Name, _Name);

            _List.Items.Add(L);
        }

        /// <summary>
        /// Resets a list to a single headerless Details column about as wide as the control, then
        /// empties the shared MyImages. Any other list filled earlier therefore loses its
        /// thumbnails until it is refilled.
        /// </summary>
        public void ClearList(ListView _List)
        {
            // ListView.Clear removes columns as well as items, which is why the column is added
            // again right after.
            _List.Clear();
            _List.View = View.Details;
            _List.Columns.Add("Name");
            // The 10 pixels taken off the control width keep the single column inside the visible
            // area.
            _List.Columns[0].Width = _List.Width - 10;
            _List.HeaderStyle = ColumnHeaderStyle.None;

            MyImages.Images.Clear();
        }
        #endregion Lists
    
        #region AdPalete
        /// <summary>
        /// Fills the additive list with fixed entries of display name and texture key. ClearList
        /// runs first so that the entries and their thumbnails are not added twice on a later
        /// refresh.
        /// </summary>
        private void AdLoad_cl_su()
        {
            ClearList(AdList);
            // Each display name becomes both the item text and its key in MyImages, so the names
            // within one list must stay distinct.
            AddListViewItem(AdList, "Kamienny plot 1", "Forest_Additives.fence_3");
            AddListViewItem(AdList, "Kamienny plot 2", "Forest_Additives.fence_4");
            AddListViewItem(AdList, "Kamienny plot 3", "Forest_Additives.fence_5");
            AddListViewItem(AdList, "Kamienny plot 4", "Forest_Additives.fence_6");

            AddListViewItem(AdList, "Wysoka skalka", "Forest_Additives.stone_1");
            AddListViewItem(AdList, "Duza skalka", "Forest_Additives.stone_4");
            AddListViewItem(AdList, "Skalka 1", "Forest_Additives.stone_2");
            AddListViewItem(AdList, "Skalka 2", "Forest_Additives.stone_3");
            AddListViewItem(AdList, "Skalka 3", "Forest_Additives.stone_5");
            AddListViewItem(AdList, "Skalka 4", "Forest_Additives.stone_6");
            AddListViewItem(AdList, "Skalka 5", "Forest_Additives.stone_7");
            AddListViewItem(AdList, "Skalka 6", "Forest_Additives.stone_8");
            AddListViewItem(AdList, "Skalka 7", "Forest_Additives.stone_9");
            AddListViewItem(AdList, "Skalka 8", "Forest_Additives.stone_10");
            AddListViewItem(AdList, "Skalka 9", "Forest_Additives.stone_11");

        }
        #endregion AdPalete
    }
}
