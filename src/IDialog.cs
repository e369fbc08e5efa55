/*
 * DialogText holds one line of dialog together with who speaks it and a key, and it serializes
 * itself field by field. DialogSystem is a static store of DialogList objects by key. Initialize
 * reads that store from a file and falls back to an empty store if reading throws anything. It
 * also builds a one-line "Default" list. GetDialog must only be called after Initialize, because
 * the dictionary is null until then.
 */
using System;
using System.Collections.Generic;

namespace Cleaner
{
    public class DialogText : IGameSerializable
    {
        public string Text = "";
        public EDialogEmiter Emiter = EDialogEmiter.NPC;
        public string DialogKey = "";

        public short obid = 67;
        private byte ver = 1;

        public DialogText() { }

        public DialogText(string _Text, EDialogEmiter _Emiter,string _DialogKey)
        {
            Text = _Text;
            Emiter = _Emiter;
            DialogKey = _DialogKey;
        }


        /// <summary>
        /// Returns only the speaker label, not Text; an Emiter value other than NPC or Player
        /// yields an empty string.
        /// </summary>
        public override string ToString()
        {
            string temp = "";
            switch (Emiter )
            {
                case EDialogEmiter.NPC:
                    temp = "Npc";
                    break;
                case EDialogEmiter.Player:
                    temp = "Player";
                    break;
            }
            return temp;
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
        /// Wspiera zapis kolejno danych: ObID, Ver, Text, DialogKey, Emiter
        /// </summary>
        /// <param name="w">SerializerWritter</param>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);
            w.Write(Text);
            w.Write(DialogKey);
            w.Write((int)Emiter);
        }


        /// <summary>
        /// Wspiera odczyt kolejno danych: Ver, Text, DialogKey, Emiter
        /// </summary>
        /// <param name="r">SerializerReader</param>
        public void RetriveData(SerializerReader r)
        {
            // Reading starts at the version byte, so the stream must already be past the ObID that
            // SaveData writes first; the version is read but no field depends on it.
            byte ver = r.ReadByte();
            Text = r.ReadString();
            DialogKey=r.ReadString();
            Emiter=(EDialogEmiter)r.ReadInt();
        }

    }

    /// <summary>
    /// Przechowuje biblioteke dialogow
    /// </summary>
    public static class DialogSystem
    {
        private static Dictionary<string, DialogList> DialogLibrary;

        private static DialogList DefauiltDialog;


        public static DialogList GetDialog(string _DialogKey)
        {
            // Checked before the library, so "default" in any letter case always returns the
            // built-in list, even if the file holds an entry under that key; a null key throws
            // here.
            if (_DialogKey.ToLower() == "default")
            {
                return DefauiltDialog;
            }
            if (DialogLibrary.ContainsKey(_DialogKey))
            {
                return DialogLibrary[_DialogKey];
            }
            else
            {
                // Unknown keys return null rather than the default list, so callers must handle
                // null.
                return null;
            }
        }



        public static void Initialize(string _FilePatch)
        {
            try
            {
                DialogLibrary = GameSerializer.Deserialize<Dictionary<string, DialogList>>(_FilePatch, GameServices.StaticMemory);
            }
            catch
            {
                DialogLibrary = new Dictionary<string, DialogList>();
            }

            // Rebuilt on every Initialize call, whether or not the file loaded.
            DefauiltDialog =new DialogList("Default");

            DefauiltDialog.AddDialogText("This object does not have any dialog set yet", EDialogEmiter.Player);

        }

    }

}
