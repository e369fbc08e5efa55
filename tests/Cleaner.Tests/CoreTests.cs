/*
 * Checks core game classes against the shared game from GameStart.Game and its content: dialogs
 * read from a missing file, a texture library written and read back, game time, an audio cue's
 * side, a text added to a scene layer and a trail's save and load. The dialog system and Scene's
 * layers are static, so the dialog test reloads the shipped file afterwards and the layer test
 * compares counts rather than contents.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework;
using Xunit;

namespace Cleaner.Tests
{
    /// <summary>Core classes the start and play rest on: the dialog and texture libraries, time, sound, texts, trails.</summary>
    public class CoreTests
    {
        [Fact]
        public void DialogSystemWithNoFileHasOnlyTheDefaultDialog()
        {
            MyGame Game = GameStart.Game;
            // GetTempFileName creates an empty file; deleting it leaves a fresh path with no file
            // behind it, which is the case under test.
            string File = Path.GetTempFileName();
            System.IO.File.Delete(File);
            try
            {
                DialogSystem.Initialize(File);
                Assert.Null(DialogSystem.GetDialog("helper_1"));
                // With no file the library still answers "Default", whose first entry holds the
                // built-in text, while any other key gives null.
                Assert.Equal("This object does not have any dialog set yet", DialogSystem.GetDialog("Default").DialogLibrary[0].Text);
            }
            finally
            {
                // DialogSystem is static, so the shipped file is loaded again even when an
                // assertion failed, leaving later tests the real dialogs.
                DialogSystem.Initialize("Data/Profiles/Dialogue.dgi");
            }
        }

        [Fact]
        public void TextureLibraryGivesAKeysFramesAndCentreAndFailsOnAKeyItLacks()
        {
            MyGame Game = GameStart.Game;
            // The GUID keeps each run's folder apart; the trailing slash matters because folder
            // and file name are later joined by plain concatenation.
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

                // A second manager built from the file, so every value checked below has gone
                // through the file and not the first manager's memory.
                TextureSystemMenager Read = new TextureSystemMenager(Folder + "Libray.drv");
                GameTexture Texture = Read.GetTexture("Test.anim", Game.Content);
                Assert.NotNull(Texture.Texture);
                Assert.Equal("Test.anim", Texture.Key);
                Assert.Equal(new[] { 3, 150, 30, 50, 30, 4, 5, 40, 20 }, new[] { Texture.FramesX, Texture.Width, Texture.Height,
                    Texture.FrameWidth, Texture.FrameHeight, Texture.CollisionX, Texture.CollisionY, Texture.CollisionWidth, Texture.CollisionHeight });
                Assert.Equal(80f, Texture.FrameChangeTime);
                // Center is half a frame, not half the 150-wide sheet: 50 / 2 = 25 and 30 / 2 =
                // 15.
                Assert.Equal(new Vector2(25, 15), Texture.Center);

                // A missing entry in a known folder and an unknown folder both end in
                // KeyNotFoundException.
                Assert.Throws<KeyNotFoundException>(() => Read.GetTexture("Test.none", Game.Content));
                Assert.Throws<KeyNotFoundException>(() => Read.GetTexture("None.anim", Game.Content));
            }
            finally
            {
                Directory.Delete(Folder, true);
            }
        }

        [Fact]
        public void TimeSetInSecondsIsReadBack()
        {
            MyGameTime Time = new MyGameTime();
            Time.SetTime(0.25, true);
            Assert.Equal(0.25, Time.TotalSeconds);
            Assert.True(Time.IsRunningSlowly);
        }

        [Fact]
        public void ACueWithNoPositionStaysCentredWhateverItsEffect()
        {
            Microsoft.Xna.Framework.Audio.SoundEffect Sound = GameStart.Game.Content.Load<Microsoft.Xna.Framework.Audio.SoundEffect>("flat");
            // Both vectors are zero while the 3D effect is asked for; the cue is still expected on
            // both sides.
            AudioCue Cue = AudioCue.GetCue(null, Sound, "flat", 1f, false, Vector3.Zero, Vector3.Zero, false, EAudioEffect.Effect3D);
            Assert.Equal(EAudioSide.Both, Cue.AudioSide);
        }

        [Fact]
        public void AnInterfaceTextGoesToTheInterfaceLayer()
        {
            MyGame Game = GameStart.Game;
            // Layers and LayerInterface are private static fields of Scene, read by reflection so
            // the test can count what DrawMessage adds.
            var Layers = (List<IDrawAbleComponent>[])typeof(Scene).GetField("Layers", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            int Interface = (int)typeof(Scene).GetField("LayerInterface", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            int Count = Layers[Interface].Count;
            GameString.DrawMessage("napis", Vector2.Zero, 2, Color.White, false, 0, true, true);
            // The count taken before makes the check hold whatever earlier tests left on the
            // interface layer.
            Assert.Equal(Count + 1, Layers[Interface].Count);
        }

        [Fact]
        public void ATrailKeepsItsOffsetThroughSaveAndLoad()
        {
            MyGame Game = GameStart.Game;
            GameString Owner = new GameString(false);
            BoltParticle Trail = BoltParticle.GetParticle(EBoltPatricle.DomyslnaExplozja, Owner);
            Trail.Offest = new Vector2(12, -8);
            SerializerWriter W = new SerializerWriter();
            Trail.SaveData(W);
            // One short is read off first, ahead of what RetriveData reads.
            SerializerReader R = new SerializerReader(W.m.ToArray());
            R.ReadShort();
            BoltParticle Back = new BoltParticle { MyObiect = Owner };
            Back.RetriveData(R);
            Assert.Equal(new Vector2(12, -8), Back.Offest);
        }
    }
}
