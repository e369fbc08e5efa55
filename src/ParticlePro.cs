using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    /// <summary>
    /// One particle moving under constant acceleration, with a fixed life of EndTime time units.
    /// </summary>
    public class ParticlePro
    {
        public int Width;
        public int Height;

        /// <summary>
        /// Pozycja particla
        /// </summary>
        public Vector2 Position { get; set; }

        /// <summary>
        /// Szybkosc particla
        /// </summary>
        public Vector2 Velocity { get; set; }

        /// <summary>
        /// Acceleracja - efektywne przyspieszenie
        /// </summary>
        public Vector2 Acceleration { get; set; }

        /// <summary>
        /// Predkosc obracania particla
        /// </summary>
        public float RotationVelocity { get; set; }

        /// <summary>
        /// Rotacja particla
        /// </summary>
        public float Rotation { get; set; }

        /// <summary>
        /// Skala particla
        /// </summary>
        public float Scale { get; set; }

        /// <summary>
        /// Aktualny czas particla
        /// </summary>
        public float ActualTime { get; set; }

        /// <summary>
        /// Czas opoznienia particli
        /// </summary>
        public float RunDelay { get; set; }

        /// <summary>
        /// Koncowy czas particla - gdy osiagnie particla jest nieaktywny
        /// </summary>
        public float EndTime { get; set; }

        /// <summary>
        /// Informacje czy naszy particla jest aktywny
        /// </summary>
        public bool IsActive { get { return ActualTime < EndTime; } }

        /// <summary>
        /// Polowa obrazu particla - wielkosc/2
        /// </summary>
        public Vector2 Half { get; set; }

        /// <summary>
        /// Oblicza wielkosc particla
        /// </summary>
		public Rectangle RecArea { get { return new Rectangle((int)(Position.X - Half.X),
            (int)(Position.Y - Half.Y), Width,Height); } }

        /// <summary>
        /// Ta metoda ustawia wlasciwosci particla
        /// </summary>
        /// <param name="_Position">Pozycja</param>
        /// <param name="_Velocity">Szybkosc</param>
        /// <param name="_Acceleration">Acceleracja</param>
        /// <param name="_RotationVelocity">Prddkosc obracania</param>
        /// <param name="_Scale">Skala</param>
        /// <param name="_EndTime">Czas konca</param>
        public void Initialize(Vector2 _Position, Vector2 _Velocity,
            Vector2 _Acceleration, float _RotationVelocity, float _Scale,
            float _EndTime, GameTexture _MyTexture)
        {
            Position = _Position;
            Velocity = _Velocity;
            Acceleration = _Acceleration;
            RotationVelocity = _RotationVelocity;
            Scale = _Scale;
            EndTime = _EndTime;

            // Age and rotation reset, so the object can be reused for a new particle.
            ActualTime = 0f;
            Rotation = 0f;

            // The size is scaled from the texture and truncated to whole pixels. Example: a
            // 32-pixel texture at scale 1.5 gives 48, so Half is 24. Integer halving turns an odd
            // 47 into 23.
            Width = (int)(_MyTexture.Width * Scale);
            Height = (int)(_MyTexture.Height * Scale);
            Half = new Vector2(Width / 2, Height / 2);
        }

        /// <summary>
        /// Metoda updatuje wlasciwosci particla
        /// </summary>
        /// <param name="time">Czas</param>
        public void Update(float time)
        {
            // Velocity is updated before position. Example: acceleration (0,10), time 0.5 and
            // velocity (0,0) give velocity (0,5) and a position change of (0,2.5).
            Velocity += Acceleration * time;
            Position += Velocity * time;
            Rotation += RotationVelocity * time;
            ActualTime += time;
        }

        /// <summary>
        /// Domyslny konstruktor
        /// </summary>
        public ParticlePro()
        {
            Position = Vector2.Zero;
        }
    }
}
