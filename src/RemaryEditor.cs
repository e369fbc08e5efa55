/*
 * Holds the state and control fields of the editor's main window, a Windows Forms Form split
 * across partial class declarations, together with the override that disposes it. The public
 * fields are open to other classes, while the private ones, most of them the window's controls,
 * are reached only through this class's own code. Both System.Drawing and the XNA framework
 * namespaces are imported, so a type name that both define, such as Color, Rectangle or Point, is
 * ambiguous when written unqualified and must be spelled out in full. The only method here is
 * Dispose, which releases the components container and then hands off to Form.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using ME = Microsoft.Xna.Framework.Input.Mouse;
using System.Threading;

namespace Cleaner
{
    public partial class Editor : Form 
    {
        /// <summary>
        /// Private, so only code inside this partial class reads or writes this pair.
        /// </summary>
        private int ScrollValue, ScrollLastValue;
        public bool PPM, LPM;
        public int ppmx, ppmy;
        public int lpmx, lpmy;
        public bool IsColorMode;
        /// <summary>
        /// Set to null when the form is built, which is the same value a reference field gets by
        /// default, so the initializer only makes the starting state explicit.
        /// </summary>
        public IObiect DeletedObiect = null;
        public int LevelWidth, LevelHeight;
        /// <summary>
        /// New levels default to the OneWorld type until a different one is chosen.
        /// </summary>
        public ELevelType LvType=ELevelType.OneWorld;
        /// <summary>
        /// Starts false, and RandomIndex below starts at 0, the default for an int field that is
        /// given no initializer.
        /// </summary>
        public bool IsRandomEnabled=false;
        public int RandomIndex;
        public IDrawAbleComponent BGTileComponent;
        public ERecordMode EditRecordMode;
        public IDrawAbleComponent LastComponent;
        /// <summary>
        /// Starts at 0 and is an instance field, so each Editor has its own count, kept apart from
        /// the shared AutoSaveTime constant.
        /// </summary>
        public int CurrentAutoSaveTime=0;
        /// <summary>
        /// Stays null until code assigns a Thread to it, so any reader has to allow for the null
        /// case.
        /// </summary>
        public Thread AutoSaveThread;
        /// <summary>
        /// Private, as is MoveLight below; both keep the name spelled exactly as declared.
        /// </summary>
        private IDrawAbleComponent MoveComponet;
        private ILight MoveLight;

         /// <summary>
         /// A const, so the value 4000 is compiled into every place that uses it, and changing it
         /// means rebuilding the code that refers to it.
         /// </summary>
         public const int AutoSaveTime = 4000;

        #region Declarations

        /// <summary>
        /// Container for the components owned by the form; Dispose checks it for null before
        /// releasing it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Public, unlike most controls in this region, so code outside the form can reach the
        /// Screen picture box directly.
        /// </summary>
        public PictureBox Screen;
        private OpenFileDialog OpenDialog;
        private MenuStrip Menu;
        private ToolStripMenuItem plikToolStripMenuItem;
        private ToolStripMenuItem edycjaToolStripMenuItem;
        private ToolStripMenuItem narzędziaToolStripMenuItem;
        private TabControl ControlPanel;
        private TabPage TabObiects;
        private TabPage TabLight;
        private StatusStrip StatusBar;
        private ToolStripStatusLabel StatusCamera;
        private ToolStripMenuItem przybornikToolStripMenuItem;
        private ToolStripMenuItem menagerWarstwToolStripMenuItem;
        private Panel panel;
        private GroupBox groupBox1;
        private ToolStripStatusLabel StatusMouse;
        private ToolStripStatusLabel StatusVirtualMouse;
        private ToolStripStatusLabel StatusOffsetX;
        private ToolStripStatusLabel StatusOffsetY;
        /// <summary>
        /// The name is written out in full because System.Threading, imported above, also defines a
        /// Timer; the Windows Forms timer raises its Tick event on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer Updater;
        private Button button2;
        private Button button1;
        /// <summary>
        /// Public, so other classes can reach this property grid and set the object it displays.
        /// </summary>
        public PropertyGrid ObiectGrid;
        private GroupBox groupBox2;
        private Button button3;
        private Label label1;
        private GroupBox groupBox3;
        private Label lkr;
        private Label lks;
        private Label label3;
        private Label label2;
        private TrackBar TrackLightRadian;
        private GroupBox groupBox4;
        private Label label6;
        private Label label5;
        private Label label4;
        private PictureBox pictureBox1;
        private ColorDialog ColorDialog;
        private ToolStripMenuItem zapiszObiektyToolStripMenuItem;
        private SaveFileDialog SaveDialog;
        private GroupBox groupBox5;
        private Button button4;
        private Label label7;
        private GroupBox groupBox6;
        private RadioButton RadioFree;
        private RadioButton RadioPrecision;
        private RadioButton RadioCenter;
        private RadioButton RadioBottonRight;
        private RadioButton RadioBottonLeft;
        private RadioButton RadioRight;
        private RadioButton RadioLeft;
        private ComboBox ComboType;
        private Label label11;
        private Label label10;
        private TextBox UnHeight;
        private TextBox UnWidth;
        private Label label9;
        private Label label8;
        private RadioButton RadioYBotton;
        private RadioButton RadioYTop;
        private RadioButton RadioXRight;
        private RadioButton RadioXLeft;
        private RadioButton radioButton1;
        private RadioButton RadioXCenter;
        private GroupBox groupBox7;
        private Button ObColored;
        private Label label13;
        private TrackBar ObAlpha;
        private Label ObAl;
        private Label ObBlue;
        private Label ObGreen;
        private Label ObRed;
        private PictureBox ObColor;
        private CheckBox ObMarker;
        private Button button5;
        private ToolStripMenuItem paletaŚwiatełToolStripMenuItem;
        private ToolStripMenuItem paletaObiektówToolStripMenuItem;
        private GroupBox groupBox8;
        private Button BgDelete;
        private Button BgRefresh;
        private ListBox BgList;
        private GroupBox groupBox9;
        private Button PaDelete;
        private Button PaRefresh;
        private ListBox PaList;
        private Button PaGenerate;
        private GroupBox groupBox10;
        private Label label14;
        private Label label12;
        private Label label15;
        private Label label16;
        /// <summary>
        /// The Mi numeric and check box fields are public, so code outside the form can read their
        /// values directly from the controls.
        /// </summary>
        public NumericUpDown MiScaleMaxV;
        public NumericUpDown MiScaleMinV;
        public CheckBox MiRadius;
        public CheckBox MiScale;
        public NumericUpDown MiRadiusMaxV;
        public NumericUpDown MiRadiusMinV;
        public NumericUpDown numericUpDown2;
        private Label label18;
        public NumericUpDown numericUpDown1;
        private Label label17;
        private CheckBox MiBrush;
        private Label label19;
        private TabPage tabPage1;
        private GroupBox groupBox11;
        private Button LtAdditive;
        private TextBox LtKey;
        private Label label20;
        private ListBox LtList;
        private Button LtLoad;
        private Button LtCopy;
        private TabPage tabPage2;
        private GroupBox groupBox12;
        private TrackBar BoAlpha;
        private Label label21;
        private Label BoA;
        private Label BoB;
        private Label BoG;
        private Label BoR;
        private PictureBox BoColor;
        private ToolStripMenuItem cofnijUsuniecieToolStripMenuItem;
        private Button button6;
        private Button button7;
        private TabPage tabPage3;
        private GroupBox groupBox13;
        private GroupBox groupBox15;
        private Button UslAll;
        private GroupBox groupBox14;
        private Button UsAll;
        private GroupBox grxdr;
        private Button MuSwitches;
        private Button MuCollisionObiects;
        private Button MuFullParticles;
        private Button MuMonsters;
        private Button MuAdditive;
        private Button MuPointParticle;
        private Button MuTile;
        private Button MuPureTile;
        private Button MuAll;
        private Label label41;
        private Label label40;
        private Label label39;
        private Label label38;
        private Label label37;
        private Label label36;
        private Label label35;
        private Label label34;
        private Label label33;
        private NumericUpDown MuNewLayer;
        private Label label32;
        private Button UslSwitchers;
        private Button UslCollisionObiects;
        private Button UslFullParticle;
        private Button UslMonsters;
        private Button UslAdditive;
        private Label label31;
        private Label label30;
        private Label label29;
        private Label label28;
        private Label label27;
        private Button UslPointParticle;
        private Label label26;
        private Button UslTile;
        private Label label25;
        private Button UslPureTile;
        private Label label24;
        private Label label23;
        private Label label22;
        private GroupBox groupBox16;
        private Button UsLights;
        private Label label42;
        private ToolStripMenuItem modolyToolStripMenuItem;
        private ToolStripMenuItem edytorAchievementowToolStripMenuItem;
        private ToolStripMenuItem nowyLevelToolStripMenuItem;
        private ToolStripMenuItem zapiszLevelToolStripMenuItem;
        private ToolStripMenuItem wczytajLevelToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private Button button8;
        private Button button9;
        private GroupBox groupBox17;
        private Button button11;
        private Button button10;
        private Button button12;
        private ToolStripMenuItem edytorAchievementowOsobnyToolStripMenuItem;
        private CheckBox WFS;
        private CheckBox checkBox1;
        private CheckBox AutoMode;
        private TabPage tabPage4;
        private GroupBox groupBox18;
        private Label label44;
        private TrackBar BgAV;
        private Label BgB;
        private Label BgA;
        private Label BgG;
        private Label BgR;
        private PictureBox BgC;
        private Label label43;
        private Button GbShader;
        private TabPage tabPage5;
        private GroupBox groupBox19;
        private Button MusicChange;
        private ListBox MusicList;
        private GroupBox groupBox20;
        private Button EffectChange;
        private ListBox EffectList;
        private GroupBox groupBox21;
        private Button SoundPlay;
        private ListBox SoundList;
        private GroupBox groupBox22;
        /// <summary>
        /// The three volume controls are public; other classes can read SoundVol, EffectVol and
        /// MusicVol without going through the form.
        /// </summary>
        public NumericUpDown SoundVol;
        public NumericUpDown EffectVol;
        public NumericUpDown MusicVol;
        private Label label47;
        private Label label46;
        private Label label45;
        private Button button13;
        private ListBox listBox1;
        private Label ShsValue;
        private Label ShhValue;
        private CheckBox Shso;
        private Label label50;
        private Label label49;
        private TrackBar Shs;
        private Label label48;
        private TrackBar Shh;
        private TabPage tabPage6;
        private GroupBox groupBox23;
        private Label LvGr;
        private Label LvTr;
        private Button LvG;
        private Button LvT;
        private Button button14;
        private Button button15;
        private PictureBox MiniMap;
        private Label label51;
        private Button MPCalc;
        private GroupBox groupBox24;
        private Button button16;
        private ComboBox MrMode;
        private Button GetTexture;
        private TextBox ActiveTile;
        private Label label53;
        private Label label52;
        private GroupBox groupBox25;
        private Label PTile;
        private Button button17;
        private Button button18;
        private ToolStripStatusLabel StatusXY;
        private GroupBox groupBox26;
        private TrackBar BoAlphal;
        private Label label54;
        private Label BoAl;
        private Label BoBl;
        private Label BoGl;
        private Label BoRl;
        private PictureBox BoColorl;
        private GroupBox groupBox27;
        private Label label55;
        private Button button19;
        private Button button20;
        private Label LoadTime;
        private Label label56;
        private Button button21;
        private Button button22;
        private TrackBar trackBar1;
        private ToolStripMenuItem wszystkiePaletyToolStripMenuItem;
        private Label MipMapSize;
        private ToolStripMenuItem objectRecorderToolStripMenuItem;
        private Button button23;
        private ToolStripMenuItem additiveMenagerToolStripMenuItem;
        private Button button24;
        private Label LvTh;
        private GroupBox groupBox28;
        private Button button25;
        private Label label57;
        private RadioButton RadioZaznacz;
        private Button button26;
        private CheckBox BgPa;
        private CheckBox BgLi;
        private CheckBox BgAd;
        private Label label58;
        private Button button27;
        private Button button29;
        private Label label61;
        private Label label60;
        private Button button28;
        private Label label59;
        private Button button32;
        private TextBox StTile;
        private Label label68;
        private Label label67;
        private Button button31;
        private Button button30;
        private TextBox Obp2;
        private Label label66;
        private TextBox Obp1;
        private Label label65;
        private Label label64;
        private RadioButton OpSl;
        private RadioButton OpOb;
        private RadioButton OpSt;
        private Label label63;
        /// <summary>
        /// An ImageList holds images that other controls, such as the LiNo list view, can show by
        /// index.
        /// </summary>
        private ImageList MyImages;
        private Button button33;
        private Label label69;
        private ListView LiNo;
        private ColumnHeader Naglowek;
        private Button button34;
        private Button button36;
        private Button button35;
        private Button button38;
        private Button button37;
        private Button button39;
        private ToolStripMenuItem wlasneObiektyToolStripMenuItem;
        private CheckBox AllBgLayers;
        private ToolStripStatusLabel WorldWi;
        private Button button40;
        /// <summary>
        /// A ToolTip component shows hover text for the controls it is given.
        /// </summary>
        private ToolTip toolTip1;
        private ToolStripMenuItem dialodEditorToolStripMenuItem;
        private RadioButton radioZaznaczBp;
        private GroupBox groupBox29;
        private Label label62;
        private Button button41;
        private Label BgObDel;
        private Label label70;
        private TabControl ObPanels;
        private GroupBox groupBox30;
        private Button button43;
        private Button button42;
        private Label label71;
        private Button button44;
        private ToolStripMenuItem diaryEditorToolStripMenuItem;
        private ToolStripMenuItem profileInspectorToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private Label label72;
        private GroupBox groupBox31;
        private Button button45;
        private ListBox ListSwitchers;
        private Label label74;
        private Label label73;
        private ToolStripMenuItem dialogEditorOsobnyToolStripMenuItem;
        private ToolStripMenuItem diaryEditorOsobnyToolStripMenuItem;
        /// <summary>
        /// Public like the other numeric controls above, so its value can be read from outside the
        /// form.
        /// </summary>
        public NumericUpDown MIBC;
        private ToolStripMenuItem monsterInspectorToolStripMenuItem;

        #endregion

        #region render

        /// <summary>
        /// Follows the standard Dispose pattern: disposing is true when Dispose() is called
        /// explicitly and false when the call comes from finalization, when managed objects may
        /// already have been collected.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on the explicit path, and the null check covers
            // a form built with no components added to the container.
            if (disposing && (components != null))
            {
                // Disposing the container disposes each component that was added to it.
                components.Dispose();
            }
            // Always called, on both paths and as the last step, so Form releases its window
            // handle and child controls after the components are gone.
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// A public flag that is false when the form is built; its name ties it to the MiniMap
        /// picture box.
        /// </summary>
        public bool RedrawMiniMap;
        /// <summary>
        /// Like AutoSaveThread, this is null until a Thread is assigned to it.
        /// </summary>
        public Thread MiniLoader;
        /// <summary>
        /// Holds an EEdtorAction value and starts at that enum's default value, which is zero.
        /// </summary>
        public EEdtorAction MyAction;


        #region MP
        
        /// <summary>
        /// The MP fields are public ints, so each starts at 0 until code sets it.
        /// </summary>
        public int MPMaxX;
        public int MPMaxY;
        public int MPCameraWidth;
        public int MPCameraHeight;
        public int MPRangeX;
        public int MPRangeY;
        /// <summary>
        /// A bool that starts false, following the same naming as the form's LPM field.
        /// </summary>
        public bool MPLPM;
        /// <summary>
        /// Resolves to System.Drawing.Graphics, because a using directive for
        /// Microsoft.Xna.Framework imports only that namespace's types and not its nested Graphics
        /// namespace.
        /// </summary>
        public Graphics MPGraphic;
        /// <summary>
        /// System.Drawing.Bitmap, the only Bitmap type brought in by the imports; it forms a pair
        /// with MPGraphic, and MPBitmap1 forms a second pair with MPGraphic1.
        /// </summary>
        public Bitmap MPBitmap;
        public int MPUnitX;
        public int MPUnitY;
        public Graphics MPGraphic1;
        public Bitmap MPBitmap1;
        public int MPPositionX;
        public int MPPositionY;
        /// <summary>
        /// Starts false; MPTick below starts at 0.
        /// </summary>
        public bool MPRefresh;
        public int MPTick;

        #endregion
    }
}
