/*
 * Converts data between forms used by the game: a TimeSpan into clock text, image files into XNA
 * Texture2D objects and unsigned integers into short variable-length byte sequences. Textures come
 * either straight from XNA's loader, through GDI+ with the red and blue bytes swapped, or from a
 * raw binary layout of two sizes followed by pixel bytes. Animation wraps one GameTexture from a
 * memory manager and reads its frame size, count, timing and collision area from it. It also
 * writes itself to and restores itself from the game serializer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Security.AccessControl;
using System.Drawing.Imaging;
using Texture2D = Microsoft.Xna.Framework.Graphics.Texture2D;

namespace Cleaner
{
    /// <summary>
    /// Różne narzędzia konwertujące dane.
    /// </summary>
    public partial class Conventer
    {
        /// <summary>
        /// Wyświetla czas w postaci 00:00:00
        /// </summary>
        public static string GetTime(TimeSpan _Time)
        {
            string time = "";
            // TimeSpan.Hours is only 0–23, so whole days are dropped: a span of 26 hours prints as
            // "02:00:00".
            time = (_Time.Hours).ToString("00") + ":" + (_Time.Minutes).ToString("00") + ":" + (_Time.Seconds).ToString("00");
            return time;
        }

        public static System.Drawing.Bitmap GetBitmap(string _Texture)
        {
            // The texture is resolved by key through the shared StaticMemory manager, then passed
            // on to ToMiniBitmap.
            GameTexture textura = GameServices.StaticMemory.Load<GameTexture>(_Texture);
            return Cleaner.Conventer.ToMiniBitmap(textura);
        }

        public static Texture2D LoadTexture2D(string patch)
        {
            Texture2D texture = null;
            // FileMode.Open throws if the file is missing; the stream is closed once FromStream
            // has built the texture.
            using (var stream = new System.IO.FileStream(patch, System.IO.FileMode.Open))
            {
                texture = Texture2D.FromStream(GameServices.CurrentDevice.GraphicsDevice, stream);
            }
            return texture;
        }

        public static Texture2D LoadTexture(string patch)
        {
            Texture2D temp = null;
            using (var stream = new System.IO.FileStream(patch, System.IO.FileMode.Open))
            {
                var image = (System.Drawing.Bitmap)System.Drawing.Image.FromStream(stream);
                // With 32bpp PArgb every pixel is one uint and rows carry no padding, so the loop
                // below walks Width*Height pixels in a row.
                var bitmapData = image.LockBits(new System.Drawing.Rectangle(0, 0, image.Width, image.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
                unsafe
                {
                    uint* iptr = (uint*)bitmapData.Scan0;
                    for (int i = 0; i < (image.Width * image.Height); i++)
                    {
                        // Bits 0–7 and 16–23 trade places while green and alpha stay, e.g.
                        // 0xFF102030 becomes 0xFF302010, giving RGBA byte order in memory.
                        iptr[i] = ((iptr[i] & 0x000000ff) << 16) | (iptr[i] & 0x0000FF00) | ((iptr[i] & 0x00FF0000) >> 16) | (iptr[i] & 0xFF000000);
                    }
                }
                int[] imageData = new int[image.Width * image.Height];
                // Copying must happen before UnlockBits, since Scan0 is valid only while the bits
                // are locked.
                System.Runtime.InteropServices.Marshal.Copy(bitmapData.Scan0, imageData, 0, image.Width * image.Height);
                temp = new Texture2D(GameServices.CurrentDevice.GraphicsDevice, image.Width, image.Height);
                image.UnlockBits(bitmapData);
                // The pixels now sit in the managed array, so the bitmap can be unlocked and
                // disposed before or after this upload.
                temp.SetData<int>(imageData);
                image.Dispose();
                imageData = null;
                return temp;
            }
        }

        public static Texture2D LoadFGLTexture(string _Patch, GraphicsDevice _Device)
        {
            try
            {
                // The file is read as a little-endian Int32 width, an Int32 height, then
                // width*height*4 pixel bytes; a 2x3 image needs 24 bytes after the 8-byte header.
                using (var stream = new System.IO.FileStream(_Patch, System.IO.FileMode.Open))
                {
                    var imageReader = new System.IO.BinaryReader(stream);
                    var width = imageReader.ReadInt32();
                    var heigth = imageReader.ReadInt32();
                    var temp = new Texture2D(_Device, width, heigth);
                    var buffer = imageReader.ReadBytes(width * heigth * 4);
                    temp.SetData(buffer);
                    return temp;
                }
            }
            catch
            { return null; }
        }

        /// <summary>
        /// The top bits of the first byte give the length: 0 means one byte (up to 0x7F), 10 means
        /// two bytes (up to 0x3FFF), 11 means four bytes; e.g. 300 = 0x12C becomes 0x81, 0x2C.
        /// </summary>
        static byte[] CompressNum(uint num)
        {

            byte[] buffer = null;
            if (num <= 0x7f)
            {
                buffer = new byte[1];
                buffer[0] = (byte)num;
            }
            else if (num <= 0x3fff)
            {
                buffer = new byte[2];
                // Because num is at most 0x3FFF here, num >> 8 fits in six bits and the 0x80 tag
                // does not overlap it.
                buffer[0] = (byte)((num >> 8) | 0x80UL);
                buffer[1] = (byte)(num & 0xffUL);
            }
            else
            {
                buffer = new byte[4];
                buffer[0] = (byte)((num >> 24) | 0xc0UL);
                buffer[1] = (byte)((num >> 16) & 0xffUL);
                buffer[2] = (byte)((num >> 8) & 0xffUL);
                buffer[3] = (byte)(num & 0xffUL);
            }
            return buffer;
        }

        /// <summary>
        /// Copies the rest of stream into outstream from their current positions; the result is
        /// always 0.
        /// </summary>
        public static int ReadAllBytesFromStream(Stream stream, Stream outstream)
        {
            stream.CopyTo(outstream);
            return 0;
        }

        public static Texture2D DecompresTexture(string patch)
        {
            // FileShare.Read lets other readers keep the file open at the same time.
            using (FileStream fileStream = new FileStream(patch, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                var image = (System.Drawing.Bitmap)System.Drawing.Image.FromStream(fileStream);
                // Like LoadTexture, the red and blue bytes are swapped, so the texture gets the
                // channels in RGBA order instead of GDI+ BGRA memory order.
                var outTexture = ToTexture2D(image, GameServices.CurrentDevice.GraphicsDevice);
                // The GDI+ bitmap is no longer needed once its pixels are in the texture.
                image.Dispose();
                return outTexture;
            }
        }

    }
    /// <summary>
    /// Animacja tekstury.
    /// </summary>
    [Serializable()]
    public class Animation : ICloneable,IGameSerializable
    {
        #region Porperties

        private GameTexture mytexture;

        /// <summary>
        /// Every frame property below reads through this texture, so they throw if it is null, as
        /// it is after the parameterless constructor.
        /// </summary>
        public GameTexture MyTexture
        {
            get
            {
                return mytexture;
            }
            set
            {
                mytexture = value;
            }
        }

        private bool islooping;
        public bool IsLooping
        {
            get { return islooping; }
            set { islooping = value; }
        }

        public float FrameTime
        {
            get { return mytexture.FrameChangeTime; }
        }
        /// <summary>
        /// Obszar kolizji klatki
        /// </summary>
        public Rectangle LocalBound;
        /// <summary>
        /// Ilość klatek
        /// </summary>
        public int FramesCount
        {
            get
            { return mytexture.FramesX; }
        }
        public Vector2 FrameCenter
        {
            get
            {
                return mytexture.Center;
            }
        }

        public int FrameWidth
        {
            get { return mytexture.FrameWidth; }
        }


        #endregion
        #region ICloneable member
        /// <summary>
        /// The copy shares the same GameTexture instance; LocalBound is a struct and is copied by
        /// value, while ObID and Ver keep their defaults.
        /// </summary>
        public object Clone()
        {
            Animation ret = new Animation();
            ret.IsLooping = this.IsLooping;
            ret.LocalBound = this.LocalBound;
            ret.MyTexture = this.MyTexture;
            return ret;
        }
        #endregion

        /// <summary>
        /// These identify the object in the serialized stream and are written first by SaveData.
        /// </summary>
        public short obid = 3;
        byte ver = 1;

        public Animation(string _TextureKey, MemoryMenager _Memory, bool _IsLooping)
        {
            IsLooping = _IsLooping;
            MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            // The collision rectangle is taken from the loaded texture, so Load must return a
            // non-null texture.
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
        }

        public Animation()
        {
            MyTexture = null;
        }

        public int FrameHeight
        {
            get { return mytexture.FrameHeight; }
        }

        #region IGameSerializable Members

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
            // Order written: ObID as short, Ver as byte, texture key as string, loop flag as bool;
            // RetriveData depends on this order.
            w.Write(ObID);
            w.Write(Ver);
            w.Write(mytexture.Key);
            w.Write(islooping);
        }

        public void RetriveData(SerializerReader r)
        {
            // Reading starts at the version byte, which is discarded without updating ver; the
            // ObID short must already have been read before this call.
            r.ReadByte();
            string key = r.ReadString();
            // The texture is resolved through GameSerializer.MemoryType, not through a manager
            // passed in as in the constructor.
            mytexture = GameSerializer.MemoryType.Load<GameTexture>(key);
            islooping = r.ReadBool();
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
        }

        #endregion
    }
}
