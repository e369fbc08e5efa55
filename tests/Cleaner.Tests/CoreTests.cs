using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Xunit;

namespace Cleaner.Tests
{
    /// <summary>Core classes the start rests on: the dialog library and the texture library.</summary>
    public class CoreTests
    {
        [Fact]
        public void DialogSystemWithNoFileHasOnlyTheDefaultDialog()
        {
            MyGame Game = GameStart.Game;
            // GetTempFileName creates an empty file. Deleting it leaves a unique path with no file
            // at it, which is the case under test.
            string File = Path.GetTempFileName();
            System.IO.File.Delete(File);
            try
            {
                DialogSystem.Initialize(File);
                Assert.Null(DialogSystem.GetDialog("helper_1"));
                Assert.Equal("This object does not have any dialog set yet", DialogSystem.GetDialog("Default").DialogLibrary[0].Text);
            }
            finally
            {
                // DialogSystem is static, so the project's dialog file is read again. Otherwise
                // later tests would see the library built from no file.
                DialogSystem.Initialize("Data/Profiles/Dialogue.dgi");
            }
        }

        [Fact]
        public void TextureLibraryGivesAKeysFramesAndCentreAndFailsOnAKeyItLacks()
        {
            MyGame Game = GameStart.Game;
            // The trailing "/" is needed because the path is joined by plain concatenation below
            // (Folder + "Libray.drv").
            string Folder = Path.Combine(Path.GetTempPath(), "cleaner-libray-" + System.Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(Folder);
            try
            {
                TextureSystemMenager Made = new TextureSystemMenager();
                Made.CreateNewLibray();
                FolderID Test = new FolderID { Name = "Test", Patch = "Textures/Test/" };
                Test.FileName.Add("anim", new FileID
                {
                    MipMapName = "anim", ImageType = "png", FramesX = 3, FramesY = 1, Width = 150, Height = 30, FrameWidth = 50, FrameHeight = 30,
                    CollisionX = 4, CollisionY = 5, CollisionWidth = 40, CollisionHeight = 20, FrameChangeTime = 80
                });
                Made.AddNewFolder(Test);
                Made.SaveLibrayToFile(Folder, "Libray.drv");

                TextureSystemMenager Read = new TextureSystemMenager(Folder + "Libray.drv");
                GameTexture Texture = Read.GetTexture("Test.anim", Game.Content);
                Assert.NotNull(Texture.Texture);
                Assert.Equal("Test.anim", Texture.Key);
                Assert.Equal(new[] { 3, 150, 30, 50, 30, 4, 5, 40, 20 }, new[] { Texture.FramesX, Texture.Width, Texture.Height,
                    Texture.FrameWidth, Texture.FrameHeight, Texture.CollisionX, Texture.CollisionY, Texture.CollisionWidth, Texture.CollisionHeight });
                Assert.Equal(80f, Texture.FrameChangeTime);
                // The centre is half of one frame, 50 x 30 → (25, 15), not half of the whole 150 x
                // 30 image.
                Assert.Equal(new Vector2(25, 15), Texture.Center);

                // A file name missing from a known folder and a folder that is not there both
                // throw.
                Assert.Throws<KeyNotFoundException>(() => Read.GetTexture("Test.none", Game.Content));
                Assert.Throws<KeyNotFoundException>(() => Read.GetTexture("None.anim", Game.Content));
            }
            finally
            {
                Directory.Delete(Folder, true);
            }
        }
    }
}
