// ANGSwitch.cs

using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.ComponentModel;

using Cleaner;
namespace Cleaner
{
    /// <summary>
    /// Abstract base holding the state shared by switch objects: placement, layer, colour,
    /// texture-based collision box and switch settings. Subclasses supply update, drawing,
    /// collision and linking through the abstract members.
    /// </summary>
    [Serializable ]
    public abstract  class  ANGSwitch: ISwitch, ICollidableObiect, IDrawAbleComponent, IDrawAbleObject, IAreaObject, IObiectColor, ICollision, IUpdatable, IRestart
    {
         /// <summary>
         /// Frame size and LocalBound are copied from the texture whenever one is loaded;
         /// LocalBound is the collision box in texture-local pixels, relative to the texture's
         /// top-left corner.
         /// </summary>
         protected int FrameHeight;
         protected int FrameWidth;
         protected Rectangle LocalBound;
        // interface IDrawAbleObject
         protected bool isalive;
         protected bool ishiden;
         protected ECollisionType collision;
         protected int scenelayer;
         protected byte minilayer;
         protected Color obiectcolor;
         protected Vector2 position;
         /// <summary>
         /// OrginalIsOn is the state the switch returns to on restart; IsOn records it only while
         /// the scene is in edit mode.
         /// </summary>
         protected bool messageenabled, ison, OrginalIsOn, onlyonechange;
         protected string message = "";
         /// <summary>
         /// switchcount counts flips since the last reset; switchnumber is the number other
         /// switches search for.
         /// </summary>
         protected int switchcount, switchnumber;
    
         protected GameTexture mytexture;

         public abstract void Update(MyGameTime time, bool parametr);
         public abstract void Draw(MyGameTime time);
         public abstract bool CollisionDetect(ICollidableObiect _Collider);
         public abstract void CollisionAct(ECollisionType _Collision, Vector2 _Depth);

         public abstract void ChangeParametrs();
         public abstract void RestartElement();
         /// <summary>
         /// A linked switch calls this and passes itself, so the receiver can read that switch's
         /// state.
         /// </summary>
         public abstract void SwitchChange(ISwitch _Switch);

         [Browsable(false)]
         public virtual Rectangle BoundingRectangle
         {
             get
             {
                 // With no texture there is no collision box, so an empty rectangle is returned.
                 if (mytexture == null)
                     return Rectangle.Empty;
                 // LocalBound is moved into world space by shifting Position back by the texture
                 // centre. Example: Position (100,50), centre (16,16), LocalBound (4,2,24,28)
                 // gives (88,36,24,28).
                 int x = (int)(Position.X - mytexture.Center.X + LocalBound.X);
                 int y = (int)(Position.Y - mytexture.Center.Y + LocalBound.Y);
                 return new Rectangle(x, y, LocalBound.Width, LocalBound.Height);
             }
         }
         [Browsable(false)]
         public bool IsAlive
         {
             get { return isalive; }
             set { isalive = value; }
         }
         [Browsable(false)]
         public bool IsHiden
         {
             get { return ishiden; }
             set { ishiden = value; }
         }
         [Category("Efekty tego obiektu"), Description("Ma wplyw na to jak inne obiekty reaguja ne ten obiekt i odwrotnie")]
         public ECollisionType Collision
         {
             get { return collision; }
             set { collision = value; }
         }
         [Description("Faktyczny obszar jaki zajmuje ten obiekt "), Category("Wspolzedne Obiektu")]
         public virtual Rectangle RectArea
         {
             // The base returns an empty rectangle; derived switches override it with their real
             // area.
             get { return Rectangle.Empty; }
         }
         [Category("Efekty tego obiektu"), Description("Numer warstwy na ktorym zostanie wyswietlony Obiekt. 0d 0 do 9")]
         public int SceneLayer
         {
             get { return scenelayer; }
             set 
             { 
                 scenelayer = value;
                 // Values are clamped into 0..11, so 15 is stored as 11 and -3 as 0.
                 if (scenelayer > 11) scenelayer = 11;
                 if (scenelayer < 0) scenelayer = 0;

             }
         }
         [Category("Efekty tego obiektu"), Description("Dodatkowa warstwa ( nie uzywana tutaj )")]
         public byte MiniLayer
         {
             get { return minilayer; }
             set { minilayer = value; }
         }
         [Category("Efekty tego obiektu"), Description("Kolor przez jaki bedzie mnozony kolor Textury")]
         public Color ObiectColor
         {
             get { return obiectcolor; }
             set { obiectcolor = value; }
         }
         [Description("Pozycja Tego obiektu na ekranie. z uwzglednieniem przesuniecia kamery "), Category("Wspolzedne Obiektu")]
         public Vector2 Position
         {
             get { return position; }
             set { position = value; }
         }

         [Description("Okresla czy Komunikat przy podejsciu sie wlacza czy nie"), Category("Opcje przelacznika")]
         public bool MessageEnabled
         {
             get { return messageenabled; }
             set { messageenabled = value; }
         }
         
         [Editor(typeof(StringEditor), typeof(System.Drawing.Design.UITypeEditor)),Category("Opcje przelacznika")
         ,Description("Tresc komunikatu")]
         public string Message
         {
             get { return message; }
             set { message = value; }
         }
         [Category("Opcje przelacznika"), Description("Okresla czy przelacznik jest wlaczony czy wylaczony")]
         
         public virtual bool IsOn
         {
             get { return ison; }
             set 
             {
                 // In edit mode a new state also becomes the starting state; in other modes only
                 // the current state changes and OrginalIsOn is kept.
                 if (Scene.SceneMode == EGameMode.EditMode)
                 {
                     OrginalIsOn = value;
                 }
                 ison = value;

             }
         }
         [Category("Opcje przelacznika"), Description("TRUE - przelacznik zareaguje tylko na jedno przelaczenie")]
         public bool OnlyOneChange
         {
             get { return onlyonechange; }
             set { onlyonechange = value; }
         }
         [Category("Opcje przelacznika"), Description("Ilosc przelaczen tego przelacznika")]
         public int SwitchCount
         {
             get { return switchcount; }
             set { switchcount = value; }
         }
         [Category("Opcje przelacznika"), Description("Numer Identyfikacyjny przelacznika")]
         public int SwitchNumber
         {
             get { return switchnumber; }
             set { switchnumber = value; }
         }

         [Browsable(false)]
         public GameTexture MyTexture
         {
             get { return mytexture; }
             set { mytexture = value; }
         }
         [Category("Efekty tego obiektu"), Description("Za pomoca tego obiektu mozna zmienic teksture obiektu. Wystarczy wkleic klucz tekstury")]
         public virtual string ObiectTexture
         {
             get {
                 // Reports the loaded texture's key, or the fixed text "BrakTextury" when none is
                 // loaded.
                 if (MyTexture != null) return MyTexture.Key;
                 else return "BrakTextury";
             }
             set 
             {
                 try
                 {
                     // The texture is loaded by key and LocalBound and frame size are rebuilt from
                     // it. Any exception is swallowed; if the load itself throws, the previous
                     // texture and bounds stay unchanged.
                     MyTexture = GameServices.StaticMemory.Load<GameTexture>(value);
                     LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
                     FrameHeight = MyTexture.FrameHeight;
                     FrameWidth = MyTexture.FrameWidth;
                 }
                 catch { }
             }
         }
    }
}
