/*
 * Keeps a library of texture folders and their files, which is read from or written to a binary
 * file, and turns a two-part key such as "Folder.File" into a GameTexture. That GameTexture holds
 * the loaded Texture2D plus frame, collision and timing data. Game textures come through an XNA
 * ContentManager, using the folder's path followed by the file's MipMapName. Editor textures are
 * images read from disk at run time and stored under generated keys; GetTexture checks them before
 * the library only when EditorEnabled is set. Libray must be loaded or created before any lookup
 * that indexes its FolderName dictionary.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using System.Drawing;

namespace Cleaner
{
    public class TextureSystemMenager
    {
        /// <summary>
        /// Moj Magazyn kluczy i tekstur
        /// </summary>
        public TextureKeysLibray Libray;

        /// <summary>
        /// Magazyn dla tworzonych tekstur
        /// </summary>
        public bool EditorEnabled;
        public Dictionary<string, Texture2D> EditorTextures;
        public int TextureIndex;

        /// <summary>
        /// Wczytuje do magazynu liste kluczy z pliku
        /// </summary>
        /// <param name="Patch"></param>
        public void LoadLibrayFromFile(string Patch)
        {
            FileStream fs;
            BinaryReader bw;
            TextureKeysLibray text;

            using (fs = new FileStream(Patch, FileMode.Open, FileAccess.Read))
            {
                bw = new BinaryReader(fs);
                text = new TextureKeysLibray();

                // RootPatch is reset to empty after reading, whatever value the file stored.
                text.Deserialize(bw);
                text.RootPatch = "";

                bw.Close();
                fs.Close();

                // Libray is assigned only after Deserialize returns, so an exception while reading
                // leaves the previous library untouched.
                Libray = text;
            }
        }

        public void SaveLibrayToFile(string Patch, string FileName)
        {
            FileStream fs;
            BinaryWriter bw;

            // The path and file name are joined as given, with no separator added, so Patch must
            // already end with one. FileMode.Create overwrites an existing file.
            using (fs = new FileStream(Patch + FileName, FileMode.Create, FileAccess.Write))
            {
                bw = new BinaryWriter(fs);

                Libray.Serialize(bw);

                bw.Close();
                fs.Close();
            }
        }

        /// <summary>
        /// Discards the current library; folders must then be added with AddNewFolder before any
        /// lookup can find them.
        /// </summary>
        public void CreateNewLibray()
        {
            Libray = new TextureKeysLibray();
        }

        /// <summary>
        /// Dodaje nowy folder do magazynu z kluczami
        /// </summary>
        /// <param name="Folder"></param>
        public void AddNewFolder(FolderID Folder)
        {
            // A folder whose name is already present is skipped without error, so the first
            // FolderID registered under a name is the one kept.
            if (!Libray.FolderName.ContainsKey(Folder.Name))
            {
                Libray.FolderName.Add(Folder.Name, Folder);
            }
        }

        /// <summary>
        /// Zwraca szczegole dotyczace folderu
        /// </summary>
        /// <param name="FolderName"></param>
        /// <returns></returns>
        public FolderID GetFolderID(string FolderName)
        {
            // Returns a clone, so changes to the result do not reach the library. When the name is
            // missing, a new FolderID whose Name is the text "null" is returned instead of a null
            // reference.
            FolderID Folder = new FolderID();

            if (Libray.FolderName.ContainsKey(FolderName))
            {
                Folder = Libray.FolderName[FolderName].Clone();
                return Folder;
            }

            Folder.Name = "null";
            return Folder;
        }

        /// <summary>
        /// Zwraca tekstury dla podanego klucza
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="menager"></param>
        /// <returns></returns>
        public GameTexture GetTexture(string Key, ContentManager menager)
        {
            GameTexture gm = new GameTexture();

            // Editor textures are checked first only while EditorEnabled is set; otherwise every
            // key goes to the content library.
            if (EditorEnabled)
            {
                if (IsEditorTexture(Key))
                {
                    gm = LoadEditorTexture(Key);
                }
                else
                {
                    gm = LoadGameTexture(Key, menager);
                }
            }
            else
            {
                gm = LoadGameTexture(Key, menager);
            }

            return gm;
        }

        /// <summary>
        /// Splits the key on '.' and reports true only when the first part names a folder and the
        /// second part names a file in that folder. For example, "Tiles.Grass" needs folder "Tiles"
        /// holding the file key "Grass".
        /// </summary>
        public bool TextureExist(string _Key)
        {
            //-- podziel cala tablice
            string[] TextureName = _Key.Split('.');

            bool IsExist;

            IsExist = false;

            //-- sprawdzam czy istnieje
            if (Libray.FolderName.ContainsKey(TextureName[0]) &&
                Libray.FolderName[TextureName[0]].FileName.ContainsKey(TextureName[1]))
            {
                IsExist = true;
            }

            return IsExist;
        }

        /// <summary>
        /// Zwraca szczegoly tekstury i tekstury dla podanego folderu
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="menager"></param>
        /// <returns></returns>
        public GameTexture LoadGameTexture(string Key, ContentManager menager)
        {
            // Indexes the folder and file dictionaries directly, so a key not in the library
            // throws; TextureExist can test the key first. The texture is loaded from the folder's
            // Patch followed by the file's MipMapName. Center is half the frame size, so a 64x32
            // frame gives (32, 16).
            GameTexture Return = new GameTexture();

            //-- dziele klucz zeby zdobyc nazwe folderu oraz klaucz do odczytania szczegolow
            string[] TableKey = Key.Split('.');

            //-- zdobywam link folderu zawierajacego teksture
            string Patch = Libray.FolderName[TableKey[0]].Patch;

            //-- zdobywam szczegoly tekstury
            FileID textch = Libray.FolderName[TableKey[0]].FileName[TableKey[1]];

            //-- tworzenie tekstury
            Return.Texture = menager.Load<Texture2D>(Patch + textch.MipMapName);
            Return.Key = Key;
            Return.FramesX = textch.FramesX;
            Return.Width = textch.Width;
            Return.Height = textch.Height;
            Return.FrameWidth = textch.FrameWidth;
            Return.FrameHeight = textch.FrameHeight;
            Return.CollisionX = textch.CollisionX;
            Return.CollisionY = textch.CollisionY;
            Return.CollisionWidth = textch.CollisionWidth;
            Return.CollisionHeight = textch.CollisionHeight;
            Return.FrameChangeTime = textch.FrameChangeTime;
            Return.Center = new Vector2(textch.FrameWidth / 2, textch.FrameHeight / 2);

           
            return Return;
        }

        /// <summary>
        /// Zwraca szczegoly tekstury i tekstury dla podanego klucza
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public GameTexture LoadEditorTexture(string Key)
        {
            GameTexture Return = new GameTexture();

            // Editor images have no library metadata. The whole image is treated as one frame,
            // with a collision box covering all of it and no animation timing.
            Return.Texture = EditorTextures[Key];

            Return.Key = Key;
            Return.FramesX = 1;
            Return.Width = Return.Texture.Width;
            Return.Height = Return.Texture.Height;
            Return.FrameWidth = Return.Texture.Width;
            Return.FrameHeight = Return.Texture.Height;
            Return.CollisionX = 0;
            Return.CollisionY = 0;
            Return.CollisionWidth = Return.Texture.Width;
            Return.CollisionHeight = Return.Texture.Height;
            Return.FrameChangeTime = 0;
            Return.Center = new Vector2(Return.FrameWidth / 2, Return.FrameHeight / 2);

            return Return;
        }

        
        /// <summary>
        /// Wczytuje z folderu wszystkie tekstury wraz z podstawowymi informacjami dotyczacymi tekstur. Tzn. frame, framex itp
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="menager"></param>
        /// <param name="outLibray"></param>
        public void GetFolderTextures(string Key, ContentManager menager, Dictionary<string, GameTexture> outLibray)
        {
            //-- zdobywam link folderu zawierajacego teksture
            string Patch = Libray.FolderName[Key].Patch;

            //-- powtarzam dla wszystkich tekstur z Folderu
            foreach (KeyValuePair<string, FileID> FileKey in Libray.FolderName[Key].FileName)
            {
                // The output key is built from the folder key and the file's MipMapName, not from
                // the dictionary key the file is stored under.
                FileID textch = FileKey.Value; //-- zdobywam szczegoly Tekstury

                //-- sprawdz czy klucz istnieje
                string TextureKey = Key + "." + textch.MipMapName; //-- generuje klucz do tekstury

                // Entries already in outLibray are kept and not reloaded, so the same dictionary
                // can be filled from several folders, or from one folder twice, without a
                // duplicate-key error.
                if (!outLibray.ContainsKey(TextureKey))
                {
                    GameTexture Gm = new GameTexture(); //-- tworze teksture

                    //-- przypisuje wartosci
                    Gm.Texture = menager.Load<Texture2D>(Patch + textch.MipMapName);
                    Gm.Key = TextureKey;
                    Gm.FramesX = textch.FramesX;

                    Gm.Width = textch.Width;
                    Gm.Height = textch.Height;
                    Gm.FrameWidth = textch.FrameWidth;
                    Gm.FrameHeight = textch.FrameHeight;

                    Gm.CollisionX = textch.CollisionX;
                    Gm.CollisionY = textch.CollisionY;
                    Gm.CollisionWidth = textch.CollisionWidth;
                    Gm.CollisionHeight = textch.CollisionHeight;

                    Gm.FrameChangeTime = textch.FrameChangeTime;

                    Gm.Center = new Vector2(textch.FrameWidth / 2, textch.FrameHeight / 2);

                    outLibray.Add(TextureKey, Gm); //-- dodaje teksture
                }
            }
        }

        /// <summary>
        /// Wczytuje texture z dysku i zwraca ja
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public Texture2D LoadImage(string FileName)
        {
            // Any failure, such as a missing file or data System.Drawing cannot read as an image,
            // returns null instead of throwing; AddTextureToEditorLibray then returns false for
            // that null. The conversion uses the graphics device from GameServices, so that device
            // must exist when this runs.
            try
            {
                Texture2D texture = null;
                Image image;
                using (var stream = new FileStream(FileName, FileMode.Open))
                {
                    image = Image.FromStream(stream);
                    texture = Conventer.ToTexture2D(image, GameServices.CurrentDevice.GraphicsDevice);
                }
                return texture;
            }
            catch
            {
                return null;
            }
        }

        public bool AddTextureToEditorLibray(Texture2D _Texture, string _FileName)
        {
            if (_Texture != null)
            {
                // For example, with TextureIndex at 0, adding "rock" twice yields the keys
                // "Editor.rock_0" and "Editor.rock_1".
                EditorTextures.Add("Editor." + _FileName + "_" + TextureIndex.ToString(), _Texture);
                TextureIndex += 1;
                return true;
            }

            return false;
        }

        public bool IsEditorTexture(string _Key)
        {
            if (EditorTextures.ContainsKey(_Key))
            {
                return true;
            }

            return false;
        }


        
        /// <summary>
        /// EditorTextures is created here, so the editor methods work right after construction;
        /// EditorEnabled starts false and TextureIndex starts at 0.
        /// </summary>
        public TextureSystemMenager()
        {
            Libray = new TextureKeysLibray();
            EditorTextures = new Dictionary<string, Texture2D>();
        }

        /// <summary>
        /// The empty library set first is replaced by the one read from the file. A failure while
        /// reading propagates out of the constructor.
        /// </summary>
        public TextureSystemMenager(string texturesystemfile)
        {
            Libray = new TextureKeysLibray();
            this.LoadLibrayFromFile(texturesystemfile);
            EditorTextures = new Dictionary<string, Texture2D>();
        }

    }
}
