using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    /// <summary>
    /// Wczytana tekstura wraz ze szczegolami z biblioteki (FileID) - klatki, kolizja, animacja
    /// </summary>
    public class GameTexture
    {
        public Texture2D Texture;
        /// <summary>
        /// klucz tekstury "Folder.Plik"
        /// </summary>
        public string Key;
        //**********************
        //Paramerty Animacji
        //**********************
        public int FramesX;
        public int Width;
        public int Height;
        public int FrameWidth;
        public int FrameHeight;
        //**********************
        //Kolizja:
        //**********************
        public int CollisionX;
        public int CollisionY;
        public int CollisionWidth;
        public int CollisionHeight;
        //**********************
        public float FrameChangeTime;  //odstepy czasu miedzy klatkami
        /// <summary>
        /// srodek klatki
        /// </summary>
        public Vector2 Center;

        public void Dispose()
        {
            Texture.Dispose();
        }
    }
}
