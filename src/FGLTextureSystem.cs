/*
 * Loads textures from disk into XNA Texture2D objects, writes them back out in a custom FGL binary
 * format, and copies texture regions into GDI+ bitmaps. LoadTexture and SaveTexture choose a path
 * from the file extension through GetFileType. FGL files go through a header parser and a pixel
 * upload. PNG and JPG files are decoded by GDI+ and byte-swapped into the texture's R,G,B,A order.
 * Saving writes a 26-byte header followed by 4 bytes per pixel, sometimes with red and blue
 * exchanged, and loading undoes that exchange according to the format field. Both loaders catch
 * their own exceptions and return null.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

using System.Drawing;
using Microsoft.Xna.Framework.Content;
using System.Drawing.Imaging;
using System.IO;


namespace Cleaner
{
    public static class FGLTextureSystem
    {
        /// <summary>
        /// Returns null rather than throwing when a loader fails, for example on a missing file, a
        /// bad header or an unreadable image, because both loaders catch everything. Only an
        /// unrecognised extension throws here, so callers must still check the result for null.
        /// </summary>
        public static Texture2D LoadTexture(string _FilePatch, GraphicsDevice _Device)
        {
            EFileType Type = GetFileType(_FilePatch);

            Texture2D _Texture = null;

            switch (Type)
            {
                case EFileType.FGL:

                    _Texture = LoadFGL(_FilePatch, _Device);
                    break;

                case EFileType.PNG:

                    _Texture = LoadBitmapST(_FilePatch, _Device);

                    break;

                case EFileType.UNKONOWN:

                    throw new Exception("Niezany format pliku");
            }

            return _Texture;
        }

        /// <summary>
        /// Only the .fgl branch writes anything. The format argument decides the byte order on
        /// disk, and SaveFGL checks it against the texture's SurfaceFormat.
        /// </summary>
        public static void SaveTexture(string _FilePatch, Texture2D _Texture, EFGLFormat _Format)
        {
            EFileType Type = GetFileType(_FilePatch);

            switch (Type)
            {
                case EFileType.FGL:

                    SaveFGL(_FilePatch, _Texture, _Format);

                    break;

                case EFileType.PNG:
                    break;

                case EFileType.UNKONOWN:

                    throw new Exception("Niezany format pliku");
            }
        } 

        // Ładowanie PNG, JPG, etc..,
        unsafe private static Texture2D LoadBitmapST(string _FilePatch, GraphicsDevice _Device)
        {
            // Decodes any image GDI+ can read into a Color texture; the extension check sends both
            // .png and .jpg here. LockBits with Format32bppPArgb makes GDI+ convert the image to
            // premultiplied 32-bit pixels, so semi-transparent colours arrive already multiplied
            // by alpha.
            Texture2D _Texture = null;
            try
            {
                using (FileStream MyFile = new FileStream(_FilePatch, FileMode.Open))
                {
                    Bitmap Bitty = (Bitmap)Bitmap.FromStream(MyFile);


                    BitmapData bittymapData = Bitty.LockBits(new System.Drawing.Rectangle(0, 0, Bitty.Width, Bitty.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppPArgb);

                    // Each uint reads as 0xAARRGGBB, which on a little-endian machine sits in
                    // memory as B,G,R,A. The loop below walks Width*Height of them, which matches
                    // the locked buffer because a 32-bit row has no padding.
                    uint* pixels = (uint*)bittymapData.Scan0;

                    int[] pixelData = new int[Bitty.Width * Bitty.Height];

                    for (int c = 0; c < pixelData.Length; c++)
                    {
                        // Exchanges the lowest and third bytes, so 0xAARRGGBB becomes 0xAABBGGRR
                        // and memory holds R,G,B,A as SurfaceFormat.Color expects; for example
                        // 0xFF112233 becomes 0xFF332211. Alpha and green stay in place.
                        pixels[c] = ((pixels[c] & 0x000000FF) << 16) | 
                                (pixels[c] & 0x0000FF00) | 
                                ((pixels[c] & 0x00FF0000) >> 16) | 
                                (pixels[c] & 0xFF000000);


                    }
                    // The swap is done in the locked buffer, which is locked ReadWrite, before
                    // this copy, so pixelData receives the reordered pixels. Copying first would
                    // upload red and blue exchanged.
                    System.Runtime.InteropServices.Marshal.Copy(bittymapData.Scan0, pixelData, 0, Bitty.Width * Bitty.Height);

                    _Texture = new Texture2D(_Device, Bitty.Width, Bitty.Height, false, SurfaceFormat.Color);

                    Bitty.UnlockBits(bittymapData);

                    // pixelData is a managed copy, so uploading it after UnlockBits still sends
                    // the swapped pixels.
                    _Texture.SetData<int>(pixelData);

                    Bitty.Dispose();

                    pixelData = null;


                    // Returning inside the using block closes the FileStream only after the bitmap
                    // has been disposed; GDI+ needs the source stream open while the Bitmap is in
                    // use.
                    return _Texture;
                }
            }
            catch
            {
                // Every failure, from a missing file to an image that cannot be decoded, ends here
                // and hands null to LoadTexture.
                return null;
            }
        }
        // Ładowanie formatów FGL,
        private static Texture2D LoadFGL(string _FilePatch, GraphicsDevice _Device)
        {
            // Parses the FGL header field by field with a BinaryReader, reads the pixel block,
            // creates a matching texture and uploads it. When the format field is A8R8G8B8 it
            // reorders the bytes first.
            Texture2D MyTexture = null;

            try
            {
                using (FileStream Strim = new FileStream(_FilePatch, FileMode.Open))
                {
                    BinaryReader FGLReader = new BinaryReader(Strim);

                    //Czytanie naglowka

                    // 3 Bajty F G L

                    byte F = FGLReader.ReadByte();
                    byte G = FGLReader.ReadByte();
                    byte L = FGLReader.ReadByte();

                    // Sprawdzamy czy plik jest FGL
                    if (F != 0x46 || G != 0x47 || L != 0x4C)
                        throw new Exception("To nie jest FGL format");

                    // 4 bajt - werja podformatu
                    byte _FGLSubVer = FGLReader.ReadByte();

                    // 5-8 Bajty - format tekstury
                    EFGLFormat _FGLFormat = (EFGLFormat)FGLReader.ReadInt32();

                    // 9 Bajt - 1-Teksture, 2-... ,
                    byte _FGLType = FGLReader.ReadByte();

                    // 10-17 - rozmiary tekstury
                    int _FGLWidth = FGLReader.ReadInt32();
                    int _FGLHeight = FGLReader.ReadInt32();

                    // 18 Bajt - Meta Data
                    byte _FGLMetaData = FGLReader.ReadByte();

                    // 19-22
                    int MetaData1 = FGLReader.ReadInt32();

                    // 23-26
                    int MetaData2 = FGLReader.ReadInt32();

                    // Bufor danych - wczytajemy dane z file
                    byte[] _TextureData = FGLReader.ReadBytes(_FGLWidth * _FGLHeight * _FGLType);

                    // The pixel block read just above is Width*Height*type bytes, with the type
                    // byte used as bytes per pixel; the savers write 4 there, so a 64x32 file
                    // carries 8192 bytes. The two metadata ints are read only to move past them.
                    CreateFGLFormat(_FGLWidth, _FGLHeight, _FGLFormat, out MyTexture, _Device);

                    // CreateFGLFormat leaves the texture null for any format other than the two
                    // 32-bit ones. The throw is caught below, and LoadFGL returns null.
                    if (MyTexture == null)
                        throw new Exception("Format Pliku nie zostal zidentyfikowany");

                    switch (_FGLFormat)
                    {
                        // Data saved in this format is already R,G,B,A, the Color layout, so it is
                        // uploaded unchanged.
                        case EFGLFormat.A8B8G8R8:

                            MyTexture.SetData<byte>(_TextureData);

                            break;

                        case EFGLFormat.A8R8G8B8:

                            // Here the bytes on disk are B,G,R,A (see SaveFGLA8R8G8B8), so they
                            // are swapped back in place before the upload.
                            GetFGLA8R8G8B8_Data(_FGLWidth, _FGLHeight, ref _TextureData, MyTexture);

                            break;
                    }

                    return MyTexture;
                }
            }
            catch
            {
                // Catches end-of-stream reads, a wrong signature and unknown formats alike, so the
                // caller sees only null.
                return null;
            }
        }
        // Musimy ziczic dane jesli tekstura jest zapisana jako A8R8G8B8
        private static void GetFGLA8R8G8B8_Data(int _Width, int _Height, ref byte[] _Data, Texture2D _Texture)
        {
            // Exchanges byte 0 and byte 2 of each 4-byte pixel, turning B,G,R,A into R,G,B,A, then
            // uploads the result. The caller's array is changed in place, so afterwards it holds
            // the reordered data.
            try
            {
                byte Pom = 0;
                for (int a = 0; a < _Data.Length; a += 4)
                {
                    Pom = _Data[a];
                    _Data[a] = _Data[a + 2];
                    _Data[a + 2] = Pom;
                }

                _Texture.SetData<byte>(_Data);
            }
            catch
            { }
        }
        // Uniwersalna funkcja do tworzenia tekstur
        private static void CreateFGLFormat(int _Width, int _Height, EFGLFormat _Format, out Texture2D _Texture, GraphicsDevice _Device)
        {
            // Tworzenie R8G8B8A8
            if (_Format == EFGLFormat.A8B8G8R8 || _Format == EFGLFormat.A8R8G8B8)
            {
                // Both accepted formats map to SurfaceFormat.Color without mipmaps. The FGL format
                // field decides only the byte order in the file, not the GPU surface.
                _Texture = new Texture2D(_Device, _Width, _Height, false, SurfaceFormat.Color);
                return;
            }
            _Texture = null;
        }
        // Znajdowanie typu pliku
        private static EFileType GetFileType(string _FilePatch)
        {
            // Takes the text after the last '.', lowercased, so "Tex.FGL" is FGL and "photo.JPG"
            // maps to EFileType.PNG. A path with no dot makes Split return one element and gives
            // UNKONOWN, as does any other extension, "jpeg" included.
            string[] PatchArray = _FilePatch.Split('.');

            if (PatchArray.Length >= 2)
            {
                string Extension = PatchArray[PatchArray.Length - 1].ToLower();

                switch (Extension)
                {
                    case "fgl":

                        return EFileType.FGL;

                    case "png":

                        return EFileType.PNG;

                    case "jpg":

                        return EFileType.PNG;
                }

                return EFileType.UNKONOWN;

            }
            return EFileType.UNKONOWN;
        }
        // Zapisywanie FGL
        private static void SaveFGL(string _FilePatch, Texture2D _Texture, EFGLFormat _Format)
        {
            // Writes only when the texture uses SurfaceFormat.Color, since both writers read 4
            // bytes per pixel. For another surface format, or an EFGLFormat value not listed, it
            // returns without creating a file.
            switch (_Format)
            {
                case EFGLFormat.A8B8G8R8:
                    if (_Texture.Format != SurfaceFormat.Color)
                        return;
                    SaveFGLA8B8G8R8(_FilePatch, _Texture, _Format);
                    break;
                case EFGLFormat.A8R8G8B8:
                    if (_Texture.Format != SurfaceFormat.Color)
                        return;
                    SaveFGLA8R8G8B8(_FilePatch, _Texture, _Format);
                    break;
            }

        }
        // Zapis w A8B8G8R8
        private static void SaveFGLA8B8G8R8(string _FilePatch, Texture2D _Texture, EFGLFormat _Format)
        {
            // Writes the texture bytes exactly as GetData returns them, R,G,B,A per pixel, so
            // LoadFGL can upload them unchanged.
            try
            {
                Stream MyStream = null;

                MyStream = new FileStream(_FilePatch, FileMode.Create, FileAccess.Write, FileShare.None);

                BinaryWriter MyWriter = new BinaryWriter(MyStream);

                // width holds Width*Height, the pixel count; a 64x32 texture gives 2048 pixels and
                // an 8192-byte buffer.
                int width = _Texture.Width * _Texture.Height;

                byte[] ColorBuffor = new byte[width * 4];
                _Texture.GetData<byte>(ColorBuffor);

                // Zapis naglowka

                MyWriter.Write((byte)0x46);
                MyWriter.Write((byte)0x47);
                MyWriter.Write((byte)0x4C);

                // 4 bajt wersja para i podtyp

                MyWriter.Write((byte)0x01); 

                // 5-8 Bajty - format tekstury

                MyWriter.Write(0x01);

                //  9 Bajt Typ - Tekstura, Tablica etc

                MyWriter.Write((byte)0x04);

                // 10-17

                MyWriter.Write(_Texture.Width);
                // The single byte written just before these, 4, is what LoadFGL multiplies
                // Width*Height by to size the pixel block, so it has to match the 4 bytes per
                // pixel in ColorBuffor.
                MyWriter.Write(_Texture.Height);

                //18
                MyWriter.Write((byte)0x01);

                // Both metadata ints hold the buffer length, 8192 for a 64x32 texture. LoadFGL
                // reads and discards them, so their job is to keep the header at 26 bytes.
                MyWriter.Write(ColorBuffor.Length);

                MyWriter.Write(ColorBuffor.Length);


                // The byte[] overload of BinaryWriter.Write writes raw bytes with no length
                // prefix, so the pixels follow the header directly.
                MyWriter.Write(ColorBuffor);
              
                // If anything above throws, the error goes on to the caller and the writer and
                // stream are not closed, so the file may be left open and partly written.
                MyWriter.Close();
                MyStream.Close();



            }
            catch { throw; }
        }
        // Zapis w A8R8G8B8
        private static void SaveFGLA8R8G8B8(string _FilePatch, Texture2D _Texture, EFGLFormat _Format)
        {
            // Uses the same layout as SaveFGLA8B8G8R8, except for a different format code and
            // pixels stored as B,G,R,A.
            try
            {
                Stream MyStream = null;

                MyStream = new FileStream(_FilePatch, FileMode.Create, FileAccess.Write, FileShare.None);

                BinaryWriter MyWriter = new BinaryWriter(MyStream);

                int width = _Texture.Width * _Texture.Height;

                byte[] ColorBuffor = new byte[width * 4];
                _Texture.GetData<byte>(ColorBuffor);

                // Musimy zmienic kolejnosc BGRA - RGBA
                byte Pom = 0;
                // Exchanges bytes 0 and 2 of every pixel, so R,G,B,A = 10,20,30,255 is stored as
                // 30,20,10,255. LoadFGL reverses this through GetFGLA8R8G8B8_Data.
                for (int a = 0; a < ColorBuffor.Length; a += 4)
                {
                    Pom = ColorBuffor[a];
                    ColorBuffor[a] = ColorBuffor[a+2];
                    ColorBuffor[a+2] = Pom;
                }

                // Zapis naglowka

                MyWriter.Write((byte)0x46);
                MyWriter.Write((byte)0x47);
                MyWriter.Write((byte)0x4C);

                // 4 bajt wersja para i podtyp

                MyWriter.Write((byte)0x01);

                // 5-8 Bajty - format tekstury

                MyWriter.Write(0x02);

                //  9 Bajt Typ - Tekstura, Tablica etc

                MyWriter.Write((byte)0x04);

                // 10-17

                MyWriter.Write(_Texture.Width);
                MyWriter.Write(_Texture.Height);

                //18
                MyWriter.Write((byte)0x01);

                MyWriter.Write(ColorBuffor.Length);

                MyWriter.Write(ColorBuffor.Length);


                MyWriter.Write(ColorBuffor);

                MyWriter.Close();
                MyStream.Close();



            }
            catch { throw; }
        }
        // Tekstura do bitmapy
        public static Bitmap TextureToBitmap(Texture2D _Texture)
        {
            // The overload builds and returns a Bitmap, so this cast holds; the rectangle covers
            // the whole texture.
            return (Bitmap)TextureToBitmap(_Texture, new Microsoft.Xna.Framework.Rectangle(0, 0, _Texture.Width, _Texture.Height));
        }
        // Wycinek tekstury do bitmapy
        public static Image TextureToBitmap(Texture2D _Texture, Microsoft.Xna.Framework.Rectangle _Rect)
        {
            // Reads the whole texture at 4 bytes per pixel even for a small rectangle. The texture
            // must therefore be SurfaceFormat.Color, and the rectangle must lie inside it or the
            // indexing below runs past the buffer.
            byte[] ColorBuffor = new byte[_Texture.Width * _Texture.Height * 4];
            _Texture.GetData<byte>(ColorBuffor);

            // Copies the rectangle pixel by pixel and turns the texture's R,G,B,A bytes into the
            // B,G,R,A memory order of GDI+.
            byte[] BitmapBuffor = new byte[_Rect.Width * _Rect.Height * 4];
            for (int a = 0; a < BitmapBuffor.Length; a += 4)
            {
                // Turns output pixel a/4 into a row and column of the rectangle, then into a byte
                // offset in the full texture. For example, with texture width 10, a rectangle at
                // (2,3) that is 4 wide, and a = 20: pixel 5 is row 1, column 1, so c = ((3+1)*10 +
                // 2 + 1)*4 = 172.
                int c = ((_Rect.Y + a / 4 / _Rect.Width) * _Texture.Width + _Rect.X + a / 4 % _Rect.Width) * 4;
                BitmapBuffor[a] = ColorBuffor[c + 2];
                BitmapBuffor[a + 1] = ColorBuffor[c + 1];
                BitmapBuffor[a + 2] = ColorBuffor[c];
                BitmapBuffor[a + 3] = ColorBuffor[c + 3];
            }

            // The bytes go in as plain ARGB, so colours that LoadBitmapST premultiplied stay
            // premultiplied in the bitmap (and in a PNG saved from it).
            Bitmap Bitm = new Bitmap(_Rect.Width, _Rect.Height, PixelFormat.Format32bppArgb);
            BitmapData BitmData = Bitm.LockBits(new System.Drawing.Rectangle(0, 0, _Rect.Width, _Rect.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            System.Runtime.InteropServices.Marshal.Copy(BitmapBuffor, 0, BitmData.Scan0, BitmapBuffor.Length);
            Bitm.UnlockBits(BitmData);
            return Bitm;
        }
    }
}
