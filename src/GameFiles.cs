/*
 * Keeps the game's storage paths under the user's documents folder and wraps basic file and folder
 * operations. Initialize must run first: until then every path is empty, so CreateGameFolders
 * would build its tree relative to the working directory.
 */
using System;
using System.IO;



namespace Cleaner
{
    public static class GameFiles
    {

        public static string MyDocumentPatch="";
        public static string MyProfilePatch = "";
        public static string MyGameFiles = "";
        public static string MyScreenShots = "";
        public static bool FileExist(string filepatch)
        {
            return System.IO.File.Exists(filepatch); 
        }

        public static bool FolderExist(string folderpatch)
        {
            return System.IO.Directory.Exists(folderpatch);   
        }

        public static void CreateFolder(string patch)
        {
            System.IO.Directory.CreateDirectory(patch);
        }

        public static void FileCopy(string Orgpatch, string Npatch, bool Overwrite)
        {
          	// Copy failures of any kind, such as an existing target with Overwrite false or a
          	// missing source, are silently ignored.
          	try
            {
                System.IO.File.Copy(Orgpatch, Npatch, Overwrite);
            }
            catch
            {
            }
        }

        public static bool FileRemove(string filepatch)
        {
          	// Returns true only when the file existed and is gone after Delete. A missing file
          	// gives false, and exceptions from Delete are not caught.
          	if (FileExist(filepatch))
            {
                System.IO.File.Delete(filepatch);
                return (!FileExist(filepatch));
            }
            return false;
        }


        public static void CreateGameFolders()
        {
          	// The "Milarel" check is kept separate, but CreateDirectory also creates missing
          	// parents, so the Profiles call alone would create it as well.
          	if (!FolderExist(MyDocumentPatch + "Milarel"))
            {
                CreateFolder(MyDocumentPatch + "Milarel");
            }
            if (!FolderExist(MyDocumentPatch + "Milarel/Stonerid/Profiles"))
            {
                CreateFolder(MyDocumentPatch + "Milarel/Stonerid/Profiles");
            }
            if (!FolderExist(MyDocumentPatch + "Milarel/Stonerid/Profiles/Old"))
            {
                CreateFolder(MyDocumentPatch + "Milarel/Stonerid/Profiles/Old");
            }
            if (!FolderExist(MyDocumentPatch + "Milarel/Stonerid/Screenshots"))
            {
                CreateFolder(MyDocumentPatch + "Milarel/Stonerid/Screenshots");
            }
        }

        public static void Initialize()
        {
            // The Personal folder gets a trailing slash and forward slashes. For example, C:\Docs
            // becomes C:/Docs/, and the profile path becomes C:/Docs/Milarel/Stonerid/Profiles/.
            MyDocumentPatch = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            MyDocumentPatch += "/";
            MyDocumentPatch = MyDocumentPatch.Replace('\\', '/');
            // The derived paths are built from the already normalized prefix, so each of them ends
            // in a slash and uses forward slashes.
            MyProfilePatch = MyDocumentPatch + "Milarel/Stonerid/Profiles/";
            MyGameFiles = MyDocumentPatch + "Milarel/Stonerid/";
            MyScreenShots = MyDocumentPatch + "Milarel/Stonerid/Screenshots/";
            MyDocumentPatch = MyDocumentPatch.Replace('\\','/');
        }
    }

}
