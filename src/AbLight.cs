/*
 * Base for lights drawn as textured sprites. It holds color, position, scale, texture, rotation,
 * mirror effect and two flags, and exposes them as properties tagged for a property browser. It
 * derives the on-screen rectangle from the texture's center and the scale, and leaves Update and
 * Draw to subclasses, which share the protected fields and can write state to them directly.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.ComponentModel;

namespace Cleaner
{
    [Serializable]
    public abstract class AbLight:ILight 
    {
        #region variables

        protected bool isdynamiclight;
        protected Color lightcolor;
        protected Vector2 position;
        protected float scale;
        protected GameTexture mytexture;
        protected float myrotation;
        /// <summary>
        /// Kept apart from myrotation, which backs the Rotation property. Nothing in this class
        /// reads or writes it, so a subclass can keep a running angle here separate from the
        /// configured value.
        /// </summary>
        protected float rotation;
        protected SpriteEffects thiseffect;
        protected bool ismovable;


        #endregion
        #region properties
        [Category("Efekty tego obiektu"), Description("Jesli TRUE swiatlo wyswietlane jest nad swiatlami z FALSE.")]
        public bool isDynamicLight { get { return isdynamiclight; } set { isdynamiclight = value; } }

        [Category("Efekty tego obiektu"), Description("Okresla kolor swiecenia tego swiatla")]
        public Color LightColor { get { return lightcolor; } set { lightcolor = value; } }

        [Category("Wspolzedne textury"), Description("Okresla pozycje wyswietlania textury na ekranie")]
        public Vector2 Position { get { return position; } set { position = value; } }

        [Category("Efekty tego obiektu"), Description("Okresla wielkosc tego swiatla. 1 - 100% wilkosci tekstury swiatla")]
        public float Scale { get { return scale; } set { scale = value; } }

        [Category("Wspolzedne textury"), Description("Faktyczny obszar jaki zajmuje ten obiekt ")]
        public virtual Rectangle RectArea
        {
            get
            {
                // Centers the rectangle on Position using the texture's Center scaled by Scale,
                // then truncates each value to int. Example: Position (100,100), Scale 0.5 and a
                // 64x64 texture with Center (32,32) give X = 100 - 16 = 84 and width 32, so the
                // rectangle is (84, 84, 32, 32). MyTexture must be set, otherwise this getter
                // throws NullReferenceException.
                return new Rectangle((int)((float)Position.X - (float)(this.Scale * (float)this.MyTexture.Center.X)), (int)((float)Position.Y - (float)(this.Scale * (float)this.MyTexture.Center.Y)), (int)((float)this.Scale * (float)this.MyTexture.Width), (int)((float)this.Scale * (float)this.MyTexture.Height));
            }
        }

        [Category("Textura"), Description("Za pomoca tego obiektu mozna zmienic teksture obiektu. Wystarczy wkleic klucz tekstury")]
        public virtual string ObiectTexture
        {
            get
            {
                if (MyTexture != null)
                    return MyTexture.Key;
                else
                    return "BrakTextury";
            }
            set
            {
                // If Load throws, the exception is swallowed and MyTexture keeps its previous
                // texture, because the assignment never happens.
                try
                {
                    MyTexture = GameServices.StaticMemory.Load<GameTexture>(value);
                }
                catch
                {

                }
            }
        }
        [Category("Textura"), Description("ZTekstura tego swiatla")]
        public GameTexture MyTexture { get { return mytexture; } set { mytexture = value; } }


        
        [Category("Efekty tego obiektu"), Description("Okresla o ile przesuniete ejst swiatlo wzgledem srodka ( Obrot swiatla)")]
        public float Rotation { get { return myrotation; } set { myrotation = value; } }

        [Category("Efekty tego obiektu"), Description("None - bez zadnego efektu. Inne to odbicie w Pionie i w Poziomie")]
        public SpriteEffects ThisEffect { get { return thiseffect; } set { thiseffect = value; } }

        [Category("Efekty tego obiektu"), Description("TRUE - swiatlo zaczyna sie ruszac o podana rotacje. Obraca sie wokol wlasnej osi")]
        public bool IsMovAble { get { return ismovable; } set { ismovable = value; } }

        #endregion
        #region methods

        public abstract void Update(MyGameTime time, bool parametr);

        public abstract void Draw(MyGameTime time);
        #endregion
    }
}
