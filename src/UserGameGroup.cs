using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    /// <summary>
    /// klasa zawierajaca w sobie kategorie !
    /// </summary>
    public class UserGameGroup : IGameSerializable
    {
        #region Variables
        /// <summary>
        /// Dane o Kategoriach
        /// </summary>
        public Dictionary<string, UserGameObiects> CategoryLibray = new Dictionary<string, UserGameObiects>();
        #endregion

        #region Properties
        /// <summary>
        /// okresla liczbe kategorii
        /// </summary>
        public int Count
        {
            get { return CategoryLibray.Count; }
        }
        #endregion
        /// <summary>
        /// sprawdza czy dana w tej kategorii znajduje sie kategoria o podanej wartosci
        /// </summary>
        /// <param name="_Key"></param>
        /// <returns></returns>
        public bool ContainsKey(string _Key)
        {
            return CategoryLibray.ContainsKey(_Key);
        }
        /// <summary>
        /// dodaj kategorie do tej grupy nie dodaje gdy istnieje juz taki klucz
        /// </summary>
        /// <param name="_Key"></param>
        public bool AddCategory(string _Key)
        {
            if(ContainsKey(_Key))
            {
                // Keys are case-sensitive, as the default Dictionary comparer is.
                MessageBox.Show("Kategoria:\n" + _Key + "\n już istnieje");
                return false;
            }

            UserGameObiects ugo = new UserGameObiects();
            ugo.Key = _Key;
            CategoryLibray.Add(_Key, ugo);
            return true;
        }

        /// <summary>
        /// usunmojz klucz z tej grupy nie usuwa gdy nie istnieje taki klucz
        /// </summary>
        /// <param name="_Key"></param>
        /// <returns></returns>
        public bool RemoveCategory(string _Key)
        {
            if (!ContainsKey(_Key))
            {
                MessageBox.Show("Kategoria:\n" + _Key + "\n nie istnieje");
                return false;
            }
            // Removes the category together with every item it holds.
            CategoryLibray.Remove(_Key);
            return true;
        }
        /// <summary>
        /// Dodaje Obiekt do wybranej kategorii w tej grupie nie dodaje obiektu specjalnego
        /// gdy nie istnieje klucz kategorii
        /// </summary>
        /// <param name="_Cattegory"></param>
        /// <param name="_ItemName"></param>
        /// <param name="_IconName"></param>
        /// <param name="_o"></param>
        /// <param name="_e"></param>
        public bool AddItem(string _Cattegory, string _ItemName, string _IconName, IDrawAbleComponent _o, Editor _e)
        {
            if (!ContainsKey(_Cattegory))
            {
                MessageBox.Show("Kategoria:\n" + _Cattegory + "\n nie istnieje");
                return false;
            }

            // Checked here, after the category check, so a missing category is reported first.
            if (_o == null)
            {
                MessageBox.Show("Obiekt ma wartośc null");
                return false;
            }

            // The category reports its own duplicates and failed creations.
            return CategoryLibray[_Cattegory].AddItem(_ItemName, _IconName, _o, _e);
        }

        /// <summary>
        /// usunmojz obiekt o danym kluczu w danej kategorii nie usunie obiektu nie 
        /// specjalnego jesli nie istnieje kategoria w tej grupie
        /// </summary>
        /// <param name="_Category"></param>
        /// <param name="_ItemName"></param>
        public bool RemoveItem(string _Category, string _ItemName)
        {
            if (!CategoryLibray.ContainsKey(_Category))
            {
                MessageBox.Show("Kategoria:\n" + _Category + "\n nie istnieje");
                return false;
            }
            return CategoryLibray[_Category].RemoveItem(_ItemName);
        }

        #region IGameSerializable Members

        /// <summary>
        /// Id Obiektu P
        /// </summary>
        public Int16 obid = 59;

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

        public UserGameGroup()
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
            // Field order is ObID, Ver, then the dictionary, and RetriveData must mirror it.
            w.SerializeDictionary<Dictionary<string , UserGameObiects>>(CategoryLibray , w);
        }

        /// <summary>
        /// metoda do oczytu tego obiektu
        /// </summary>
        /// <param name="r">zmienna pomocnici rozumiej to jak plik z ktorego odczytywany jest zasob</param>
        public void RetriveData(SerializerReader r)
        {
            // Skips Ver. ObID is expected to have been consumed by the caller.
            r.ReadByte();
            // Replaces the whole dictionary instead of merging into it.
            CategoryLibray = r.DeserializeDictionary<Dictionary<string, UserGameObiects>>(r);

        }
        #endregion

    }




}
