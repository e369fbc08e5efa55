/*
 * Checks that FGL texture files written from a bitmap or a texture read back with the same size
 * and pixels, in both channel orders, and that a file with an unknown extension is refused. It
 * also checks that Conventer keeps pixels between bitmaps and textures. Every case uses the same 3
 * by 2 sample and compares it pixel by pixel through SamePixels. Each file goes to its own new
 * temporary folder.
 */
using System;
using System.Drawing;
using System.IO;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Cleaner.Tests
{
    public class TextureFileTests
    {
        // Opaque and clear pixels: the files and textures hold premultiplied colours.
        private static Bitmap Sample()
        {
            // Every pixel is either fully opaque or all zero, so premultiplying leaves its values
            // unchanged and exact ARGB values can be compared: (255, 200, 10, 20) stays 200, 10,
            // 20.
            Bitmap bitmap = new Bitmap(3, 2, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            bitmap.SetPixel(0, 0, System.Drawing.Color.FromArgb(255, 200, 10, 20));
            bitmap.SetPixel(1, 0, System.Drawing.Color.FromArgb(255, 1, 2, 3));
            bitmap.SetPixel(2, 0, System.Drawing.Color.FromArgb(255, 0, 255, 0));
            bitmap.SetPixel(0, 1, System.Drawing.Color.FromArgb(0, 0, 0, 0));
            bitmap.SetPixel(1, 1, System.Drawing.Color.FromArgb(255, 10, 20, 250));
            bitmap.SetPixel(2, 1, System.Drawing.Color.FromArgb(255, 90, 80, 70));
            return bitmap;
        }

        /// <summary>
        /// Compares sizes, then each pixel as a packed ARGB int, so swapped red and blue already
        /// fail at the first pixel (200, 10, 20).
        /// </summary>
        private static void SamePixels(Bitmap expected, Bitmap actual)
        {
            Assert.Equal(expected.Size, actual.Size);
            for (int y = 0; y < expected.Height; y++)
                for (int x = 0; x < expected.Width; x++)
                    Assert.Equal(expected.GetPixel(x, y).ToArgb(), actual.GetPixel(x, y).ToArgb());
        }

        private static string TempFile(string name)
        {
            // A dot in the folder's name too: the format comes from the last dot of the path.
            string folder = Path.Combine(Path.GetTempPath(), "fgl." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, name);
        }

        [Theory]
        [InlineData(EFGLFormat.A8B8G8R8)]
        [InlineData(EFGLFormat.A8R8G8B8)]
        public void AnFglFileWrittenFromABitmapReadsBackWithItsSizeAndPixels(EFGLFormat format)
        {
            string file = TempFile("sample.fgl");
            Bitmap bitmap = Sample();
            FGLFileSystem.SaveBitmap(file, bitmap, format);

            SamePixels(bitmap, FGLFileSystem.LoadBitmap(file));

            // The game's texture loader reads the same file into the same pixels.
            GraphicsDevice device = GameServices.CurrentDevice.GraphicsDevice;
            SamePixels(bitmap, FGLTextureSystem.TextureToBitmap(FGLTextureSystem.LoadTexture(file, device)));
        }

        [Theory]
        [InlineData(EFGLFormat.A8B8G8R8)]
        [InlineData(EFGLFormat.A8R8G8B8)]
        public void AnFglFileWrittenFromATextureReadsBackWithItsSizeAndPixels(EFGLFormat format)
        {
            GraphicsDevice device = GameStart.Game.GraphicsDevice;
            Texture2D texture = Conventer.ToTexture2D(Sample(), device);
            string file = TempFile("texture.fgl");
            FGLTextureSystem.SaveTexture(file, texture, format);

            Texture2D read = FGLTextureSystem.LoadTexture(file, device);
            // Next, a path that treats the written file as a folder is tried; it can't be created,
            // so saving must throw an IOException.
            SamePixels(Sample(), FGLTextureSystem.TextureToBitmap(read));

            // A file that can't be written is an error for the caller.
            Assert.ThrowsAny<IOException>(() => FGLTextureSystem.SaveTexture(Path.Combine(file, "texture.fgl"), texture, format));
        }

        [Fact]
        public void AFileOfAnUnknownKindIsRefused()
        {
            // Neither call needs a real .xyz file; both must throw.
            Assert.ThrowsAny<Exception>(() => FGLFileSystem.SaveBitmap(TempFile("sample.xyz"), Sample(), EFGLFormat.A8B8G8R8));
            Assert.ThrowsAny<Exception>(() => FGLTextureSystem.LoadTexture(TempFile("sample.xyz"), GameStart.Game.GraphicsDevice));
        }

        [Fact]
        public void ConventerKeepsSizeAndColoursBetweenBitmapsAndTextures()
        {
            Bitmap bitmap = Sample();
            Texture2D texture = Conventer.ToTexture2D(bitmap, GameStart.Game.GraphicsDevice);
            Assert.Equal(3, texture.Width);
            Assert.Equal(2, texture.Height);
            Microsoft.Xna.Framework.Color[] pixels = new Microsoft.Xna.Framework.Color[6];
            texture.GetData(pixels);
            // XNA's Color takes r, g, b, a, so ARGB(255, 200, 10, 20) reads back as (200, 10, 20,
            // 255).
            Assert.Equal(new Microsoft.Xna.Framework.Color(200, 10, 20, 255), pixels[0]);

            // Three 1 by 2 frames across the 3 by 2 texture; ToBitmap must give back the whole
            // sheet.
            GameTexture game = new GameTexture { Texture = texture, FramesX = 3, Width = 3, Height = 2, FrameWidth = 1, FrameHeight = 2 };
            SamePixels(bitmap, Conventer.ToBitmap(game));
            // The palette's small picture is the first frame.
            Bitmap mini = Conventer.ToMiniBitmap(game);
            // The small picture is one frame, 1 by 2, and its (0, 1) is the sheet's clear pixel.
            Assert.Equal(new Size(1, 2), mini.Size);
            Assert.Equal(bitmap.GetPixel(0, 1).ToArgb(), mini.GetPixel(0, 1).ToArgb());
        }
    }
}
