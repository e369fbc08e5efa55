using Microsoft.Xna.Framework.Graphics;
using Texture2D = Microsoft.Xna.Framework.Graphics.Texture2D;

namespace Cleaner
{
    public partial class Conventer
    {
        /// <summary>
        /// Cała tekstura jako bitmapa.
        /// </summary>
        public static System.Drawing.Bitmap ToBitmap(GameTexture _Texture)
        {
            return FGLTextureSystem.TextureToBitmap(_Texture.Texture);
        }

        /// <summary>
        /// Miniatura do list edytora: tylko pierwsza klatka (FrameWidth x FrameHeight od lewego
        /// górnego rogu), tak jak ikony w ObjectPalete i MonsterInspector.
        /// </summary>
        public static System.Drawing.Bitmap ToMiniBitmap(GameTexture _Texture)
        {
            return (System.Drawing.Bitmap)FGLTextureSystem.TextureToBitmap(_Texture.Texture, new Microsoft.Xna.Framework.Rectangle(0, 0, _Texture.FrameWidth, _Texture.FrameHeight));
        }

        /// <summary>
        /// Same conversion as LoadTexture, from an image already in memory; the image is read, not
        /// changed or disposed.
        /// </summary>
        public static Texture2D ToTexture2D(System.Drawing.Image _Image, GraphicsDevice _Device)
        {
            var image = (System.Drawing.Bitmap)_Image;
            var bitmapData = image.LockBits(new System.Drawing.Rectangle(0, 0, image.Width, image.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            byte[] imageData = new byte[image.Width * image.Height * 4];
            System.Runtime.InteropServices.Marshal.Copy(bitmapData.Scan0, imageData, 0, imageData.Length);
            image.UnlockBits(bitmapData);
            // Swaps bytes 0 and 2 of each pixel: GDI+ B,G,R,A memory order to the R,G,B,A order the
            // texture expects.
            byte pom = 0;
            for (int i = 0; i < imageData.Length; i += 4)
            {
                pom = imageData[i];
                imageData[i] = imageData[i + 2];
                imageData[i + 2] = pom;
            }
            var temp = new Texture2D(_Device, image.Width, image.Height);
            temp.SetData(imageData);
            return temp;
        }
    }
}
