// Stand-in for XNA Framework 4.0 (Microsoft.Xna.Framework.Graphics). Textures keep their pixels for real;
// the device, states, effects and SpriteBatch accept the calls, keep what callers read back and draw nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Xna.Framework.Graphics
{
    public enum SurfaceFormat
    {
        Color = 0
    }

    public enum SpriteSortMode
    {
        Deferred = 0
    }

    public enum SpriteEffects
    {
        None = 0,
        FlipHorizontally = 1,
        FlipVertically = 2
    }

    public enum PresentInterval
    {
        One = 1,
        Immediate = 3
    }

    /// <summary>
    /// These named states carry no blend settings and differ only by reference, whereas XNA's
    /// predefined BlendState objects hold the blend functions and factors they stand for.
    /// </summary>
    public class BlendState
    {
        public static readonly BlendState Additive = new BlendState();
        public static readonly BlendState AlphaBlend = new BlendState();
        public static readonly BlendState NonPremultiplied = new BlendState();
        public static readonly BlendState Opaque = new BlendState();
    }

    public class SamplerState
    {
        public static readonly SamplerState LinearClamp = new SamplerState();
    }

    public class DepthStencilState
    {
    }

    public class RasterizerState
    {
    }

    public sealed class SamplerStateCollection
    {
        private readonly SamplerState[] states = new SamplerState[16];

        public SamplerState this[int index]
        {
            get { return states[index]; }
            set { states[index] = value; }
        }
    }

    public sealed class TextureCollection
    {
        private readonly Texture[] textures = new Texture[16];

        public Texture this[int index]
        {
            get { return textures[index]; }
            set { textures[index] = value; }
        }
    }

    public struct Viewport
    {
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public float MinDepth { get; set; }
        public float MaxDepth { get; set; }
    }

    public class PresentationParameters
    {
        public int BackBufferWidth { get; set; }
        public int BackBufferHeight { get; set; }
        public IntPtr DeviceWindowHandle { get; set; }
        public PresentInterval PresentationInterval { get; set; }
        public bool IsFullScreen { get; set; }

        public PresentationParameters Clone()
        {
            return (PresentationParameters)MemberwiseClone();
        }
    }

    public class DisplayMode
    {
        internal DisplayMode(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; private set; }
        public int Height { get; private set; }
    }

    /// <summary>Holds one mode: the primary screen's current one.</summary>
    public class DisplayModeCollection : IEnumerable<DisplayMode>
    {
        private readonly List<DisplayMode> modes = new List<DisplayMode>();

        internal DisplayModeCollection(DisplayMode mode)
        {
            modes.Add(mode);
        }

        public IEnumerator<DisplayMode> GetEnumerator() { return modes.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The primary screen of the desktop.</summary>
    public sealed class GraphicsAdapter
    {
        private static readonly GraphicsAdapter defaultAdapter = new GraphicsAdapter();

        private GraphicsAdapter()
        {
        }

        public static GraphicsAdapter DefaultAdapter { get { return defaultAdapter; } }

        public DisplayMode CurrentDisplayMode
        {
            get
            {
                System.Drawing.Rectangle b = Screen.PrimaryScreen.Bounds;
                return new DisplayMode(b.Width, b.Height);
            }
        }

        public DisplayModeCollection SupportedDisplayModes
        {
            // XNA lists every mode the adapter supports; here the collection holds only the
            // primary screen's current size.
            get { return new DisplayModeCollection(CurrentDisplayMode); }
        }
    }

    /// <summary>Keeps its presentation parameters, viewport, render target and states; draws nothing.</summary>
    public class GraphicsDevice
    {
        private PresentationParameters parameters;
        private readonly SamplerStateCollection samplerStates = new SamplerStateCollection();
        private readonly TextureCollection textures = new TextureCollection();
        private RenderTarget2D renderTarget;

        internal GraphicsDevice(PresentationParameters parameters)
        {
            Reset(parameters);
        }

        public PresentationParameters PresentationParameters { get { return parameters; } }
        public SamplerStateCollection SamplerStates { get { return samplerStates; } }
        public TextureCollection Textures { get { return textures; } }
        public Viewport Viewport { get; set; }

        /// <summary>Takes a copy of the parameters; the viewport becomes the whole back buffer.</summary>
        public void Reset(PresentationParameters presentationParameters)
        {
            parameters = presentationParameters.Clone();
            Viewport = FullViewport(parameters.BackBufferWidth, parameters.BackBufferHeight);
        }

        /// <summary>null sets the back buffer back; the viewport becomes the whole target.</summary>
        public void SetRenderTarget(RenderTarget2D renderTarget)
        {
            this.renderTarget = renderTarget;
            Viewport = renderTarget == null
                ? FullViewport(parameters.BackBufferWidth, parameters.BackBufferHeight)
                : FullViewport(renderTarget.Width, renderTarget.Height);
        }

        /// <summary>
        /// Does nothing here, whereas XNA fills the current render target or back buffer with the
        /// colour.
        /// </summary>
        public void Clear(Color color)
        {
        }

        /// <summary>
        /// Nothing is shown here; in XNA this is the step where the back buffer reaches the window.
        /// </summary>
        internal void Present()
        {
        }

        private static Viewport FullViewport(int width, int height)
        {
            Viewport v = new Viewport();
            v.Width = width;
            v.Height = height;
            v.MaxDepth = 1f;
            return v;
        }
    }

    public abstract class Texture : IDisposable
    {
        public SurfaceFormat Format { get; protected set; }

        /// <summary>
        /// Frees nothing and sets no disposed flag, whereas XNA releases the texture's resources
        /// and marks it IsDisposed.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Keeps width, height and pixels. Data is 4 bytes a pixel in the order R, G, B, A (an int holds one pixel,
    /// read little-endian), row after row from the top.
    /// </summary>
    public class Texture2D : Texture
    {
        private Color[] pixels;     // null: a blank texture whose pixels are made on the first SetData

        public Texture2D(GraphicsDevice graphicsDevice, int width, int height)
            : this(graphicsDevice, width, height, false, SurfaceFormat.Color)
        {
        }

        /// <summary>
        /// mipMap is ignored and only one level is kept, whereas XNA gives the texture a full
        /// mipmap chain when it is true.
        /// </summary>
        public Texture2D(GraphicsDevice graphicsDevice, int width, int height, bool mipMap, SurfaceFormat format)
        {
            if (width <= 0 || height <= 0)
                throw new ArgumentOutOfRangeException(width <= 0 ? "width" : "height");
            Width = width;
            Height = height;
            Format = format;
            pixels = new Color[width * height];
        }

        /// <summary>A blank texture of that size; it holds no pixels until they are set (content placeholders).</summary>
        internal Texture2D(int width, int height)
        {
            Width = width;
            Height = height;
            Format = SurfaceFormat.Color;
        }

        public int Width { get; private set; }
        public int Height { get; private set; }
        public Rectangle Bounds { get { return new Rectangle(0, 0, Width, Height); } }

        /// <summary>The data must fill the texture exactly.</summary>
        public void SetData<T>(T[] data) where T : struct
        {
            Copy(data, true);
        }

        /// <summary>The array must be the size of the texture exactly.</summary>
        public void GetData<T>(T[] data) where T : struct
        {
            Copy(data, false);
        }

        private void Copy<T>(T[] data, bool toTexture) where T : struct
        {
            if (data == null)
                throw new ArgumentNullException("data");
            long bytes = (long)data.Length * Marshal.SizeOf(typeof(T));
            if (bytes != (long)Width * Height * 4)
                throw new ArgumentException("The size of the data does not match the size of the texture.", "data");
            if (pixels == null)
            {
                if (!toTexture)
                {
                    Array.Clear(data, 0, data.Length);
                    return;
                }
                pixels = new Color[Width * Height];
            }
            GCHandle from = GCHandle.Alloc(data, GCHandleType.Pinned);
            GCHandle to = GCHandle.Alloc(pixels, GCHandleType.Pinned);
            try
            {
                byte[] buffer = new byte[bytes];
                Marshal.Copy(toTexture ? from.AddrOfPinnedObject() : to.AddrOfPinnedObject(), buffer, 0, buffer.Length);
                Marshal.Copy(buffer, 0, toTexture ? to.AddrOfPinnedObject() : from.AddrOfPinnedObject(), buffer.Length);
            }
            finally
            {
                from.Free();
                to.Free();
            }
        }

        /// <summary>Reads any image System.Drawing reads (PNG, JPG, BMP); the colours come as stored.</summary>
        public static Texture2D FromStream(GraphicsDevice graphicsDevice, Stream stream)
        {
            using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(stream))
            {
                Texture2D texture = new Texture2D(graphicsDevice, image.Width, image.Height);
                System.Drawing.Imaging.BitmapData locked = image.LockBits(new System.Drawing.Rectangle(0, 0, image.Width, image.Height),
                    System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                try
                {
                    int[] row = new int[image.Width];
                    for (int y = 0; y < image.Height; y++)
                    {
                        Marshal.Copy(new IntPtr(locked.Scan0.ToInt64() + (long)y * locked.Stride), row, 0, row.Length);
                        for (int x = 0; x < row.Length; x++)
                        {
                            int argb = row[x];
                            texture.pixels[y * image.Width + x] = new Color((argb >> 16) & 0xFF, (argb >> 8) & 0xFF, argb & 0xFF, (argb >> 24) & 0xFF);
                        }
                    }
                }
                finally
                {
                    image.UnlockBits(locked);
                }
                return texture;
            }
        }

        /// <summary>Writes the pixels as a PNG of the given size (scaled when it differs from the texture's).</summary>
        public void SaveAsPng(Stream stream, int width, int height)
        {
            using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(Width, Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                System.Drawing.Imaging.BitmapData locked = image.LockBits(new System.Drawing.Rectangle(0, 0, Width, Height),
                    System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                try
                {
                    int[] row = new int[Width];
                    for (int y = 0; y < Height; y++)
                    {
                        for (int x = 0; x < Width; x++)
                        {
                            Color c = pixels == null ? default(Color) : pixels[y * Width + x];
                            row[x] = (c.A << 24) | (c.R << 16) | (c.G << 8) | c.B;
                        }
                        Marshal.Copy(row, 0, new IntPtr(locked.Scan0.ToInt64() + (long)y * locked.Stride), row.Length);
                    }
                }
                finally
                {
                    image.UnlockBits(locked);
                }
                if (width == Width && height == Height)
                {
                    image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                    return;
                }
                using (System.Drawing.Bitmap scaled = new System.Drawing.Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
                {
                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(scaled))
                        g.DrawImage(image, 0, 0, width, height);
                    scaled.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                }
            }
        }
    }

    public class RenderTarget2D : Texture2D
    {
        public RenderTarget2D(GraphicsDevice graphicsDevice, int width, int height)
            : base(graphicsDevice, width, height)
        {
        }
    }

    public sealed class EffectParameter
    {
        internal float Value { get; private set; }

        public void SetValue(float value)
        {
            Value = value;
        }
    }

    /// <summary>The shaders are missing, so any name gives a parameter (the same one each time) that keeps its value.</summary>
    public sealed class EffectParameterCollection
    {
        private readonly Dictionary<string, EffectParameter> parameters = new Dictionary<string, EffectParameter>();

        /// <summary>
        /// An unknown name here makes and keeps a new parameter, unlike XNA, where a name the
        /// effect does not declare gives null.
        /// </summary>
        public EffectParameter this[string name]
        {
            get
            {
                EffectParameter parameter;
                if (!parameters.TryGetValue(name, out parameter))
                {
                    parameter = new EffectParameter();
                    parameters.Add(name, parameter);
                }
                return parameter;
            }
        }
    }

    public class Effect
    {
        private readonly EffectParameterCollection parameters = new EffectParameterCollection();

        internal Effect()
        {
        }

        public EffectParameterCollection Parameters { get { return parameters; } }
    }

    /// <summary>Placeholder font: every character is a fixed cell of CellWidth by LineSpacing.</summary>
    public sealed class SpriteFont
    {
        private const int CellWidth = 10;

        internal SpriteFont()
        {
        }

        /// <summary>
        /// Fixed at 20 and read-only here, whereas XNA takes the line spacing from the font and
        /// lets it be set.
        /// </summary>
        public int LineSpacing { get { return 20; } }

        public Vector2 MeasureString(string text)
        {
            int lines = 0, longest = 0, current = 0;
            foreach (char c in text)
            {
                if (c == '\r')
                    continue;
                if (c == '\n')
                {
                    lines++;
                    current = 0;
                    continue;
                }
                current++;
                if (current > longest)
                    longest = current;
            }
            if (text.Length > 0)
                lines++;
            return new Vector2(longest * CellWidth, lines * LineSpacing);
        }

        public Vector2 MeasureString(StringBuilder text)
        {
            return MeasureString(text.ToString());
        }
    }

    /// <summary>Accepts the calls and draws nothing.</summary>
    public class SpriteBatch
    {
        public SpriteBatch(GraphicsDevice graphicsDevice)
        {
        }

        /// <summary>
        /// Begin and End are not checked here. XNA throws InvalidOperationException on a second
        /// Begin before End, or on Draw, DrawString or End without Begin; this stub accepts any
        /// order.
        /// </summary>
        public void Begin() { }
        public void Begin(SpriteSortMode sortMode, BlendState blendState) { }
        public void Begin(SpriteSortMode sortMode, BlendState blendState, SamplerState samplerState, DepthStencilState depthStencilState, RasterizerState rasterizerState) { }
        public void Begin(SpriteSortMode sortMode, BlendState blendState, SamplerState samplerState, DepthStencilState depthStencilState, RasterizerState rasterizerState, Effect effect) { }
        public void Begin(SpriteSortMode sortMode, BlendState blendState, SamplerState samplerState, DepthStencilState depthStencilState, RasterizerState rasterizerState, Effect effect, Matrix transformMatrix) { }

        public void Draw(Texture2D texture, Rectangle destinationRectangle, Color color) { }
        public void Draw(Texture2D texture, Rectangle destinationRectangle, Rectangle? sourceRectangle, Color color) { }
        public void Draw(Texture2D texture, Rectangle destinationRectangle, Rectangle? sourceRectangle, Color color, float rotation, Vector2 origin, SpriteEffects effects, float layerDepth) { }
        public void Draw(Texture2D texture, Vector2 position, Color color) { }
        public void Draw(Texture2D texture, Vector2 position, Rectangle? sourceRectangle, Color color, float rotation, Vector2 origin, float scale, SpriteEffects effects, float layerDepth) { }

        public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color) { }
        public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color, float rotation, Vector2 origin, float scale, SpriteEffects effects, float layerDepth) { }
        public void DrawString(SpriteFont spriteFont, StringBuilder text, Vector2 position, Color color) { }
        public void DrawString(SpriteFont spriteFont, StringBuilder text, Vector2 position, Color color, float rotation, Vector2 origin, float scale, SpriteEffects effects, float layerDepth) { }

        public void End() { }
    }
}
