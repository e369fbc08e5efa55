/*
 * Player settings with defaults, stored as a fixed sequence of values. SaveData writes ObID and
 * Ver, then the six keys and three volumes as ints, then two bools. RetriveData reads the same
 * sequence but begins at the version byte, so it expects the caller to have already consumed the
 * ObID short. Both methods must keep the same field order, or every later value is read from the
 * wrong position.
 */
using Microsoft.Xna.Framework.Input;

namespace Cleaner
{
    /// <summary>
    /// Ustawienia gry gracza: klawisze, glosnosc i tryb ekranu. Zapisywane do set.stt przez
    /// GameServices.SaveSettings.
    /// </summary>
    public class GameSettings : IGameSerializable
    {
        //**********************
        //Klawisze gracza
        //**********************
        public Keys Up_1 = Keys.Up;
        public Keys Down_1 = Keys.Down;
        public Keys Left_1 = Keys.Left;
        public Keys Right_1 = Keys.Right;
        public Keys Jump = Keys.Space;
        public Keys Action = Keys.E;
        //**********************
        //Glosnosc w procentach 0..100
        //**********************
        public int MusicVolume = 100;
        public int SoundVolume = 100;
        public int EffectVolume = 100;
        //**********************
        //Ekran
        //**********************
        public bool FullScreen = false;
        public bool SpecialUpdate = true;

        /// <summary>
        /// Written first by SaveData, through ObID.
        /// </summary>
        public short obid = 34;
        private byte ver = 1;

        public GameSettings() { }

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
        /// Wspiera zapis kolejno danych: ObID, Ver, klawisze, glosnosc, FullScreen, SpecialUpdate
        /// </summary>
        /// <param name="w">SerializerWritter</param>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);
            // Keys go through int in both directions, so on load any stored int becomes a Keys
            // value, including one that matches no named member.
            w.Write((int)Up_1);
            w.Write((int)Down_1);
            w.Write((int)Left_1);
            w.Write((int)Right_1);
            w.Write((int)Jump);
            w.Write((int)Action);
            w.Write(MusicVolume);
            w.Write(SoundVolume);
            w.Write(EffectVolume);
            w.Write(FullScreen);
            w.Write(SpecialUpdate);
        }

        /// <summary>
        /// Wspiera odczyt kolejno danych: Ver, klawisze, glosnosc, FullScreen, SpecialUpdate
        /// </summary>
        /// <param name="r">SerializerReader</param>
        public void RetriveData(SerializerReader r)
        {
            // Reading this byte moves the stream past the version before the keys are read; the
            // field ver keeps its current value.
            byte ver = r.ReadByte();
            Up_1 = (Keys)r.ReadInt();
            Down_1 = (Keys)r.ReadInt();
            Left_1 = (Keys)r.ReadInt();
            Right_1 = (Keys)r.ReadInt();
            Jump = (Keys)r.ReadInt();
            Action = (Keys)r.ReadInt();
            MusicVolume = r.ReadInt();
            SoundVolume = r.ReadInt();
            EffectVolume = r.ReadInt();
            // The two bools come last, after the three volume ints, matching the write order in
            // SaveData.
            FullScreen = r.ReadBool();
            SpecialUpdate = r.ReadBool();
        }
    }
}
