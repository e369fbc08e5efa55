/*
 * Draws a piece of text through the shared GameServices.Sprite batch, using a font picked by index
 * from GameKeyboard.Font. An instance shows up once it is registered with the scene, either by its
 * own Update or by the static DrawMessage, which builds a throwaway instance and adds it at once.
 * IsInterface picks Scene.AddInterface over Scene.AddObject. Draw chooses between screen
 * coordinates and camera-relative ones (IsVirtual subtracts Camera.World), and between plain
 * top-left drawing and drawing centred on position with rotation and scale. In array mode, set
 * only by the eleven-argument constructor, the text is kept split on newlines and each line is
 * centred on its own width.
 */
using System;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.ComponentModel;


namespace Cleaner
{
    public class GameString : IDrawAbleComponent
    {
        #region Interface

        [Category("Informacje o Obiekcie"), Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name
        {
            get;
            set;
        }

        [Category("Informacje o Obiekcie"), Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group
        {
            get { return ThisObiectGroup; }
        }

        [Category("Informacje o Obiekcie"), Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName
        {
            get { return ThisClassName; }
        }
        [Category("Informacje o Obiekcie"), Description("Unikalny numer Obiektu")]
        public int ID
        {
            get { return ThisID; }
        }
        
        public Vector2 Position
        {
            get
            {
                return position;
            }
            set
            {
                position = value;
            }
        }

        public int SceneLayer
        {
            get
            {
                return scenelayer;
                
            }
            set
            {
                scenelayer = value;
            }
        }
        [Category("Warstwa ( MiniLayer ) - warstwa wyswietlania"), Description("Dodatkowa warstwa ( nie uzywana tutaj )")]
        public byte MiniLayer
        {
            get
            {
                return minilayer;
            }
            set
            {
                minilayer = value;
            }
        }

        /// <summary>
        /// obszar jaki ten obiekt zajmuje. Jest to obszar kolidowania
        /// </summary>
        public Rectangle RectArea
        {
            get 
            {
                // A fixed 10 by 10 square centred on position, whatever the text size; a position
                // of (100, 50) gives (95, 45, 10, 10).
                return new Rectangle((int) position.X - 5, (int) position.Y - 5, 10, 10); 
            }
        }
        /// <summary>
        /// Za pomoca tego obiektu mozna zmienic kolor 
        /// </summary>
        public Color ObiectColor
        {
            get
            {
                return obiectcolor;
            }
            set
            {
                obiectcolor = value;
            }
        }
        #endregion
        #region Any
        // stringu
        public Vector2 Size
        {
            get
            {
                // zwroc ciag messagu
                return GameKeyboard.Font[font].MeasureString(Message);
            }
        }
         /// <summary>
        /// render stringu
        /// </summary>
        public void Draw(MyGameTime time)
        {
            if (!IsVirtual)
            {
                // Centred drawing uses half the measured size as origin, so the text's centre
                // lands on position and Rotation turns it about that centre; text measuring (40,
                // 18) gets origin (20, 9).
                if (IsCenter)
                {
                    if (!IsArray)
                    {
                        // srodek rysuj
                        Vector2 origin = GameKeyboard.Font[font].MeasureString(Message);

                        GameServices.Sprite.DrawString(GameKeyboard.Font[font], Message, position, obiectcolor, Rotation, new Vector2(origin.X / 2, origin.Y / 2), Scale, SpriteEffects.None, 0f);
                    }
                    else
                    {
                        // Each line is measured separately, so lines of different width are each
                        // centred horizontally on position.X.
                        for (int i = 0; i < MyArra.Length; i++)
                        {
                            // pobierz promien
                            Vector2 origin = GameKeyboard.Font[font].MeasureString(MyArra[i]);
                            string AktString = MyArra[i];
                            // pobierz odstep pionowy
                            int Dlugosc = GameKeyboard.Font[font].LineSpacing;

                            // Line i is moved down by i times the font's LineSpacing and centred
                            // vertically on that point; with LineSpacing 20 the third line (i = 2)
                            // is centred at position.Y + 40, and the step is not multiplied by
                            // Scale.
                            Vector2 Pozycja = new Vector2(position.X, position.Y + i * Dlugosc);
                            
                            GameServices.Sprite.DrawString(GameKeyboard.Font[font], AktString, Pozycja, obiectcolor, Rotation, new Vector2(origin.X / 2, origin.Y / 2), Scale, SpriteEffects.None, 0f);
                        
                        }
                    }
                }
                else
                {
                    // This DrawString overload draws from the top-left corner and applies neither
                    // Rotation nor Scale.
                    GameServices.Sprite.DrawString(GameKeyboard.Font[font], Message, position, obiectcolor);
                }
            }
            else
            {
                // Camera-relative branch: position is treated as a world coordinate and shifted by
                // Camera.World, and the whole Message is drawn as one block even when IsArray is
                // set.
                if (IsCenter)
                {
                    // srodek rysuj
                    Vector2 origin = GameKeyboard.Font[font].MeasureString(Message);

                    GameServices.Sprite.DrawString(GameKeyboard.Font[font], Message, position - Camera.World, obiectcolor, Rotation, new Vector2(origin.X / 2, origin.Y / 2), Scale, SpriteEffects.None, 0f);
                }
                else
                {
                    GameServices.Sprite.DrawString(GameKeyboard.Font[font], Message, position - Camera.World, obiectcolor);
                }

            }
        }
        
        public void Update(MyGameTime time)
        {
            // Registers this instance on every call, putting interface strings in the interface
            // list and the rest in the object list.
            if (IsInterface)
            {
                Scene.AddInterface(this);
                return;
            }
            else
                Scene.AddObject(this);
        }
        public void ChangeParametrs()
        {
        }
        #endregion
        #region Functions

        /// <summary>
        /// ustaw message
        /// </summary>
        public void SetMessage(string _Message)
        {
            // uloz w buforze
            Message.Clear();
            Message.Append(_Message);
            // Only array-mode strings keep MyArra in step with Message; for the others it is left
            // as is, and Draw reads it only when IsArray is true.
            if (IsArray)
                MyArra = _Message.Split('\n');
        }
        /// <summary>
        /// wyczysc
        /// </summary>
        public void Clear()
        {
            Message.Clear();
            Message.Append("");
            // In array mode the array becomes a single empty string, so Draw's loop still runs
            // once and draws one empty line.
            if (IsArray)
                MyArra = "".Split('\n');
        }
        #endregion
        // tworzy obiekt
        public static void DrawMessage(string _Message, Vector2 _Position, int _SceneLayer, Color _ObiectColor, bool _IsCenter, int _Font , bool _IsInterface, bool _IsVirtual , float _Rotation, float _Scale)
        {
            // Each call allocates a new instance that is registered once and not kept. The
            // constructor takes rotation and scale before the interface and virtual flags, so the
            // arguments are reordered here.
            GameString gr = new GameString(_Message, _Position, _SceneLayer, _ObiectColor, _IsCenter, _Font, _Rotation , _Scale, _IsInterface, _IsVirtual);
            // dodaj do sceny
            if (_IsInterface)
            {
                Scene.AddInterface(gr);
                return;
            }
            else
                Scene.AddObject(gr);
        }
        /// <summary>
        /// As the overload above, with rotation 0 and scale 1.
        /// </summary>
        public static void DrawMessage(string _Message , Vector2 _Position, int _SceneLayer, Color _ObiectColor, bool _IsCenter, int _Font, bool _IsInterface, bool _IsVirtual)
        {
            DrawMessage(_Message, _Position, _SceneLayer, _ObiectColor, _IsCenter, _Font, _IsInterface, _IsVirtual, 0f, 1f);
        }
        
        #region Creator
        /// <summary>
        /// The defaults give a top-left, unrotated, unscaled screen-space interface string with
        /// font 0; array mode stays off, so MyArra is left null.
        /// </summary>
        public GameString(string _message, Vector2 _position, int _scenelayer, Color _obiectcolor, bool _iscenter = false, int _font = 0, float _rotation = 0f, float _scale = 1f, bool _isinterface = true, bool _isvirtual = false)
        {
            Scale = _scale;
            Rotation = _rotation;
            IsCenter = _iscenter;
            position = _position;
            scenelayer = _scenelayer;
            obiectcolor = _obiectcolor;
            Message = new StringBuilder(_message);
            font = _font;
            IsInterface = _isinterface;
            IsVirtual = _isvirtual;
        }
        /// <summary>
        /// Same as the first constructor but without defaults, and it always turns array mode on by
        /// splitting the message on '\n'; a message without newlines gives a one-element array.
        /// </summary>
        public GameString(string _message, Vector2 _position, int _scenelayer, Color _obiectcolor, bool _iscenter, int _font, float _rotation, float _scale, bool _isinterface, bool _isvirtual, bool _array)
        {
            Scale = _scale;
            Rotation = _rotation;
            IsCenter = _iscenter;
            position = _position;
            scenelayer = _scenelayer;
            obiectcolor = _obiectcolor;
            Message = new StringBuilder(_message);
            font =_font;
            IsInterface = _isinterface;
            IsVirtual = _isvirtual;
            // ustaw tablice
            MyArra = _message.Split('\n');
            IsArray = true;
        }
        /// <summary>
        /// Creates an empty, white, camera-relative, non-interface string at the origin with font
        /// 0; Message starts empty and can be filled with SetMessage.
        /// </summary>
        public GameString(bool _IScenter)
        {
            Scale = 1f;
            Rotation = 0f;
            IsCenter = _IScenter;
            position = Vector2.Zero;
            scenelayer = 0;
            obiectcolor = Color.White;
            Message = new StringBuilder();
            font = 0;
           IsInterface = false;
            IsVirtual = true;
        }
        #endregion
        /// <summary>
        /// Constant identity values returned by Group, ClassName and ID.
        /// </summary>
        public const string ThisObiectGroup = "String";
        public const string ThisClassName = "GameString";
        public const int ThisID = 6;

        // renderowany string
        // poprostu jako data
        float Scale;
        float Rotation;
        bool IsCenter;
        StringBuilder Message;
        int font;


        // czy data wyswietlana jest jako interfejsem
        bool IsInterface;
        // pomijanie kamery podczas rendeoloawnai
        bool IsVirtual;

        /// <summary>
        /// Lines of Message split on '\n'; they are filled only when IsArray is true and are read
        /// by Draw only in the centred screen-space path.
        /// </summary>
        string[] MyArra;
        bool IsArray;
        
        private Vector2 position;
        private int scenelayer;
        protected byte minilayer;
         private Color obiectcolor;
    }
}
