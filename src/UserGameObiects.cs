using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Windows.Forms;

namespace Cleaner
{
    /// <summary>
    /// kategoria obiektow obiekty niespecifikowane w programie obiekty które
    /// moze generowac uzytkownik i je zapisywac
    /// </summary>
    public class UserGameObiects : IGameSerializable
    {
        #region Variables
        /// <summary>
        /// Klucz kategorii
        /// </summary>
        public string Key = "";

        /// <summary>
        /// Biblioteka obieckow Uzytkownika
        /// </summary>
        public Dictionary<string, UserGameItem> ItemsLibray
        = new Dictionary<string, UserGameItem>();


        #endregion

        #region Properties
        /// <summary>
        /// okresla liczbe obiektow w tej liscie
        /// </summary>
        public int Count
        {
            get { return ItemsLibray.Count; }
        }
        #endregion


        /// <summary>
        /// sprawdza czy dana w tej kategorii znajduje sie obiekt o podanej wartosci
        /// </summary>
        /// <param name="_Key"></param>
        /// <returns></returns>
        public bool ContainsKey(string _Key)
        {
            return ItemsLibray.ContainsKey(_Key);
        }



        public bool AddItem(string _ItemName, string _IconName, IDrawAbleComponent _o, Editor _e)
        {

            if (ContainsKey(_ItemName))
            {
                // Names are unique within a category. The same name may exist in another category.
                MessageBox.Show("Obiekt:\n" + _ItemName + "\n już istnieje");
                return false;
            }
            UserGameItem ugi = new UserGameItem();
            // The item is added only if it was created, so a failed creation leaves the library
            // unchanged.
            bool created = ugi.CreateItem(_ItemName, _IconName, _o, _e);
            if (created)
            {
                ItemsLibray.Add(_ItemName, ugi);
                return true;
            }
            return false;
        }

        /// <summary>
        /// usunmojz klucz z tej grupy nie usuwa gdy nie istnieje taki klucz
        /// </summary>
        /// <param name="_Key"></param>
        /// <returns></returns>
        public bool RemoveItem(string _Key)
        {
            if (!ContainsKey(_Key))
            {
                MessageBox.Show("Obiekt:\n" + _Key + "\n nie istnieje");
                return false;
            }
            ItemsLibray.Remove(_Key);
            return true;
        }

        #region IGameSerializable Members

        /// <summary>
        /// Id Obiektu P
        /// </summary>
        public Int16 obid = 60;

        /// <summary>
        /// Wersja tego Obiektu S 
        /// </summary>
        private Byte ver = 1;
        /// <summary>
        /// Identyfikator tego Obiektu B 
        /// </summary>
        public Int16 ObID { get { return obid; } set { obid = value; } }

        /// <summary>
        /// Wersja Id tego obiektu B 
        /// </summary>
        public Byte Ver { get { return ver; } set { ver = value; } }

        public UserGameObiects()
        {
        }

        /// <summary>
        /// Metoda do zapisu tego Obiektu
        /// </summary>
        /// <param name="w">zmienna pomocnicza rozumiej to jak plik do ktorego zapisywany jest obiekt</param>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);
            // Key is written before the items. RetriveData reads them back in this order.
            w.Write(Key);
            w.SerializeDictionary<Dictionary<string, UserGameItem>>(ItemsLibray, w);
        }

        /// <summary>
        /// metoda do oczytu tego obiektu
        /// </summary>
        /// <param name="r">zmienna pomocnici rozumiej to jak plik z ktorego odczytywany jest zasob</param>
        public void RetriveData(SerializerReader r)
        {
            // Skips Ver. ObID is expected to have been consumed by the caller.
            r.ReadByte();
            Key = r.ReadString();
            // Replaces the existing library.
            ItemsLibray = r.DeserializeDictionary<Dictionary<string, UserGameItem>>(r);

        }
        #endregion

    }
}
