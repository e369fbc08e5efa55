/*
 * Holds one diary entry as a key, title and text and writes or reads it through the game's binary
 * serializer; SaveData and RetriveData must keep the same field order.
 */
using System.Xml.Serialization;

namespace Cleaner
{
    public class DiaryItem:IGameSerializable
    {
        public string Key = "";
        public string Title = "";
        public string Text = "";

        /// <summary>
        /// Type ID written first by SaveData; GameSerializer.GetObiect maps 80 back to a new
        /// DiaryItem.
        /// </summary>
        public short obid = 80;
        private byte ver = 1;
        
        public DiaryItem() { }

        public DiaryItem(string _Key, string _Title, string _Text)
        {
            Key = _Key;
            Title = _Title;
            Text = _Text;
        }

        public short ObID
        {
            get { return obid; }set { obid = value; }
        }

        public byte Ver
        {
            get
            {
                return ver;
            }
            set
            {
                ver = value;
            }
        }

        public override string ToString()
        {
            return Key;
        }

        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);
            w.Write(Key);
            w.Write(Title);
            w.Write(Text);
        }

        public void RetriveData(SerializerReader r)
        {
            // Starts at the version byte, because the ObID that SaveData wrote first is not read
            // here, so the reader must already be past it.
            byte version = r.ReadByte();
            Key = r.ReadString();
            Title = r.ReadString();
            Text = r.ReadString();
        }
    }
}
