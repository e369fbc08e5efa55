using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Cleaner
{
    /// <summary>
    /// Writes the files of Data/ that the game needs and the first commit does not ship, with the game's own
    /// classes. Run from the project root: mono tools/DataMaker/bin/Debug/net48/DataMaker.exe
    /// </summary>
    internal static class DataMaker
    {
        static void Main(string[] args)
        {
            Directory.CreateDirectory("Data");
            MakeLibray("src", "Data/");
        }

        /// <summary>
        /// Texture library: every "Folder.Name" key that the sources name, each a blank placeholder of one frame.
        /// </summary>
        static void MakeLibray(string sources, string patch)
        {
            SortedDictionary<string, SortedSet<string>> keys = new SortedDictionary<string, SortedSet<string>>();
            Regex key = new Regex("\"([A-Z][A-Za-z0-9]*(?:_[A-Za-z0-9]+)*)\\.([A-Za-z0-9_]+)\"");
            foreach (string file in Directory.GetFiles(sources, "*.cs", SearchOption.AllDirectories))
            {
                foreach (Match m in key.Matches(File.ReadAllText(file)))
                {
                    string folder = m.Groups[1].Value;
                    if (folder == "Microsoft" || folder == "Cleaner" || folder == "Folder" || folder == "Editor")
                        continue;
                    if (!keys.ContainsKey(folder))
                        keys.Add(folder, new SortedSet<string>());
                    keys[folder].Add(m.Groups[2].Value);
                }
            }

            TextureSystemMenager system = new TextureSystemMenager();
            system.CreateNewLibray();
            foreach (KeyValuePair<string, SortedSet<string>> folder in keys)
            {
                FolderID id = new FolderID();
                id.Name = folder.Key;
                id.Patch = "Textures/" + folder.Key + "/";
                int width = 64, height = 64;
                if (folder.Key.EndsWith("_Tiles")) { width = 40; height = 40; }
                if (folder.Key.EndsWith("_Bg") || folder.Key.EndsWith("_Paralax")) { width = 1280; height = 720; }
                foreach (string name in folder.Value)
                {
                    FileID file = new FileID();
                    file.MipMapName = name;
                    file.ImageType = "png";
                    file.FramesX = 1;
                    file.FramesY = 1;
                    file.Width = file.FrameWidth = file.CollisionWidth = width;
                    file.Height = file.FrameHeight = file.CollisionHeight = height;
                    id.FileName.Add(name, file);
                }
                system.AddNewFolder(id);
            }
            system.SaveLibrayToFile(patch, "Libray.drv");
            Console.WriteLine("Libray.drv: " + keys.Count + " folders");
        }
    }
}
