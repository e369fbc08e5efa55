/*
 * Holds a texture key, an index, an enabled flag, a key and an Additive, and moves them through
 * the serializer. SaveData writes ObID and Ver, then the fields in a fixed order; RetriveData
 * reads one byte and then the same fields in the same order, so the two methods must change
 * together.
 */
using Microsoft.Xna.Framework;

namespace Cleaner
{
    public class RandomUnit : IGameSerializable
    {

        public bool IsRandomEnabled;
        public int RandomIndex;
        public string TextureKey = "";
        public string Key = "";
        public Additive MyAdditive;

        public RandomUnit()
        {}

        public RandomUnit(string _Key, int _Index, bool _Enabled)
        {
            TextureKey = _Key;
            IsRandomEnabled = _Enabled;
            RandomIndex = _Index;
        }

        public RandomUnit(string _Key, int _Index, bool _Enabled, string _KeyValue, IAdditive _Ob)
        {
            TextureKey = _Key;            
            IsRandomEnabled = _Enabled;
            RandomIndex = _Index;
            Key = _KeyValue;
            // _Ob must be an Additive or null; any other IAdditive implementation makes this cast
            // throw.
            MyAdditive = (Additive)_Ob;
        }
        
        public short obid = 58;
        public short ObID
        {
            get { return obid; }
            set { obid = value; }
        }
        byte ver = 1;
        public byte Ver
        {
            get { return ver; }
            set { ver = value; }
        }
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);

            w.Write(Key);
            w.Write(TextureKey);
            w.Write(RandomIndex);
            w.Write(IsRandomEnabled);

            w.SerializeClass<Additive>(MyAdditive, w);

        }

        public void RetriveData(SerializerReader r)
        {
            // Only one byte is read before Key, matching the Ver byte.
            r.ReadByte();

            Key = r.ReadString();
            TextureKey = r.ReadString();
            RandomIndex = r.ReadInt();
            IsRandomEnabled = r.ReadBool();

            // The Additive is written last, so it is read last.
            MyAdditive = r.DeserializeClass<Additive>(r);


        }

    }
}
