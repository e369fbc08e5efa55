/*
 * Reads and writes bitmaps in two formats, chosen by file extension. PNG goes through
 * System.Drawing. FGL is a binary format with a fixed header followed by raw 32-bit pixels.
 * LoadBitmap and SaveBitmap call GetFileType and hand off to a reader or writer for that format.
 * The FGL reader checks a three-byte signature and reads the header fields in a fixed order. It
 * then creates a premultiplied ARGB bitmap and copies the pixels into it, swapping red and blue
 * first for the byte order that needs it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using Microsoft.Xna.Framework.Graphics;
namespace Cleaner
{
    public static partial class FGLFileSystem
    {
        /// <summary>
        /// Metoda ta odczytuje plik FGL i zwraca go w postaci bitmapy
        /// </summary>
        /// <param name="_FilePatch"></param>
        /// <returns></returns>
        public static Bitmap LoadBitmap(string _FilePatch)
        {
            // An FGL load returns null on any failure inside the reader. A PNG load lets
            // exceptions propagate. An unrecognized extension throws.
            EFileType type = GetFileType(_FilePatch);
            Bitmap bitmap = null;
            switch (type)
            {
                // FGL
                case EFileType.FGL:
                        bitmap = LoadFGL(_FilePatch);
                    break;
                // Jakis format srodowiskowy
                case EFileType.PNG :
                      bitmap = LoadBitmapST(_FilePatch);
                    break;
                case EFileType.UNKONOWN:
                    throw new Exception("Niezany format pliku");
            }
            return bitmap;
        }

        /// <summary>
        /// The writer is chosen by extension, and the FGL pixel layout by _Format. The _Format
        /// argument is ignored for PNG.
        /// </summary>
        public static void SaveBitmap(string _FilePatch, Bitmap _Bitmap, EFGLFormat _Format)
        {
            EFileType type = GetFileType(_FilePatch);
            switch (type)
            {
                case EFileType.FGL:
                    SaveFGL(_FilePatch, _Bitmap, _Format);
                    break;
                case EFileType.PNG:
                    SaveImage(_FilePatch, _Bitmap, type);
                    break;
                case EFileType.UNKONOWN:
                    throw new Exception("Niezany format pliku");
            }
        }

       
        #region Wczytywanie FGL
        private static Bitmap LoadBitmapST(string _FilePatch)
        {
            // GDI+ requires the stream behind Image.FromStream to stay open for the image's
            // lifetime. Copying into a new Bitmap lets the image be disposed and the file closed
            // before returning.
            using (FileStream file = new FileStream(_FilePatch, FileMode.Open))
            {
               Image image =  Image.FromStream(file);
                Bitmap bitmap = new Bitmap(image);
                image.Dispose();
                return bitmap;
            }
        }
        
        private static Bitmap LoadFGL(string _FilePatch)
        {
            Bitmap bitmap = null;
            try
            {
                using (FileStream file = new FileStream(_FilePatch, FileMode.Open))
                {
                    // Header layout: the bytes 'F','G','L', a version byte, an int32 format, a
                    // bytes-per-pixel byte, int32 width, int32 height, a color byte, int32
                    // dataSize and int32 fileSize. That is 26 bytes in total, with ints in
                    // BinaryReader's little-endian order.
                    BinaryReader reader = new BinaryReader(file);
                    // Wczytaj identyfikator
                    byte bF = reader.ReadByte();
                    byte bG = reader.ReadByte();
                    byte bL = reader.ReadByte();
                    if(bF!=(byte)'F'||bG!=(byte)'G'||bL!=(byte)'L')
                        throw new Exception("To nie jest FGL format");

                    // The version, color, dataSize and fileSize values are read only to move past
                    // them. The method does not use them afterwards.
                    byte bVersion = reader.ReadByte(); // odczytujemy wersje
                    EFGLFormat format = (EFGLFormat)reader.ReadInt32(); // jakie dane
                    byte bit = reader.ReadByte(); // wielkosc w bitachs
                    int width = reader.ReadInt32();
                    int height = reader.ReadInt32();
                    byte color = reader.ReadByte();
                    int dataSize = reader.ReadInt32();
                    int fileSize = reader.ReadInt32();
                    // The header byte bit acts as bytes per pixel, so a 2x3 image with bit 4 reads
                    // 24 bytes. The copy helpers always copy width*height*4 bytes.
                    byte[] pData=reader.ReadBytes(width*height*bit);
                    
                    
                    // Tworze Odpowiedni Format
                    CreateFGLFormat(width, height, format, out bitmap);
                    // CreateFGLFormat returns null for any format other than the two handled ones.
                    // The exception raised here ends in the catch below, so the caller gets null.
                    if (bitmap == null) throw new Exception("Format Pliku nie zostal zidentyfikowany");
                    switch (format)
                    {
                        case EFGLFormat.A8B8G8R8:
                            GetFGLA8B8G8R8_Data(width, height, ref pData, bitmap);
                            break;
                        case EFGLFormat.A8R8G8B8:
                            GetFGLA8R8G8B8_Data(width, height, ref pData, bitmap);
                            break;
                    }
                    return bitmap;

                }
            }
            catch
            {
                // Every exception in this method ends here, including those rethrown by the pixel
                // copy helpers, so a failed FGL load returns null.
                return null;
            }
        }

        private static void GetFGLA8R8G8B8_Data(int _Width, int _Height, ref byte[] _Data, Bitmap _Bitmap)
        {
            try
            {
                BitmapData data = _Bitmap.LockBits(new Rectangle(0, 0, _Width, _Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppPArgb);
                // The bytes are copied unchanged into the locked bitmap buffer. The file's byte
                // order must therefore already match the in-memory layout of Format32bppPArgb.
                Marshal.Copy(_Data, 0, data.Scan0, _Width * _Height * 4);
                _Bitmap.UnlockBits(data);
                
            }
            catch
            {
                throw new Exception("Blad podczas wczytywania danych: A8R8G8B8");
            }
        }

        private static void GetFGLA8B8G8R8_Data(int _Width, int _Height, ref byte[] _Data, Bitmap _Bitmap)
        {
            try
            {
                BitmapData data = _Bitmap.LockBits(new Rectangle(0, 0, _Width, _Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppPArgb);
                byte R = 0;
                
                // GDI+ stores 32-bit ARGB pixels in memory as blue, green, red, alpha. Swapping
                // bytes 0 and 2 of each group turns R,G,B,A into that order, so [10,20,30,255]
                // becomes [30,20,10,255]. The swap changes the caller's array in place.
                for (int w = 0; w < _Data.Length; w += 4)
                {
                    R =_Data[w]; // odczytuje R
                    _Data[w] = _Data[w + 2]; // zamieniam R z B
                    _Data[w + 2] = R;


                }

                Marshal.Copy(_Data, 0, data.Scan0, _Width * _Height * 4);
                _Bitmap.UnlockBits(data);

            }
            catch
            {
                throw new Exception("Blad podczas wczytywania danych: A8B8G8R8");
            }
        }

        private static void CreateFGLFormat(int _Width, int _Height, EFGLFormat _Format, out Bitmap _Bitmap)
        {
            switch (_Format)
            {
                case EFGLFormat.A8B8G8R8:
                    // Both handled formats produce the same premultiplied ARGB bitmap. They differ
                    // only in how their bytes are copied in.
                    _Bitmap = new Bitmap(_Width, _Height, PixelFormat.Format32bppPArgb);
                    break;
                case EFGLFormat.A8R8G8B8:
                    _Bitmap = new Bitmap(_Width, _Height, PixelFormat.Format32bppPArgb);
                    break;
                default :
                    _Bitmap = null;
                    break;
            }
        }
        #endregion

        #region Wspolne metody
        /// <summary>
        /// Okresla dany format pliku FGL
        /// </summary>
        /// <param name="_FilePatch"></param>
        /// <returns></returns>
        private static EFileType GetFileType(string _FilePatch)
        {
            // The extension is the text after the last dot, compared case-insensitively. "a.PNG"
            // gives PNG, and so do "dir.v2/a.png" and "a.b.png"; a name with no dot is UNKONOWN.
            string[] tmpC = _FilePatch.Split('.');
            if (tmpC.Length >= 2)
            {
                switch (tmpC[tmpC.Length - 1].ToLower())
                {
                    case "fgl" :
                        {
                            return EFileType.FGL;
                        }
                    case "png":
                        {
                            return EFileType.PNG;
                        }
                        default :
                        {
                            return EFileType.UNKONOWN;
                        }
                }
            }
            else
            {
                return EFileType.UNKONOWN;
            }
        }
        #endregion
        #region Zapis
        private static void SaveImage(string _FilePatch, Bitmap _Bitmap, EFileType _FileType)
        {
            switch (_FileType)
            {
                case EFileType.PNG:
                        // Only PNG is written here. Any other file type passed in saves nothing.
                        _Bitmap.Save(_FilePatch, ImageFormat.Png);
                    break;
            }
        }
        private static void SaveFGL(string _FilePatch, Bitmap _Bitmap, EFGLFormat _Format)
        {
            // Each handled format has its own writer. Any other _Format value writes nothing and
            // raises no error.
            switch (_Format)
            {
                case EFGLFormat.A8B8G8R8:
                     SaveFGLA8B8G8R8(_FilePatch, _Bitmap, _Format);
                    break;
                case EFGLFormat.A8R8G8B8:
                     SaveFGLA8R8G8B8(_FilePatch, _Bitmap, _Format);
                    break;
            }
        }
        #endregion
    }
}
