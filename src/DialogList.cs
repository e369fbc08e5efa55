using System.Collections.Generic;

namespace Cleaner
{
    /// <summary>
    /// Wszystkie kwestie jednego dialogu, w kolejnosci w jakiej sa mowione.
    /// </summary>
    public class DialogList : IGameSerializable
    {
        public string DialogKey = "";
        public List<DialogText> DialogLibrary = new List<DialogText>();

        public short obid = 68;
        private byte ver = 1;

        public DialogList() { }

        public DialogList(string _DialogKey)
        {
            DialogKey = _DialogKey;
        }

        /// <summary>
        /// Dodaje kwestie na koniec dialogu
        /// </summary>
        public void AddDialogText(string _Text, EDialogEmiter _Emiter)
        {
            DialogLibrary.Add(new DialogText(_Text, _Emiter, DialogKey));
        }


        public short ObID
        {
            get { return obid; }
            set { obid = value; }
        }

        public byte Ver
        {
            get { return ver; }
            set { ver = value; }
        }


        /// <summary>
        /// Wspiera zapis kolejno danych: ObID, Ver, DialogKey, DialogLibrary
        /// </summary>
        /// <param name="w">SerializerWritter</param>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);
            w.Write(DialogKey);
            w.SerializeList<List<DialogText>>(DialogLibrary, w);
        }


        /// <summary>
        /// Wspiera odczyt kolejno danych: Ver, DialogKey, DialogLibrary
        /// </summary>
        /// <param name="r">SerializerReader</param>
        public void RetriveData(SerializerReader r)
        {
            byte ver = r.ReadByte();
            DialogKey = r.ReadString();
            DialogLibrary = r.DeserializeList<List<DialogText>>(r);
        }

    }
}
