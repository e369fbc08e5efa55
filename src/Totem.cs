/*
 * Defines a serializable, editor-configurable object that transforms the player on contact, with a
 * particle effect coloured by its mode. A dark totem changes a normal player, and a plain totem
 * changes a non-normal one back. A TwoWordTotem fires once per contact and then latches for at
 * least two seconds. Update advances that latch timer and the particle, then adds the totem to the
 * scene. SaveData and RetriveData must agree on field order, and a version byte decides whether
 * the TwoWordTotem flag is present.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.ComponentModel;


namespace Cleaner
{
    [Serializable()]
    public class Totem : AControlObiect, IObiect, ICloneable,IGameSerializable
    {
        public const string ThisObiectGroup = "ControlObiects";
        public const string ThisClassName = "Totem";
        public const int ThisID = 18;
        /// <summary>
        /// Written first by SaveData; RetriveData starts at the version byte, so the ObID must
        /// already have been read before it is called.
        /// </summary>
        public short obid = 26;
        /// <summary>
        /// Records written at version 2 include the TwoWordTotem flag; RetriveData reads it only
        /// when the stored version is 2 or higher.
        /// </summary>
        private byte ver = 2;
        /// <summary>
        /// Set when a TwoWordTotem triggers, and blocks further triggers until the player has left
        /// and the delay has ended.
        /// </summary>
        private bool IsChanged;
        /// <summary>
        /// DelayChange and CurrentTime form a two-second timer started by a TwoWordTotem trigger.
        /// </summary>
        private bool DelayChange;
        private float CurrentTime;





        [Description("Grupa do jakiej nalzey ten Obiekt")]
        [Category("Informacje o Obiekcie")]
        public string Group
        {
            get
            {
                return ThisObiectGroup;
            }
        }
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        [Category("Informacje o Obiekcie")]
        public string ClassName
        {
            get
            {
                return ThisClassName;
            }
        }
        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID
        {
            get
            {
                return ThisID;
            }
        }
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        [Category("Informacje o Obiekcie")]
        public string Name { get; set; }
        private bool darktotem=false;
        [Category("Ustawienia")]
        [Description("TRUE - totem przemienia playera w DARK")]
        public bool DarkTotem
        {
            get
            {
                return darktotem;
            }
            set
            {
                darktotem = value;
                // Every assignment rebuilds the particle from StaticMemory so its colour matches
                // the mode. Constructors, Clone and RetriveData write the field directly instead
                // and bypass this rebuild.
                CreateParticle(GameServices.StaticMemory);
            }
        }
        private bool twowordtotem;
        [Description("TRUE - totem przemienia playera w druga postac")]
        [Category("Ustawienia")]
        public bool TwoWordTotem
        {
            get
            {
                return twowordtotem;
            }
            set
            {
                twowordtotem = value;
            }
        }
        public ObiectPointParticle MyParticle;
        public override Rectangle RectArea
        {
            get { return new Rectangle((int)(Position.X - MyTexture.Center.X), (int)(Position.Y - MyTexture.Center.Y), MyTexture.FrameWidth, MyTexture.FrameHeight); }
        }
        public override void RestartElement()
        {}
        public override void Update(MyGameTime time, bool parametr)
        {
            float fDelta = (float)time.ElapsedGameTime.TotalSeconds;
            if (DelayChange)
            {
                CurrentTime += fDelta;
                // Example: at 60 updates per second each adds about 0.0167, so the delay ends
                // after about 120 updates.
                if(CurrentTime>=2)
                {
                    DelayChange = false;
                    CurrentTime = 0;
                }
            }
            MyParticle.Update(time, true);
            Scene.AddObject(this);
        }
        public override void Draw(MyGameTime time)
        {
            if (!IsHiden)
            {
                // Drawn in world space offset by the camera, with the particle drawn on top;
                // nothing is drawn while hidden.
                GameServices.Sprite.Draw(MyTexture.Texture, (Position - Camera.World), null, ObiectColor, 0f, mytexture.Center, 1, MyEffect, 0f);
                MyParticle.Draw(time);
            }
        }
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            // Only player contact can return true; other colliders are simply given this totem's
            // collision type and overlap depth.
            bool jestkoli = false;
            if (IsHiden)
            {
                return false;
            }
            if (_Collider.Collision == ECollisionType.Player)
            {
                jestkoli = PlayerCollision(_Collider);
            }
            else
            {
                Rectangle Focus = this.BoundingRectangle;
                Vector2 depth2 = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, Focus);
                _Collider.CollisionAct(Collision, depth2);
            }
            return jestkoli;
        }
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            Player p = (Player)_Collider;
            bool changeregistered = false;
            Rectangle Focus = this.BoundingRectangle;
            Vector2 depth2 = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, Focus);
            // A zero depth means no overlap, which is the only case where the TwoWordTotem latch
            // can be released.
            if (depth2 != Vector2.Zero)
            {
                if (p.IsAlive)
                {
                    if (!TwoWordTotem)
                    {
                        if (DarkTotem)
                        {
                            // The change starts only for a normal player not already changing, but
                            // overlap with a living player is reported as registered either way.
                            if (p.IsNormal && !p.PrepareToChange)
                            {
                                p.PrepareToChengePlayer();
                                p.SetTotem(this);
                            }
                            changeregistered = true;
                        }
                        else
                        {
                            if (!p.IsNormal && !p.PrepareToChange)
                            {
                                p.PrepareToChengePlayer();
                                p.SetTotem(this);
                            }
                            changeregistered = true;
                        }
                    }
                    else
                    {
                        // While latched, a TwoWordTotem reports nothing and starts nothing, even
                        // if the player stays inside it.
                        if (!IsChanged)
                        {
                            if (!p.PrepareToChange && !p.PrepareToTeleport)
                            {
                                p.SetTotem(this);
                                p.PrepareToChengePlayer();
                                IsChanged = true;
                                DelayChange=true;
                            }
                            changeregistered = true;
                        }
                    }
                }
            }
            else
            {
                // If the player leaves before the two seconds are up, the latch stays set until a
                // later check without overlap after the delay.
                if (IsChanged)
                {
                    if (!DelayChange)
                    {
                        IsChanged = false;
                    }
                }
            }
            // The player always receives CollisionAct, including a zero depth when not
            // overlapping.
            p.CollisionAct(Collision, depth2);
            return changeregistered;
        }
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {}
        public override void ChangeParametrs()
        {}
        public void CreateParticle(MemoryMenager _Memory)
        {
            // Both variants use identical particle settings and differ only in colour.
            if (DarkTotem)
                MyParticle = new ObiectPointParticle("Particles.rain", 15, "0.0", "0,5.2", "0.0", "0.0", "0,7.1", "100.200", "85.95", "-45.45", "0.0", Color.FromNonPremultiplied(194, 113, 249, 255), "Particles.fire", EBlendState.Additive, new Vector2(0, 0), this, _Memory);
            else
                MyParticle = new ObiectPointParticle("Particles.rain", 15, "0.0", "0,5.2", "0.0", "0.0", "0,7.1", "100.200", "85.95", "-45.45", "0.0", Color.FromNonPremultiplied(224, 213, 65, 255), "Particles.fire", EBlendState.Additive, new Vector2(0, 0), this, _Memory);
        }





        public Totem()
        {
            // Leaves the texture unset and creates no particle; Clone fills in the rest
            // afterwards.
            mytexture = null;
            Name = "Pusty obiekt";
        }
        public Totem(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position)
        {
            darktotem = false;
            IsAlive = true;
            IsHiden = false;
            MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            Name = _Name;
            Position = _Position;
            SceneLayer = 4;
            // The same collision type is passed to non-player colliders and to the player in
            // CollisionAct.
            Collision = ECollisionType.PlayerDie;
            ObiectColor = Color.White;
            MyEffect = SpriteEffects.None;
            // The collision box comes from the texture's collision rectangle rather than its full
            // frame.
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
            CreateParticle(_Memory);
        }
        public object Clone()
        {
            Totem p = new Totem();
            p.IsAlive = true;
            p.IsHiden = false;
            p.MyTexture = MyTexture;
            p.Name = Name;
            p.Position = Position;
            p.SceneLayer = SceneLayer;
            p.Collision = Collision;
            p.ObiectColor = ObiectColor;
            p.LocalBound = LocalBound;
            p.FrameHeight = FrameHeight;
            p.FrameWidth = FrameWidth;
            p.MyEffect = MyEffect;
            // The field is copied directly so the DarkTotem setter does not rebuild the particle.
            // The cloned particle is then pointed at the copy so it follows the new totem. The
            // latch state is not copied.
            p.darktotem = DarkTotem;
            p.TwoWordTotem = TwoWordTotem;
            p.MyParticle = (ObiectPointParticle)MyParticle.Clone();
            p.MyParticle.MyObiect = p;
            return p;
        }
        [Browsable(false)]
        public short ObID
        {
            get
            {
                return obid;
            }
            set
            {
                obid = value;
            }
        }
        [Browsable(false)]
        public byte Ver
        {
            get
            {
                return ver;
            }
            set
            {
                ver = value;
            }
        }


        public void SaveData(SerializerWriter w)
        {
            // The field order here must match RetriveData exactly; the TwoWordTotem flag was added
            // last, which is why it is version-gated.
            w.Write(ObID);
            w.Write(Ver);
            w.Write(MyTexture.Key);
            w.Write(Name);
            w.Write((Int32)Collision);
            w.Write(ObiectColor);
            w.Write(Position);
            w.Write(SceneLayer);
            w.Write((int)MyEffect);
            w.Write(DarkTotem);
            w.Write(TwoWordTotem);
        }
        public void RetriveData(SerializerReader r)
        {
            byte ver = r.ReadByte();
            string mt = r.ReadString();
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(mt);
            Name = r.ReadString();
            Collision = (ECollisionType)r.ReadInt();
            IsAlive = true;
            IsHiden = false;
            ObiectColor = r.ReadColor();
            Position = r.ReadVector2();
            SceneLayer = r.ReadInt();
            MyEffect = (SpriteEffects)r.ReadInt();
            // The field is set directly, and the particle is built once below, after the texture
            // is loaded, from the serializer's memory.
            darktotem = r.ReadBool();
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
            CreateParticle(GameSerializer.MemoryType);
            // Records below version 2 do not contain the flag, so TwoWordTotem is left as it was.
            if (ver >= 2)
            {
                TwoWordTotem = r.ReadBool();
            }
        }
    }
}
