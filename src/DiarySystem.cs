/*
 * Static lookup of DiaryItem entries by name, filled by Initialize from a serialized dictionary.
 * Initialize must run before ItemExist or GetItem, because both read DiaryLibrary directly.
 */
using System.Collections.Generic;

namespace Cleaner
{
    public static class DiarySystem
    {
        public static Dictionary<string, DiaryItem> DiaryLibrary;

        public static bool ItemExist(string _ItemName)
        {
            if (DiaryLibrary.ContainsKey(_ItemName)) return true;
            else return false;
        }
        public static DiaryItem GetItem(string _ItemName)
        {
            // An unknown name returns null instead of throwing KeyNotFoundException.
            if (DiaryLibrary.ContainsKey(_ItemName)) return DiaryLibrary[_ItemName];
            else return null;
        }
        public static void Initialize(string _FilePatch)
        {
            try
            {
                DiaryLibrary = GameSerializer.Deserialize<Dictionary<string, DiaryItem>>(_FilePatch, GameServices.StaticMemory);
            }
            catch
            {
                // If loading or deserializing fails for any reason, the library becomes empty, so
                // later lookups find nothing.
                DiaryLibrary = new Dictionary<string, DiaryItem>();
            }


        }





    }
}
