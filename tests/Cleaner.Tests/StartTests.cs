/*
 * Checks the first start, made once by GameStart.Game on an emptied user folder: set.stt and three
 * profile files are written there, and LoadContent leaves the game on the StartupScreen.
 */
using System.IO;
using Xunit;

namespace Cleaner.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartWithNoUserFilesCreatesSettingsAndProfilesAndReachesTheMenu()
        {
            MyGame game = GameStart.Game;
            Assert.StartsWith(GameStart.UserFolder, GameFiles.MyGameFiles);
            Assert.True(File.Exists(GameFiles.MyGameFiles + "set.stt"));
            for (int i = 0; i < 3; i++)
                Assert.True(File.Exists(GameFiles.MyProfilePatch + "profile_" + i + ".drv"));
            Assert.Equal(EMenuMode.StartupScreen, GameStart.MenuModeAtStart);
        }
    }
}
