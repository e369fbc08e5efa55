/*
 * Describes a library of texture files in three nested levels. TextureKeysLibray holds a root path
 * and folders keyed by name, each FolderID holds files keyed by MipMapName, and each FileID holds
 * one image's name, extension, frame grid, collision box and frame timing. Each level writes its
 * strings, then an Int32 count, then each child in turn, and reads them back in the same order, so
 * the Serialize methods fix the byte layout. Dictionary keys are not written; on load they are
 * rebuilt from each child's Name or MipMapName.
 */
using System;
using System.Linq;
using System.Collections.Generic;


namespace Cleaner
{
    public class TextureKeysLibray : IBinarySerialize   //To natywnie nie zostalo opisane. Tak jakos jest i uruchomione dziala, nie raguje sie tyknac tego
    {
        public string RootPatch;
        public Dictionary<string, FolderID> FolderName;    //NA razie tu sa FolderyID

        /// <summary>
        /// Only the values are written, so a folder stored under a key different from its Name
        /// comes back keyed by its Name.
        /// </summary>
        public void Serialize(System.IO.BinaryWriter Writer)
        {
            Writer.Write(RootPatch);
            Writer.Write(FolderName.Count);      //Folder Key
            if (FolderName.Count > 0)
            {
                foreach (KeyValuePair<string, FolderID> Folder in this.FolderName)
                {
                    Folder.Value.Serialize(Writer);      // to jakoś odwoła się do FalderID i zapisze je
                }
            }
        }


        public void Deserialize(System.IO.BinaryReader Reader)  //o ta funkcja je natwyna tez nieopisana ale chodzi tym ze:
        {                                                       //cos na podsawie czegos cos zwraca lub odczytuje
            RootPatch = Reader.ReadString();

            // A count of zero or less reads no folders. Folders are added to whatever FolderName
            // already holds, and a folder Name that is already present makes Dictionary.Add throw.
            Int32 GetCinut = Reader.ReadInt32();
            if (GetCinut > 0)
            {
                for (int i = 0; i < GetCinut; i++)
                {
                    FolderID f = new FolderID();
                    f.Deserialize(Reader);
                    FolderName.Add(f.Name, f);
                }
            }
        }

        public TextureKeysLibray()
        {
            // RootPatch starts empty so that Serialize can write a new library, since
            // BinaryWriter.Write(string) throws on null.
            FolderName = new Dictionary<string, FolderID>();
            RootPatch = "";
        }
    }

    public class FolderID : IBinarySerialize
    {
        /// <summary>
        /// Patch and Name start null and must be set before Serialize, for the same BinaryWriter
        /// reason.
        /// </summary>
        public string Patch;
        public string Name;
        public Dictionary<string, FileID> FileName;


        public void Serialize(System.IO.BinaryWriter Writer)
        {
            Writer.Write(Patch);
            Writer.Write(Name);
            Writer.Write(this.FileName.Count);
            if (this.FileName.Count > 0)
            {
                foreach (KeyValuePair<string, FileID> File in this.FileName)
                {
                    File.Value.Serialize(Writer);
                }
            }
        }

        public void Deserialize(System.IO.BinaryReader Reader)
        {
            Patch = Reader.ReadString();
            Name = Reader.ReadString();
            int n = Reader.ReadInt32();
            if (n > 0)
            {
                for (int i = 0; i < n; i++)
                {
                    FileID F = new FileID();
                    F.Deserialize(Reader);
                    // A later file with the same MipMapName is skipped, so the first one read
                    // wins.
                    if (!this.FileName.ContainsKey(F.MipMapName))
                    {
                        this.FileName.Add(F.MipMapName, F);
                    }
                }
            }
        }


        /// <summary>
        /// Deep copy: each FileID is cloned, so changing the copy's files leaves the original
        /// untouched. The copy is keyed by each file's MipMapName, not by the original keys.
        /// </summary>
        public FolderID Clone()
        {
            FolderID n = new FolderID();
            n.Name = Name;
            n.Patch = Patch;
            if (FileName.Count > 0)
            {
                FileID m;

                foreach (KeyValuePair<string, FileID> te in FileName)
                {
                    m = te.Value.Clone();
                    n.FileName.Add(m.MipMapName, m);
                }
            }
            return n;
        }
        //***************************************
        //Konstruktro
        //***************************************
        public FolderID()
        {
            this.FileName = new Dictionary<string, FileID>();
        }
    }

    public class FileID : IBinarySerialize
    {
        /// <summary>
        /// ImageType is written last by Serialize and is null until set, so it must be assigned
        /// before saving.
        /// </summary>
        public string ImageType;
        //**********************
        //Mipmapy:
        //**********************
        public string MipMapName;
        //**********************
        //Paramerty Animacji
        //**********************

        public bool isAnimacja;
        //**********************
        public bool isCollision;
        //**********************
        public bool isPerPIxel;
        //**********************
        public int FramesX;
        public int FramesY;
        public int Width;
        public int Height;
        public int FrameWidth;
        public int FrameHeight;
        //**********************
        //Kolizja:
        //**********************

        public int CollisionX;
        public int CollisionY;
        public int CollisionWidth;
        public int CollisionHeight;
        //**********************
        public float FrameChangeTime;  //odstepy czasu miedzy
        //***********************
        //Metoda Serijalizacji
        //***********************

        public void Serialize(System.IO.BinaryWriter Writer)
        {
            // The write order is name, three flags, ten Int32 values, one Single, then ImageType,
            // and it must match Deserialize exactly. A field inserted on one side shifts every
            // value after it.
            Writer.Write(MipMapName);

            Writer.Write(isAnimacja);

            Writer.Write(isCollision);

            Writer.Write(isPerPIxel);

            Writer.Write(FramesX);
            Writer.Write(FramesY);
            Writer.Write(Width);
            Writer.Write(Height);
            Writer.Write(FrameWidth);
            Writer.Write(FrameHeight);
            Writer.Write(CollisionX);
            Writer.Write(CollisionY);
            Writer.Write(CollisionWidth);
            Writer.Write(CollisionHeight);
            Writer.Write(FrameChangeTime);

            Writer.Write(ImageType);
        }
        //**********************************************
        // Metoda Deserializacji
        //**********************************************

        public void Deserialize(System.IO.BinaryReader Reader)
        {
            MipMapName = Reader.ReadString();

            isAnimacja = Reader.ReadBoolean();

            isCollision = Reader.ReadBoolean();

            isPerPIxel = Reader.ReadBoolean();

            FramesX = Reader.ReadInt32();
            FramesY = Reader.ReadInt32();
            Width = Reader.ReadInt32();
            Height = Reader.ReadInt32();
            FrameWidth = Reader.ReadInt32();
            FrameHeight = Reader.ReadInt32();
            CollisionX = Reader.ReadInt32();
            CollisionY = Reader.ReadInt32();
            CollisionWidth = Reader.ReadInt32();
            CollisionHeight = Reader.ReadInt32();
            FrameChangeTime = Reader.ReadSingle();

            ImageType = Reader.ReadString();
        }
        //****************************************
        // GetFileName - zwraca pelna nazwe Pliku
        //****************************************

        public string GetFileName()
        {
            // Joins name and extension with a dot, e.g. MipMapName "wall" and ImageType "png" give
            // "wall.png"; a null ImageType gives "wall.".
            string MyStr;
            MyStr = MipMapName + "." + ImageType;
            return MyStr;
        }
        //***********************************
        //Metoda clone - bardzo przyda mi sie
        //*********************************** 

        public FileID Clone()
        {
            // Copies every field one by one; all of them are strings, bools, ints or a float, so
            // the copy shares nothing mutable with the original.
            FileID n = new FileID();
            n.MipMapName = this.MipMapName;
            n.ImageType = this.ImageType;

            n.isAnimacja = this.isAnimacja;
            n.isCollision = this.isCollision;
            n.isPerPIxel = this.isPerPIxel;
            n.FramesX = this.FramesX;
            n.FramesY = this.FramesY;
            n.Width = this.Width;
            n.Height = this.Height;
            n.FrameWidth = this.FrameWidth;
            n.FrameHeight = this.FrameHeight;
            n.CollisionX = this.CollisionX;
            n.CollisionY = this.CollisionY;
            n.CollisionWidth = this.CollisionWidth;
            n.CollisionHeight = this.CollisionHeight;
            n.FrameChangeTime = this.FrameChangeTime;
            return n;
        }
        //**********************************
        //Konstuktor
        //**********************************

        public FileID()
        {
            isAnimacja = false;
            isCollision = false;
            isPerPIxel = false;
        }

    }
}
