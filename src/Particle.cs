using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    /// <summary>
    /// Simple point particle moved with explicit Euler steps. Each Update call first changes
    /// velocity, then position. Nothing stops it at EndTime; callers check IsActive.
    /// </summary>
    public class Particle
    {
        /// <summary>
        /// WSOPRZEDNE POLOZENIE TEGO PARTICLA
        /// </summary>
        public Vector2 Position { get; set; }

        /// <summary>
        /// PREDKOSC PRZEMIESZCZANIA SIE TEGO PARTICLA
        /// </summary>
        public  Vector2 Velocity { get; set; }

        /// <summary>
        /// PRZYSPIESZANIE RUCHU PARTICLA
        /// </summary>
        public Vector2 Acceleration { get; set; }

        /// <summary>
        /// PREDKOSC OBROTU
        /// </summary>
        public float RotationVelocity { get; set; }

        /// <summary>
        /// ZADANY OBROT
        /// </summary>
        public float Rotation { get; set; }
    
        /// <summary>
        /// SKALA PARTICLA
        /// </summary>
        public float Scale { get; set; }

        /// <summary>
        /// UPLYNIETY CZAS ODTWARZANIA PARTICLA
        /// </summary>
        public float ActualTime { get; set; }

        /// <summary>
        /// OPUZNIENIE MIEDZY ZIARNAMI
        /// </summary>
        public float RunDelay { get; set; }

        /// <summary>
        /// CALKOSC KONCOWA
        /// </summary>
        public float EndTime { get; set; }

        /// <summary>
        /// MOWI NAM CZY PARTICLE JEST AKTYWNE CZY NIE
        /// </summary>
        public bool IsActive
        {
            // Turns false as soon as the elapsed time reaches EndTime. An EndTime of zero or less
            // makes a new particle inactive straight away.
            get{ return ActualTime < EndTime; }
        }

        

        /// <summary>
        /// INICJUJE NOWE ZIARNNO
        /// </summary>
        /// <param name="_Position">POZYCJE OD KTORE PARTICLE MA BYC ODTWARZANE</param>
        /// <param name="_Velocity">PREDKOSC PARTICLA</param>
        /// <param name="_Acceleration">PRZYSPIESZENIE PARTICLA</param>
        /// <param name="_RotationVelocity">PREDKOSC KATOWA PARTICLA</param>
        /// <param name="_EndTime">CALKOWITY CZAS</param>
        public void Initialize(Vector2 _Position, Vector2 _Velocity, Vector2 _Acceleration, float _RotationVelocity, float _Scale, float _EndTime)
        {
            Position = _Position;
            Velocity = _Velocity;
            Acceleration = _Acceleration;
            RotationVelocity = _RotationVelocity;
            Scale = _Scale;
            EndTime = _EndTime;

            // The clock and rotation are reset so that a particle can be reused from a pool.
            // RunDelay is not reset here.
            ActualTime = 0f;
            Rotation = 0f;
        }

        /// <summary>
        /// Aktulizuje polozenie danego particala
        /// </summary>
        /// <param name="time">CZAS KTORY UPLYNAL OD OSTATNIEJ AKTUALIZACJI</param>
        /// <returns></returns>
        public void Update(float time)
        {
            //Wyliczanie predkosci w osi x y oraz predlosci liniowej
            Velocity += Acceleration * time;
            //Przesuniecie particla
            Position += Velocity * time;
            //Ustawienie kata rotacji
            Rotation += RotationVelocity * time;
            //Aktualny czas odtwarzania
            ActualTime += time;
        }


        /// <summary>
        /// Konstruktor pustego elementu
        /// </summary>
        public Particle()
        {
            Position = Vector2.Zero;
        }
    }
}
