// Stand-in for XNA Framework 4.0 (Microsoft.Xna.Framework.Content). The game's assets are missing, so every
// asset name gives a blank placeholder of the asked type, loaded once per name and cached until Unload.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Content
{
    public class ContentManager : IDisposable
    {
        private readonly Dictionary<string, object> loaded = new Dictionary<string, object>();

        public ContentManager(IServiceProvider serviceProvider, string rootDirectory)
        {
            RootDirectory = rootDirectory;
        }

        public string RootDirectory { get; set; }

        /// <summary>
        /// Texture2D: a blank (all zero) texture as large as the largest entry of Data/Libray.drv (1280x720), so a
        /// frame of any entry lies inside it (the editor makes its icons from the frames' pixels); SpriteFont: a fixed-cell font; SoundEffect: a silent sound;
        /// Effect: an effect whose parameters keep their values.
        /// </summary>
        public T Load<T>(string assetName)
        {
            object asset;
            if (!loaded.TryGetValue(assetName, out asset))
            {
                Type type = typeof(T);
                if (type == typeof(Texture2D))
                    asset = new Texture2D(1280, 720);
                else if (type == typeof(SpriteFont))
                    asset = new SpriteFont();
                else if (type == typeof(SoundEffect))
                    asset = new SoundEffect();
                else if (type == typeof(Effect))
                    asset = new Effect();
                else
                    throw new NotSupportedException("No placeholder for content of type " + type.FullName + " (asset " + assetName + ").");
                loaded.Add(assetName, asset);
            }
            return (T)asset;
        }

        public void Unload()
        {
            loaded.Clear();
        }

        public void Dispose()
        {
            Unload();
        }
    }
}
