using System;
using System.IO;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Cleaner;

namespace Cleaner
{
    /// <summary>  
    /// Klasa odpowiedzialna za serializowanie obiektów (zapisywanie ich stanu) 
    /// Utworzona na potrzeby gry. Klasa jest zgodna z klasą SerializerReader.
    /// </summary> 
    /// <remarks>
    /// Serializacja to coś co umozliwia zapisanie stanu aktualnego dowolnego obiektu
    /// w pisay czytelny dla programu sposób i później przywrócić ten stan.
    /// W grach moze umozliwić zapisanie i oydczytanie wszsytkich danych mapy 
    /// lub danych gracza. 
    /// </remarks> 
    public class SerializerWriter
    {
        /// <summary>
        /// BinaryWriter służący zapisywania danych
        /// </summary>
        public BinaryWriter wr;

        /// <summary>
        /// MemoryStream służący do zapisywania danych
        /// </summary>
        public MemoryStream m;


        /// <summary>
        /// Returns only what was written through the parameterless constructor; with the Stream
        /// constructor the writer targets the caller's stream and this buffer stays empty.
        /// </summary>
        public byte[] ToArray()
        {
            return m.ToArray();
        }

        public void Close()
        {
            // Closing the BinaryWriter also closes the stream it wraps, so with the Stream
            // constructor this closes the caller's stream too.
            wr.Close();            
            m.Close();
        }

        /// <summary>
        /// Writes go to an internal memory buffer that ToArray reads back.
        /// </summary>
        public SerializerWriter()
        {
            m = new MemoryStream();           
            wr = new BinaryWriter(m);            
        }
        /// <summary>
        /// Writes go straight to the given stream; the MemoryStream is created only so that Close
        /// and ToArray do not hit a null field.
        /// </summary>
        public SerializerWriter(Stream s)
        {
            m = new MemoryStream();
            wr = new BinaryWriter(s);
        }
        /// <summary>
        /// Zapisuje listę obiektów RecordUnit z klasy RecorderPlayer
        /// służy to do odtwarzania nagrań uzyskanych w tej klasie.
        /// </summary> 
        public void Write(List<RecordUnit> _List)
        {
            // Layout is an Int32 count followed by each unit; SerializerReader.ReadListRecordUnit
            // reads it in the same order.
            wr.Write( _List.Count );
            for (int i = 0; i < _List.Count; i++)
            {
                this.Write(_List[i]);
            }
        }
        /// <summary>
        /// Zapisuje obiekt RecordUnit z klasy RecorderPlayer
        /// służy to do odtwarzania nagrań uzyskanych w tej klasie.
        /// </summary> 
        public void Write(RecordUnit _Unit)
        {
            // Order Position, Velocity, Direction must match ReadRecordUnit: three Vector2 values,
            // 24 bytes per unit.
            this.Write(_Unit.Position);
            this.Write(_Unit.Velocity);
            this.Write(_Unit.Direction);
        }
        /// <summary>
        /// Zapisuje strukturę UnitRange z biblioteki WindowsGameLibrary.BasicFaceAnimtor
        /// służy to do odczytywania informacji o obszarach kadąrów animacji.
        /// </summary> 
        public void Write(UnitRange unit)
        {
            // Min then Max; ReadUnitRange reads them as two singles, so the order here must not
            // change.
            wr.Write(unit.Min);
            wr.Write(unit.Max);
        }
        /// <summary>
        /// Zapisuje obiekt Color z biblioteki XNA Framework
        /// </summary>
        public void Write(Color col)
        {
            // Four single bytes in R, G, B, A order, 4 bytes in all; ReadColor reads them back in
            // the same order.
            wr.Write(col.R);
            wr.Write(col.G);
            wr.Write(col.B);
            wr.Write(col.A);        
        }
        /// <summary>
        /// Zapisuje obiekt Vector2 z biblioteki XNA Framework
        /// </summary>
        public void Write(Vector2 vec)
        {
            // Two 4-byte floats, X then Y, 8 bytes per vector.
            wr.Write(vec.X);
            wr.Write(vec.Y);
        }
        /// <summary>
        /// Zapisuje obiekt Rectangle z biblioteki XNA Framework
        /// </summary>
        public void Write(Rectangle rec)
        {
            // Four Int32 values in X, Y, Width, Height order, 16 bytes in all, matching
            // ReadRectangle.
            wr.Write(rec.X);
            wr.Write(rec.Y);
            wr.Write(rec.Width);
            wr.Write(rec.Height);
        }
        /// <summary>
        /// Zapisuje listę
        /// </summary>
        public void Write(List<string> _List)
        {
            // Int32 count, then each string length-prefixed by BinaryWriter; an empty list writes
            // only the count.
            this.Write(_List.Count);
            for (int i = 0; i < _List.Count; i++)
            {
                this.Write(_List[i]);
            }
        }

        /// <summary>
        /// Zapisuje słownik
        /// </summary>
        public void Write(Dictionary<string, string> _Lib)
        {
            // Only keys are written, never values; ReadDictionaryString rebuilds each entry with
            // the key as its own value, so values other than the key do not survive a round trip.
            this.Write(_Lib.Count);
            foreach (KeyValuePair<string, string> _obj in _Lib)
            {
                this.Write(_obj.Key);
            }
        }
        /// <summary>
        /// Zapisuje słownik z bilbioteki
        /// </summary>
        public void Write(Dictionary<string, SavedProfile> _Lib)
        {
            // Keys are not written; each profile saves its own data, and ReadDictionaryProfile
            // rebuilds the key from ProfileKey.
            this.Write(_Lib.Count);
            foreach (KeyValuePair<string, SavedProfile> _obj in _Lib)
            {
                // The profile writes to the raw BinaryWriter, not through this wrapper, so its
                // layout is fixed by SavedProfile.SaveData and SavedProfile.RetriveData.
                _obj.Value.SaveData(wr);
            }
        }

        /// <summary>
        /// Serializacja listy obiektu T, wpierw deklarujemy liczbę obiektów
        /// a następnie każda pojedyncza listę.
        /// </summary>
        /// <exception cref="ArgumentException"> Jeżeli obiekt T nie dziedziczy z klasy IList </exception> 
        public void SerializeList<T>(T o, SerializerWriter w)
        {
            // Null input throws NullReferenceException here before the IList check is reached.
            Type objectType = o.GetType();

            // Wykrywamy czy obiekt typu T dziedziczy z IList 
            // (dztedziczą takie typy jak List,Array,Stack,Queue) 
            if (objectType.GetInterface("IList") != null)
            {
                System.Collections.IList objConvert = (System.Collections.IList)o;
                // Zapisujemy liczbę zdefiniowanych w liście obiketuw
                w.Write(objConvert.Count);

                for (int i = 0; i < objConvert.Count; i++)
                {
                    // Each element writes its own ObID first through SaveData, which is how
                    // DeserializeList knows which type to create.
                    SerializeClassT(objConvert[i], w);
                }
            }
            else
                throw new ArgumentException("Object is no a List", "SerializeList<T>");
        }

        /// <summary>
        /// Serializacja słownika obiektu T, wpierw deklarujemy liczbę obiektów
        /// a następnie jego poszczególne wartości. Zapisywany jest unikalny klucz
        /// a nastepnie dopiero wartość
        /// </summary>
        /// <exception cref="ArgumentException"> Jeżeli obiekt T nie dziedziczy z klasy IDictionary </exception> 
        public void SerializeDictionary<T>(T o, SerializerWriter w)
        {
            // Null input throws NullReferenceException here.
            Type objectType = o.GetType();
            // Dztedziczą takie typy jak Hashtable, Dictionary
            if (objectType.GetInterface("IDictionary") != null)
            {
                System.Collections.IDictionary objConvert = (System.Collections.IDictionary)o;

                // Zapisujemy liczbę zdefiniowanych w liście obiketuw
                w.Write(objConvert.Count);

                foreach (System.Collections.DictionaryEntry _item in objConvert)
                {
                    // The cast requires string keys; any other key type throws
                    // InvalidCastException partway through and leaves the count already written.
                    w.Write((string)_item.Key);
                    // The value follows its key; DeserializeDictionary reads the key, then the
                    // value's ID, then its data.
                    SerializeClassT(_item.Value, w);
                }
            }
            else
                throw new ArgumentException("Object is no a Dictionary", "SerializeDictionary<T>");
        }

        /// <summary>
        /// Serializacja obiketu T z interfejsem IGameSerializable
        /// </summary>
        /// <exception cref="ArgumentException"> Jeżeli obiekt T nie ma interfejsu IGameSerializable </exception> 
        public void SerializeClass<T>(T o, SerializerWriter w)
        {
            SerializeClassT(o, w);
        }
        /// <summary>
        /// Every IGameSerializable is expected to write its ObID as the first field, because the
        /// reader needs the ID before it can create the object.
        /// </summary>
        public void SerializeClassT(object o, SerializerWriter w)
        {
            Type objectType = o.GetType();
            // Gdy obiekt spełnia warunki zapisujemy go 
            // jeżeli nie generujemy wyjątek
            if (objectType.GetInterface("IGameSerializable") != null)
            {
                IGameSerializable objConvert = (IGameSerializable)o;
                objConvert.SaveData(w);
            }
            else
            {
                // Anything already written for an enclosing list or dictionary stays in the
                // stream, so a failed save leaves partial data behind.
                throw new ArgumentException("Object not implement IGameSerializable interface", "SerializerClass");
            }
        }

        /// <summary>
        /// Zapisuje wartość Boolean
        /// </summary>
        public void Write(bool value)
        {
            wr.Write(value);
        }
        /// <summary>
        /// Zapisuje wartość Byte
        /// </summary>
        public void Write(byte value)
        {
            wr.Write(value);
        }
        /// <summary>
        /// Zapisuje wartość ByteArray
        /// </summary>
        public void Write(byte[] value)
        {
            // Writes the raw bytes with no length prefix; the reader must know the count to call
            // ReadBytes.
            wr.Write(value);
        }
        /// <summary>
        /// Zapisuje wartość Char
        /// </summary>
        public void Write(char value)
        {
            wr.Write(value);
        }
        /// <summary>
        /// Zapisuje wartość CharArray
        /// </summary>
        public void Write(char[] value)
        {
            // Writes the chars with no length prefix; ReadChars needs the count from elsewhere.
            wr.Write(value);
        }
        /// <summary>
        /// Zapisuje wartość Decimal
        /// </summary>
        public void Write(decimal value)
        {
            wr.Write(value);
        }
        /// <summary>
        /// Zapisuje wartość Double
        /// </summary>
        public void Write(double value)
        {
            wr.Write(value);
        }
        /// <summary>
        /// Zapisuje wartość Float
        /// </summary>
        public void Write(float value)
        {
            wr.Write(value);
        }
        /// <summary>
        /// Zapisuje wartość Int32
        /// </summary>
        public void Write(int value)
        {
            wr.Write(value);
        }
        /// <summary>
        /// Zapisuje wartość Int64
        /// </summary>
        public void Write(long value)
        {
            wr.Write(value);
        }
        /// <summary>
        /// Zapisuje wartość Short
        /// </summary>
        public void Write(short value)
        {
            wr.Write(value);
        }
        /// <summary>
        /// Zapisuje wartość String
        /// </summary>
        public void Write(string value)
        {
            // Length-prefixed string; null throws ArgumentNullException from BinaryWriter.
            wr.Write(value);
        }
        /// <summary>
        /// Zapisuje wartość UInt
        /// </summary>
        public void Write(uint value)
        {
            wr.Write(value);
        }
        /// <summary>
        /// Zapisuje wartość ULong
        /// </summary>
        public void Write(ulong value)
        {
            wr.Write(value);
        }
        /// <summary>
        /// Zapisuje wartość Ushort
        /// </summary>
        public void Write(ushort value)
        {
            wr.Write(value);
        }
    }

    /// <summary>  
    /// Odczytuje obiekty zapisane przez SerializerWriter
    /// </summary>  
    public class SerializerReader
    {
        /// <summary>
        /// Klasa odczytująca żrodło pamięci
        /// </summary>
        public BinaryReader rd;

        /// <summary>
        /// Źródło danych, bufor w pamięci.
        /// </summary>
        public MemoryStream m;

        public void Close()
        {
            // Closing the reader also closes the stream it wraps, including a stream the caller
            // passed in.
            rd.Close();
            m.Close();
        }

        /// <summary>
        /// Tworzy nową instancje klasy SerializerReader.
        /// </summary>
        /// <param name="bufor">Stream w któym przechowywane są dane</param>
        public SerializerReader(byte[] bufor)
        {
            // Reads straight from the given array, starting at offset 0.
            m = new MemoryStream(bufor);
            rd = new BinaryReader(m);
        }
        /// <summary>
        /// Tworzy nową instancje klasy SerializerReader z nowym
        /// buforem danych
        /// </summary>
        public SerializerReader()
        {
            m = new MemoryStream();
            rd = new BinaryReader(m);
        }
        public SerializerReader(Stream s)
        {
            // The MemoryStream is an unused placeholder so Close does not hit a null field; data
            // comes from the given stream.
            m = new MemoryStream();
            rd = new BinaryReader(s);  
        }

        /// <summary>
        /// Odczytuje listę obiektów RecordUnit z klasy SerializerWriter
        /// </summary>
        public List<RecordUnit> ReadListRecordUnit()
        {

            // A corrupt or negative count makes the loop either skip or run until
            // EndOfStreamException.
            int count = rd.ReadInt32();
            List<RecordUnit> _List = new List<RecordUnit>();
            for (int i = 0; i < count; i++)
            {
                _List.Add(this.ReadRecordUnit());
            }
            return _List;
        }
        /// <summary>
        /// Odczytuje obiekt RecordUnit z klasy SerializerWriter
        /// </summary>
        public RecordUnit ReadRecordUnit()
        {
            Vector2 pos = ReadVector2();
            Vector2 vel = ReadVector2();
            Vector2 dir = ReadVector2();
            return new RecordUnit(pos, vel, dir);
        }
        /// <summary>
        /// Odczytuje strukturę UnitRange z biblioteki WindowsGameLibrary.BasicFaceAnimtor
        /// </summary>
        public UnitRange ReadUnitRange()
        {
            float min = rd.ReadSingle();
            float max = rd.ReadSingle();

            return new UnitRange(min, max);
        }
        /// <summary>
        /// Odczytuje obiekt Vector2 z framewroka XNA Framework
        /// </summary>
        public Vector2 ReadVector2()
        {
            float x = rd.ReadSingle();
            float y = rd.ReadSingle();

            return new Vector2(x, y);
        }
        /// <summary>
        /// Odczytuje obiekt Rectangle z framewroka XNA Framework
        /// </summary>
        public Rectangle ReadRectangle()
        {
            int X = rd.ReadInt32();
            int Y = rd.ReadInt32();
            int Width = rd.ReadInt32();
            int Height = rd.ReadInt32();

            return new Rectangle(X, Y, Width, Height);
        }
        /// <summary>
        /// Odczytuje listę
        /// </summary>
        public List<string> ReadListString()
        {

            int count = rd.ReadInt32();
            List<string> _List = new List<string>();
            for (int i = 0; i < count; i++)
            {
                _List.Add( this.ReadString());
            }
            return _List;
        }
        /// <summary>
        /// Odczytuje słownik
        /// </summary>
        public Dictionary<string, string> ReadDictionaryString()
        {
            int count = rd.ReadInt32();
            Dictionary<string, string> _Lib = new Dictionary<string, string>();
            for (int i = 0; i < count; i++)
            {
                // The writer stored only keys, so each key is also used as its value; a duplicate
                // key throws ArgumentException.
                string value = rd.ReadString();
                _Lib.Add(value, value);
            }
            return _Lib;
        }
        /// <summary>
        /// Odczytuje słownik z biblioteki
        /// </summary>
        public Dictionary<string, SavedProfile> ReadDictionaryProfile()
        {
            int count = rd.ReadInt32();
            Dictionary<string, SavedProfile> _Lib = new Dictionary<string, SavedProfile>();
            for (int i = 0; i < count; i++)
            {
                SavedProfile _Profile = new SavedProfile();
                // The profile reads from the raw BinaryReader; its key comes from its own data,
                // and a duplicate ProfileKey throws.
                _Profile.RetriveData(rd);
                _Lib.Add(_Profile.ProfileKey, _Profile);
            }
            return _Lib;
        }

        /// <summary>
        /// Deserializacja listy
        /// </summary>
        /// <remarks>
        /// 1. Odpowiednia typ generyczny musi posiadać interfejs IList.
        /// 2. Oczytywany obiekt musi być poprzednio zserializowany
        /// </remarks>
        public T DeserializeList<T>(SerializerReader r)
        {

            // T must be a concrete type with a parameterless constructor because of
            // Activator.CreateInstance.
            Type objType = typeof(T);

            // Wykrywamy czy objekt T dziedziczy z IList
            if (objType.GetInterface("IList") != null)
            {
                int count = r.ReadInt();
                Object objType1 = Activator.CreateInstance(objType);
                System.Collections.IList obj = (System.Collections.IList)objType1;

                for (int i = 0; i < count; i++)
                {
                    // The ID is read here and passed on, so the element's own RetriveData has to
                    // start reading after the ID.
                    short ID = r.ReadShort();
                    // Each element is a fresh object from GameSerializer.GetObiect, which must
                    // hold the same ID that SaveData wrote.
                    obj.Add(DeserializeClass(ID, r));
                }
                return (T)objType1;
            }
            else
                throw new ArgumentException("Object is no a List", "DeserializeList<T>");
        }
        /// <summary>
        /// Deserializacja słownika
        /// </summary>
        /// <remarks>
        /// 1. Odpowiedni typ generyczny musi posiadać interfejs IDictionary.
        /// 2. Oczytywany obiekt musi być poprzednio zserializowany
        /// 3. Unikalny klucz jest znany, zapisany oddzielnie przy zapisie
        /// i trzeba go przy odczycie zdekalrować
        /// </remarks>
        public T DeserializeDictionary<T>(SerializerReader r)
        {

            Type objType = typeof(T);

            // Wykrywamy czy objekt T dziedziczy z IDictionary
            if (objType.GetInterface("IDictionary") != null)
            {
                int count = r.ReadInt();
                Object objType1 = Activator.CreateInstance(objType);
                System.Collections.IDictionary obj = (System.Collections.IDictionary)objType1;

                for (int i = 0; i < count; i++)
                {
                    // Order is key, ID, then data, matching SerializeDictionary, where the
                    // element's SaveData writes its ID itself.
                    String keyvalue = r.ReadString();
                    short ID = r.ReadShort();
                    obj.Add(keyvalue, DeserializeClass(ID, r));
                }
                return (T)objType1;
            }
            else
                throw new ArgumentException("Object is no a Dictionary", "DeserializeDictionary<T>");
        }

        /// <summary>
        /// Deserializacja klasyw z interfejsem IGameSerializable
        /// </summary>
        /// <remarks>
        /// 1. Odpowiedni typ generyczny musi posiadać interfejs IGameSerializable.
        /// 2. Oczytywany obiekt musi być poprzednio zserializowany 
        /// a w pierwszym slocie powinn ago nazwa lub id
        /// </remarks>
        public T DeserializeClass<T>(SerializerReader r)
        {
            Type objType = typeof(T);
            // This instance is never used; the result comes from GetObiect, but T still needs a
            // parameterless constructor or this throws.
            Object objType1 = Activator.CreateInstance(objType);

            short ID = r.ReadShort();

            // If the stored ID maps to a type that is not T, the cast throws InvalidCastException.
            return (T)(object)this.DeserializeClass(ID, r);
        }

        /// <summary>
        /// Use this overload when the ID has already been read; RetriveData then starts at the
        /// version byte.
        /// </summary>
        public IGameSerializable DeserializeClass(short ID , SerializerReader r)
        {
            // An unknown ID returns null, which turns into ArgumentException, and the stream is
            // left just after the ID.
            IGameSerializable obj = Cleaner.GameSerializer.GetObiect(ID);
            // Sprawdzamy czy takie id istneije

            if (obj != null)
            {
                obj.RetriveData(r);
                return obj;
            }
            else
                throw new ArgumentException("Object ID: " + ID.ToString() + " dont EXIST", "DeserializeClass");            
        }
        /// <summary>
        /// Reads the ID itself; the stream must be positioned at the start of an object saved
        /// through SaveData.
        /// </summary>
        public IGameSerializable DeserializeClass(SerializerReader r)
        {

            short ID = r.ReadShort();
            IGameSerializable obj = Cleaner.GameSerializer.GetObiect(ID);
            // Sprawdzamy czy takie id istneije

            if (obj != null)
            {
                obj.RetriveData(r);
                return obj;
            }
            else
                throw new ArgumentException("Object ID: " + ID.ToString() + " dont EXIST", "DeserializeClass");
        }

        /// <summary>
        /// Odczytuje obiekt Color z framewroka XNA Framework
        /// </summary>
        public Color ReadColor()
        {
            // C# evaluates the arguments left to right, so the bytes come back as R, G, B, A in
            // the order they were written.
            return new Color((int)rd.ReadByte(), (int)rd.ReadByte(), (int)rd.ReadByte(), (int)rd.ReadByte());
        }

        /// <summary>
        /// Odczytuje wartość Boolean
        /// </summary>
        public bool ReadBool()
        {
            return rd.ReadBoolean();
        }
        /// <summary>
        /// Odczytuje wartość Byte
        /// </summary>
        public byte ReadByte()
        {
            return rd.ReadByte();
        }
        /// <summary>
        /// Odczytuje wartość ByteArray
        /// </summary>
        public byte[] ReadBytes(int count)
        {
            // Returns fewer than count bytes at end of stream instead of throwing.
            return rd.ReadBytes(count);
        }
        /// <summary>
        /// Odczytuje wartość Char
        /// </summary>
        public char ReadChar()
        {
            return rd.ReadChar();
        }
        /// <summary>
        /// Odczytuje wartość CharArray
        /// </summary>
        public char[] ReadChars(int count)
        {
            return rd.ReadChars(count);
        }
        /// <summary>
        /// Odczytyje wartość Decimal
        /// </summary>
        public decimal ReadDecimal()
        {
            return rd.ReadDecimal();
        }
        /// <summary>
        /// Odczytuje wartość Double
        /// </summary>
        public double ReadDouble()
        {
            return rd.ReadDouble();
        }
        /// <summary>
        /// Odczytuje wartość Float
        /// </summary>
        public float ReadFloat()
        {
            return rd.ReadSingle();
        }
        /// <summary>
        /// Odczytuje wartość Int32
        /// </summary>
        public int ReadInt()
        {
            return rd.ReadInt32();
        }
        /// <summary>
        /// Odczytuje wartość Int64
        /// </summary>
        public long ReadLong()
        {
            return rd.ReadInt64();
        }
        /// <summary>
        /// Odczytuje wartość Sbyte
        /// </summary>
        public sbyte ReadSbyte()
        {
            return rd.ReadSByte();
        }
        /// <summary>
        /// Odczytuje wartość Short
        /// </summary>
        public short ReadShort()
        {
            return rd.ReadInt16();
        }
        /// <summary>
        /// Odczytuje wartość String
        /// </summary>
        public string ReadString()
        {
            return rd.ReadString();
        }
        /// <summary>
        /// Odczytuje wartość UInt
        /// </summary>
        public uint ReadUint()
        {
            return rd.ReadUInt32();
        }
        /// <summary>
        /// Odczytuje wartość ULong
        /// </summary>
        public ulong ReadUlong()
        {
            return rd.ReadUInt64();
        }

        /// <summary>
        /// Odczytuje wartość Ushort
        /// </summary>
        public ushort ReadUshort()
        {
            return rd.ReadUInt16();
        }
        
    }
}
