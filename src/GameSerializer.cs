/*
 * Saves and loads object graphs in the game's binary format, GZip-compressed, to a file or a
 * memory stream. Each save builds the whole payload in the SerializerWriter's memory buffer first:
 * an int tag saying whether the root is a list, a dictionary or a single IGameSerializable, then
 * the writer's encoding of the object. Loading reverses this, picking the reader method from the
 * tag. GetObiect turns a stored type ID into a fresh empty instance, so each class's ObID must
 * match its case there.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Xml.Serialization;

namespace Cleaner
{

    /// <summary>
    /// Values of the tag at the start of every payload; it is written and read as an int and then
    /// cast to this type.
    /// </summary>
    enum GameObiectType : byte
    {
        Game_Class = 0,
        Game_List = 1,
        Game_Dictionary = 2
    }

    public static class GameSerializer
    {
        public static MemoryMenager MemoryType;
        public static Level LoadLevel;

        /// <summary>
        /// Writes to a file, replacing any existing one, with the payload GZip-compressed.
        /// </summary>
        public static void Serialize<T>(string patch, T ob)//binary serializer
        {
            Stream filestream = null; GZipStream compressstream = null;

            filestream = new FileStream(patch, FileMode.Create, FileAccess.Write, FileShare.Read);
            compressstream = new GZipStream(filestream, CompressionMode.Compress);
            SerializerWriter w = new SerializerWriter();

            Type type = typeof(T);

            // Checks run by interface name in this order, so a type that is both a list and
            // serializable is stored as a list. A type matching none is rejected before any data
            // is written, though the file has already been created.
            if (type.GetInterface("IList") != null)
            {
                w.Write(1);
                w.SerializeList<T>(ob, w);
            }
            else if (type.GetInterface("IDictionary") != null)
            {
                w.Write(2);
                w.SerializeDictionary<T>(ob, w);
            }
            else if (type.GetInterface("IGameSerializable") != null)
            {
                w.Write(0);
                w.SerializeClass<T>(ob, w);
            }
            else
            {
                throw new ArgumentException("Uknow Object Type", "Serializer<T>");
            }
            // The payload is compressed only after the root object is fully written to memory.
            var data = w.m.ToArray();
            compressstream.Write(data, 0, data.Length);

            w.Close();
            data = null;
            // The compression stream is closed before the file so the GZip trailer is flushed into
            // it.
            if (filestream != null)
            {
                compressstream.Close();
                filestream.Close();
            }
        }

        /// <summary>
        /// Reads a file written by the file Serialize: the whole file is decompressed into the
        /// reader's memory buffer, which is rewound to the start before the tag is read.
        /// </summary>
        public static T Deserialize<T>(string patch, MemoryMenager _Menager)
        {
            Stream filestream = null; GZipStream compressstream = null;
            // The manager is stored in the shared static field before any reading and stays set
            // after the call returns.
            MemoryType = _Menager;
            filestream = new FileStream(patch, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            compressstream = new GZipStream(filestream, CompressionMode.Decompress);
            T ob;
            SerializerReader reader = new SerializerReader();
            compressstream.CopyTo(reader.m);
            reader.m.Seek(0, SeekOrigin.Begin);

            GameObiectType ctype = (GameObiectType)reader.ReadInt();

            if (ctype == GameObiectType.Game_List)
                ob = reader.DeserializeList<T>(reader);
            else if (ctype == GameObiectType.Game_Dictionary)
                ob = reader.DeserializeDictionary<T>(reader);
            else if (ctype == GameObiectType.Game_Class)
                ob = reader.DeserializeClass<T>(reader);
            else
            {
                throw new ArgumentException("Uknow Object Type", "Deserializer<T>");
            }

            if (filestream != null)
            {
                reader.Close();
                compressstream.Close();
                filestream.Close();
            }
            return ob;
        }

        /// <summary>
        /// Reads the file directly without decompression, so it only handles uncompressed payloads,
        /// while the Serialize methods here always compress. The file is opened without sharing
        /// while it is read.
        /// </summary>
        public static T UDeserialize<T>(string patch, MemoryMenager _Menager)
        {
            Stream filestream = null;
            MemoryType = _Menager;
            filestream = new FileStream(patch, FileMode.Open, FileAccess.Read, FileShare.None);
            T ob;
            SerializerReader reader = new SerializerReader(filestream);

            GameObiectType ctype = (GameObiectType)reader.ReadInt();

            if (ctype == GameObiectType.Game_List)
                ob = reader.DeserializeList<T>(reader);
            else if (ctype == GameObiectType.Game_Dictionary)
                ob = reader.DeserializeDictionary<T>(reader);
            else if (ctype == GameObiectType.Game_Class)
                ob = reader.DeserializeClass<T>(reader);
            else
            {
                throw new ArgumentException("Uknow Object Type", "Deserializer<T>");
            }

            if (filestream != null)
            {
                reader.Close();
                filestream.Close();
            }
            return ob;
        }

        /// <summary>
        /// Compresses into the caller's stream from its current position; closing the GZip stream
        /// at the end also closes that stream, though MemoryStream.ToArray still works afterwards.
        /// </summary>
        public static void Serialize<T>(MemoryStream _stream, T ob)//binary serializer
        {
            GZipStream compressstream = null;

            compressstream = new GZipStream(_stream, CompressionMode.Compress);
            SerializerWriter w = new SerializerWriter();

            Type type = typeof(T);

            if (type.GetInterface("IList") != null)
            {
                w.Write(1);
                w.SerializeList<T>(ob, w);
            }
            else if (type.GetInterface("IDictionary") != null)
            {
                w.Write(2);
                w.SerializeDictionary<T>(ob, w);
            }
            else if (type.GetInterface("IGameSerializable") != null)
            {
                w.Write(0);
                w.SerializeClass<T>(ob, w);
            }
            else
            {
                throw new ArgumentException("Uknow Object Type", "Serializer<T>");
            }
            var data = w.m.ToArray();
            compressstream.Write(data, 0, data.Length);

            w.Close();
            data = null;
            if (compressstream != null)
            {
                compressstream.Close();
            }
        }

        /// <summary>
        /// Decompresses from the stream's current position, so the caller must point it at the
        /// start of the compressed data, for example by seeking to 0 after writing. The stream is
        /// closed when the GZip stream closes.
        /// </summary>
        public static T Deserialize<T>(MemoryStream _stream, MemoryMenager _Menager)
        {
            GZipStream compressstream = null;
            MemoryType = _Menager;
            compressstream = new GZipStream(_stream, CompressionMode.Decompress);
            T ob;
            SerializerReader reader = new SerializerReader();
            compressstream.CopyTo(reader.m);
            reader.m.Seek(0, SeekOrigin.Begin);

            GameObiectType ctype = (GameObiectType)reader.ReadInt();

            if (ctype == GameObiectType.Game_List)
                ob = reader.DeserializeList<T>(reader);
            else if (ctype == GameObiectType.Game_Dictionary)
                ob = reader.DeserializeDictionary<T>(reader);
            else if (ctype == GameObiectType.Game_Class)
                ob = reader.DeserializeClass<T>(reader);
            else
            {
                throw new ArgumentException("Uknow Object Type", "Deserializer<T>");
            }

            if (compressstream != null)
            {
                reader.Close();
                compressstream.Close();
            }
            return ob;
        }

        /// <summary>
        /// Returns a new, empty instance for a stored type ID; for example 80 gives a DiaryItem
        /// whose fields are then filled by reading. IDs up to 66 are handled here and higher ones
        /// by GetNGObiect; 0, 45, negatives and unknown IDs give null.
        /// </summary>
        public static IGameSerializable GetObiect(short ID)
        {
            if (ID > 66)
                return GetNGObiect(ID);
            switch (ID)
            {
                case 1: return new Level();
                case 2: return new Player();
                case 3: return new Animation();
                case 4: return new SceneObiects();
                case 5: return new Additive();
                case 6: return new BgAdditive();
                case 7: return new BackGround();
                case 8: return new PureCreature();
                case 9: return new Light();
                case 10: return new LightParticle();
                case 11: return new ObiectPointParticle();
                case 12: return new PointLightParticle();
                case 13: return new PointParticle();
                case 14: return new ScreenParticle();
                case 15: return new TimePointParticle();
                case 16: return new TimeScreenParticle();
                case 17: return new CheckPoint();
                case 18: return new DieObiect();
                case 19: return new Door();
                case 20: return new EndLevel();
                case 21: return new FloorAuto();
                case 22: return new GameJumper();
                case 23: return new Gem();
                case 24: return new Teleport();
                case 25: return new TimeFloor();
                case 26: return new Totem();
                case 27: return new Toxin();
                case 28: return new WalkingFloor();
                case 29: return new WalkingFloorDie();
                case 30: return new GameKey();
                case 31: return new GameSwitch();
                case 32: return new PureTile();
                case 33: return new Tile();
                case 34: return new GameSettings();
                case 35: return new LevelButton();
                case 36: return new SceneCamera();
                case 37: return new Achievement();
                case 38: return new GameProfile();
                case 39: return new MusicList();
                case 40: return new ExplosionParticle();
                case 41: return new BoltFactory();
                case 42: return new Bolt();
                case 43: return new BoltParticle();
                case 44: return new DelayDayFloor();
                case 46: return new MonsterGroup();
                case 47: return new ScaledAdditive();
                case 48: return new ScaledBgAdditive();
                case 49: return new DyniaMonster();
                case 50: return new ControlArea();
                case 51: return new HelpTooltip();
                case 52: return new ToxinSmall();
                case 53: return new BonusButton();
                case 54: return new FrameAdditive();
                case 55: return new ParalaxPointParticle();
                case 56: return new ParalaxTimePointParticle();
                case 57: return new BlockChangeArea();
                case 58: return new RandomUnit();
                case 59: return new UserGameGroup();
                case 60: return new UserGameObiects();
                case 61: return new UserGameItem();
                case 62: return new SwitchArea();
                case 63: return new GassArea();
                case 64: return new Icicle();
                case 65: return new ColidableControlObiect();
                case 66: return new WychodzaceKolce();
                default: return null;
            }
        }
        /// <summary>
        /// Continues the ID table from 67 upward; IDs past 85 give null.
        /// </summary>
        static IGameSerializable GetNGObiect(short ID)
        {
            switch (ID)
            {
                case 67: return new DialogText();
                case 68: return new DialogList();
                case 69: return new HelperMonster();
                case 70: return new PortalArea();
                case 71: return new EarthQuake();
                case 72: return new NGGameSwitch();
                case 73: return new NGWalkingFloor();
                case 74: return new NGBoltFactory();
                case 75: return new NGPureCreature();
                case 76: return new NGSwitchArea();
                case 77: return new NGDieArea();
                case 78: return new NGIcicle();
                case 79: return new NGFlorFly();
                case 80: return new DiaryItem();
                case 81: return new NGGhostCreature();
                case 82: return new SecretArea();
                case 83: return new NGCreatureJumper();
                case 84: return new Banka();
                case 85: return new SoundArea();
                
                default: return null;
            }
        }
    }
}
