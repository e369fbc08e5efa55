/*
 * Base for console elements that leaves Update and Draw to derived classes. The base only stores a
 * lifetime value plus alive and shown flags, exposed through plain read-write properties with no
 * range checks or side effects.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Cleaner
{
    public abstract class AConsole : IConsole
    {
         protected float lifetime;
        protected bool isalive;
        protected bool isshowed;

        abstract public void Update(MyGameTime time, bool parametr);

        abstract public void Draw(MyGameTime time);

        public float LifeTime
        {
            get{return lifetime;}
            set{lifetime = value;}
        }

        public bool IsAlive
        {
          get{return isalive;}
          set{isalive = value;}
        }

        public bool IsShowed
        {
           get{return isshowed;}
           set{isshowed = value;}
        }

    }

}
