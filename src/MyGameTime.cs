/*
 * Holds frame timing in a mutable GMTime so it can be set from an XNA GameTime or from given
 * values. It also carries flags that update code checks; PointParticle.Update, for example, does
 * nothing when EffectEnabled is false.
 */
using System;
using Microsoft.Xna.Framework;

namespace Cleaner
{
    public class GMTime
    {
        public TimeSpan ElapsedGameTime;
        public TimeSpan TotalGameTime;
        public bool IsRunningSlowly;
    }
    /// <summary>
    /// Specialna klasa przechowujaca time 
    /// </summary>
    public class MyGameTime
    {
        /// <summary>
        /// Created in the constructor and written in place by every SetTime overload, so the time
        /// properties always read the latest values set.
        /// </summary>
        public GMTime Time;

        public TimeSpan ElapsedGameTime
        {
            get { return Time.ElapsedGameTime; }
        }
        public TimeSpan TotalGameTime
        {
            get { return Time.TotalGameTime; }
        }
        public bool IsRunningSlowly
        {
            get {
                return Time.IsRunningSlowly;
            }

        }


        public bool LightEnabled = true;
        /// <summary>
        /// When false, PointParticle.Update returns at once: particles neither move nor register
        /// with the scene.
        /// </summary>
        public bool EffectEnabled = true;

        public bool UpdateDwaSwiaty;

        private double totalmiliseconds;

        /// <summary>
        /// Despite its name, returns only the last frame's length in seconds, taken from
        /// ElapsedGameTime.
        /// </summary>
        public double TotalSeconds
        {
            get {
                return Time.ElapsedGameTime.TotalSeconds;
            }
        }

        public MyGameTime()
        {
            Time = new GMTime();
        }

        public float DemonSlowSpeed=1.0f;
        /// <summary>
        /// Sets the frame's seconds, which TotalSeconds gives back, and IsRunningSlowly.
        /// </summary>
        public void SetTime(double _TotalSeconds, bool _IsRunningSlowly)
        {
            // TotalGameTime is left as it was. Only the other two overloads set it.
            Time.ElapsedGameTime = TimeSpan.FromSeconds(_TotalSeconds);
            Time.IsRunningSlowly = _IsRunningSlowly;
        }

        /// <summary>
        /// Copies all three values, so this object mirrors the given XNA frame time.
        /// </summary>
        public void SetTime(GameTime _Time)
        {
            Time.ElapsedGameTime = _Time.ElapsedGameTime;
            Time.TotalGameTime = _Time.TotalGameTime;
            Time.IsRunningSlowly = _Time.IsRunningSlowly;
        }

        public void SetTime(TimeSpan _TotalGameTime,TimeSpan _ElapsedGameTime,bool _ISRunnigSlowly)
        {
            Time.ElapsedGameTime = _ElapsedGameTime;
            Time.TotalGameTime = _TotalGameTime; 
            Time.IsRunningSlowly = _ISRunnigSlowly; 
        }
    }

}
