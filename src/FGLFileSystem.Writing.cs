using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
namespace Cleaner
{
    public static partial class FGLFileSystem
    {
        #region Zapis FGL
        // Zapis w A8B8G8R8: bajty R,G,B,A, tak jak w teksturze (LoadFGL zamienia R z B z powrotem)
        private static void SaveFGLA8B8G8R8(string _FilePatch, Bitmap _Bitmap, EFGLFormat _Format)
        {
            byte[] pData = GetBitmapData(_Bitmap);
            byte R = 0;
            for (int w = 0; w < pData.Length; w += 4)
            {
                R = pData[w];
                pData[w] = pData[w + 2];
                pData[w + 2] = R;
            }
            WriteFGL(_FilePatch, _Bitmap, _Format, pData);
        }

        // Zapis w A8R8G8B8: bajty B,G,R,A, tak jak trzyma je GDI+
        private static void SaveFGLA8R8G8B8(string _FilePatch, Bitmap _Bitmap, EFGLFormat _Format)
        {
            WriteFGL(_FilePatch, _Bitmap, _Format, GetBitmapData(_Bitmap));
        }

        /// <summary>
        /// Locked as 32bpp premultiplied ARGB, the pixel format LoadFGL creates, so the loader gets
        /// the same bytes back. Copies width*height*4 bytes, as the loader does.
        /// </summary>
        private static byte[] GetBitmapData(Bitmap _Bitmap)
        {
            BitmapData data = _Bitmap.LockBits(new Rectangle(0, 0, _Bitmap.Width, _Bitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppPArgb);
            byte[] pData = new byte[_Bitmap.Width * _Bitmap.Height * 4];
            Marshal.Copy(data.Scan0, pData, 0, pData.Length);
            _Bitmap.UnlockBits(data);
            return pData;
        }

        /// <summary>
        /// The header FGLTextureSystem writes: 'F','G','L', version 1, Int32 format, 4 bytes per
        /// pixel, Int32 width and height, color byte 1, then the data length twice and the data.
        /// </summary>
        private static void WriteFGL(string _FilePatch, Bitmap _Bitmap, EFGLFormat _Format, byte[] _Data)
        {
            using (BinaryWriter writer = new BinaryWriter(new FileStream(_FilePatch, FileMode.Create, FileAccess.Write, FileShare.None)))
            {
                writer.Write((byte)'F');
                writer.Write((byte)'G');
                writer.Write((byte)'L');
                writer.Write((byte)0x01);
                writer.Write((int)_Format);
                writer.Write((byte)0x04);
                writer.Write(_Bitmap.Width);
                writer.Write(_Bitmap.Height);
                writer.Write((byte)0x01);
                writer.Write(_Data.Length);
                writer.Write(_Data.Length);
                writer.Write(_Data);
            }
        }
        #endregion
    }
}
