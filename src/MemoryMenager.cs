/*
 * Caches game textures by key and loads other content through its own XNA ContentManager. A
 * texture is loaded only on its first request and then returned from the dictionary. A manager
 * built with a second manager first looks for a texture in that manager's dictionary, then in its
 * own. New loads always go into its own dictionary, so the shared manager is never changed by this
 * one. ClearData unloads or recreates the content and texture stores before a scene is loaded
 * again.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    /// <summary>
    /// Klasa zarządzająca wgrywaniem zewnętrznych tekstur i przechowywaniem
    /// zewnętrznych plików
    /// </summary>
    /// 
    public class MemoryMenager
    {
        public TextureSystemMenager TextureSystem;
        public Dictionary<string, GameTexture> TextureLibray;        
        public ContentManager DataLibray;

        Game CurrentGame;
        MemoryMenager StaticMemory;

        /// <summary>
        /// This is true only when the three-argument constructor supplies StaticMemory.
        /// </summary>
        bool CrossEnabled;


        /// <summary>
        /// Disposes the content manager and every cached texture, then empties the dictionary.
        /// </summary>
        public void Dispose()
        {
            DataLibray.Dispose();
            if (TextureLibray.Count > 0)
            {
                foreach (KeyValuePair<string, GameTexture> para in TextureLibray)
                {
                    para.Value.Dispose();
                }
                TextureLibray.Clear();
            }
        }

        /// <summary>
        /// Wrzuca pojedynczy plik do biblioteki. 
        /// </summary>
        public T Load<T>(string elementname)
        {
            Type typ = typeof(T);

            // Game textures go through the cache. Any other type goes straight to the
            // ContentManager, which keeps its own cache.
            if (typ == typeof(GameTexture))
            {
                object obj = GetGameTexture(elementname);
                return (T)obj;
            }
            else
            {
                return DataLibray.Load<T>(elementname);
            }
            
            
        }

        /// <summary>
        /// Tworzy ponownie DataLibray i TextureLibray, służy to przygotowaniu
        /// do ponownegol oandowania na danej scenie
        /// </summary>
        public void ClearData()
        {
            // If there is no content manager yet, one is created with an empty dictionary.
            // Otherwise the existing stores are emptied for reuse.
            if (DataLibray == null)
            {
                DataLibray = new ContentManager(CurrentGame.Services, CurrentGame.Content.RootDirectory);
                TextureLibray = new Dictionary<string, GameTexture>();
            }
            else
            {
                DataLibray.Unload();
                TextureLibray.Clear();
            }
        }

        public GameTexture GetGameTexture(string texturekey)
        {
            
            // With a shared manager, a texture found there wins over a texture with the same key
            // in this manager.
            if (CrossEnabled)
            {
                if (StaticMemory.TextureLibray.ContainsKey(texturekey))
                    return StaticMemory.TextureLibray[texturekey];
                else if (TextureLibray.ContainsKey(texturekey))
                    return TextureLibray[texturekey];
                else
                {
                    // A texture missing from the cache is loaded once and stored, so later calls
                    // with the same key return the same instance.
                    TextureLibray.Add(texturekey, TextureSystem.GetTexture(texturekey, DataLibray));
                    return TextureLibray[texturekey];
                }
            }
            else
            {
                if (TextureLibray.ContainsKey(texturekey))
                    return TextureLibray[texturekey];
                else
                {
                    TextureLibray.Add(texturekey, TextureSystem.GetTexture(texturekey, DataLibray));
                    return TextureLibray[texturekey];
                }
            }            
        }

        public void AddGameTexture(string texturekey)
        {
            // Preloads a texture, doing nothing if the key is already cached.
            if (!TextureLibray.ContainsKey(texturekey))
                TextureLibray.Add(texturekey, TextureSystem.GetTexture(texturekey, DataLibray));
        }

        public void LoadFolder(string FolderName)
        {
            // The texture system puts the folder's textures directly into this manager's
            // dictionary.
            TextureSystem.GetFolderTextures(FolderName, DataLibray, TextureLibray);
        }
        

        /// <summary>
        /// Managers built this way never look into another manager's textures.
        /// </summary>
        public MemoryMenager(Game _gra, TextureSystemMenager texturesystem)
        {
            CurrentGame = _gra;
            TextureSystem = texturesystem;
            DataLibray = new ContentManager(CurrentGame.Services, CurrentGame.Content.RootDirectory);
            TextureLibray = new Dictionary<string, GameTexture>();
        }

        /// <summary>
        /// Konstruktor tylko do wewnętrzowgo uzytku, służydo tworzenia TmpMemory
        /// czyli pamięci posredniej która będzie wykonywana do momentu ładowania grafik
        /// dla obiektu w StaticMemory.
        /// </summary>
        public MemoryMenager(Game _gra, TextureSystemMenager texturesystem, MemoryMenager _Memory)
        {
            CurrentGame = _gra;
            TextureSystem = texturesystem;
            DataLibray = new ContentManager(CurrentGame.Services, CurrentGame.Content.RootDirectory);
            TextureLibray = new Dictionary<string, GameTexture>();

            StaticMemory = _Memory;
            // Wlacza lub wylacza ladowanie texture ze static memory
            CrossEnabled = true;
        }

      
    }
}
