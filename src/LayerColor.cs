using System;
using System.Runtime.Serialization;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Cleaner
{
    /// <summary>
    /// Holds one XNA colour per layer. Indices run from 0 to ObiectColor.Length - 1.
    /// </summary>
    [Serializable]
    public class LayerColor : ISerializable, ICloneable, IUpdatable
    {
        public Color[] ObiectColor;

        /// <summary>
        /// Ustawia Kolor dla odpowiedniej Warstwy.
        /// obiekt ten przenowane kolory do kazdej warstwy osobno
        /// </summary>
        /// <param name="_LayerNumber">Indeks Warstwy</param>
        /// <param name="color">Wartosc Koloru dla podanej Warstwy</param>
        public void SetLayerColor(int _LayerNumber, System.Drawing.Color color)
        {
            // An index outside the array is ignored without an error.
            if (LayerExist(_LayerNumber) == true)
            {
                ObiectColor[_LayerNumber] = new Color(color.R, color.G, color.B, color.A);
            }
        }
        /// <summary>
        /// Ustawia Kolor dla odpowiedniej Warstwy.
        /// obiekt ten przenowane kolory do kazdej warstwy osobno
        /// </summary>
        /// <param name="_LayerNumber">Indeks Warstwy</param>
        /// <param name="color">Wartosc Koloru dla podanej Warstwy</param>
        public void SetLayerColor(int _LayerNumber, Color color)
        {
            if (LayerExist(_LayerNumber) == true)
            {
                ObiectColor[_LayerNumber] = color;
            }
        }
        #region Ukryte Metody
        /// <summary>
        /// Sprawdza czy dana warstwa istnieje,
        /// za pomoca indeksu tej warstwy
        /// </summary>
        /// <param name="_LayerNumber">Numer Warstwy do sprawdzenia</param>
        private bool LayerExist(int _LayerNumber)
        {
            // ObiectColor must already be assigned. The parameterless constructor leaves it null.
            if ((_LayerNumber >= 0) & (_LayerNumber < ObiectColor.Length))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
        #region Interfejsy pomocnicze
        /// <summary>
        /// Pusty update bo nic w tym obiekcie sie nie dzieje ;)
        /// </summary>
        public void Update(MyGameTime time, bool parametr)
        {

        }
        #endregion
        #region Metody Tworzacz Kopie
        /// <summary>
        /// Color is a struct, so the cloned array holds independent copies of the colours.
        /// </summary>
        public object Clone()
        {
            LayerColor Lc = new LayerColor(ObiectColor.Length);
            Lc.ObiectColor = (Color[])ObiectColor.Clone();
            return Lc;

        }
        #endregion
        #region Metody Do serializajci
        #region Konstruktor
        public LayerColor(SerializationInfo info, StreamingContext ctxt)
        {
            // The key "n" has to match the one used in GetObjectData.
            ObiectColor = (Color[])info.GetValue("n", typeof(Color[]));
        }
        #endregion

        #region Metoda Serializujaca
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("n", ObiectColor);
        }
        #endregion
        #endregion

        #region Konstruktory
        /// <summary>
        /// Leaves the array null. It must be assigned before SetLayerColor or Clone is called.
        /// </summary>
        public LayerColor()
        {
            ObiectColor = null;
        }
        public LayerColor(int _LayersCount)
        {
            // Every layer starts as white.
            ObiectColor = new Color[_LayersCount];
            for (int i = 0; i < ObiectColor.Length; i++)
            {
                ObiectColor[i] = Color.White;
            }
        }
        #endregion
    }
}
