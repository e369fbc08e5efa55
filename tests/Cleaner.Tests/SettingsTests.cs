/*
 * Each test runs inside KeepingSettings, which puts in fresh GameSettings and afterwards restores
 * the game's own object. It also pushes the kept volumes back into GameSounds and MusicMenager and
 * saves, so set.stt ends as it was. The tests click the options screen through MenuTests' helpers
 * and GameStart.Click. They then check GameServices.Settings, the sound volumes, or the file as
 * LoadSettings and GameSerializer read it. SameSettings compares the settings field by field using
 * reflection.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Cleaner.Tests
{
    /// <summary>The options screen and the settings file set.stt it writes and the start reads.</summary>
    public class SettingsTests : IDisposable
    {
        /// <summary>The screen the game was on, given back after each test.</summary>
        readonly EMenuMode Before;

        public SettingsTests()
        {
            MyGame Game = GameStart.Game;
            Before = GameControl.MenuMode;
        }

        public void Dispose()
        {
            GameControl.MenuMode = Before;
        }

        static string File { get { return GameFiles.MyGameFiles + "set.stt"; } }

        static void SameSettings(GameSettings Expected, GameSettings Actual)
        {
            // GetFields() with no flags returns public fields only, so properties and private
            // fields are not compared.
            foreach (FieldInfo Field in typeof(GameSettings).GetFields())
                Assert.Equal(Field.GetValue(Expected), Field.GetValue(Actual));
        }

        /// <summary>Runs Test on settings of its own and puts those the game had back, in memory and in set.stt.</summary>
        static void KeepingSettings(Action Test)
        {
            GameSettings Kept = GameServices.Settings;
            GameServices.Settings = new GameSettings();
            try { Test(); }
            finally
            {
                GameServices.Settings = Kept;
                // The volumes also live in the sound classes' own statics, so those are set back
                // before the settings are saved.
                GameSounds.Volume = Kept.SoundVolume;
                GameSounds.EffectVolume = Kept.EffectVolume;
                MusicMenager.Volume = Kept.MusicVolume;
                GameServices.SaveSettings();
            }
        }

        [Fact]
        public void OptionsChangeVolumesAndScreenModeAndBackWritesThemForTheNextStart()
        {
            KeepingSettings(() =>
            {
                MenuTests.OnScreen(EMenuMode.Menu);
                GameStart.Click(GameServices.MyGameMenu.MyOptions.BtOptions);
                MenuTests.FramesUntil(EMenuMode.GameOptions, 100);
                GameOptions Options = GameServices.MyGameMenu.Options;
                GameSounds.Volume = GameSounds.EffectVolume = MusicMenager.Volume = 50;
                GameStart.Click(Options.Plus[0]);
                GameStart.Click(Options.Minus[1]);
                GameStart.Click(Options.Minus[2]);
                GameStart.Click(Options.Res[0]);
                Assert.True(GameServices.Settings.FullScreen);
                System.IO.File.Delete(File);
                GameStart.Click(GameStart.Field<IAreaObject>(Options, "BackButton"));
                MenuTests.FramesUntil(EMenuMode.Menu, 100);

                GameServices.LoadSettings();
                Assert.Equal(new[] { 55, 45, 45 }, new[] { GameServices.Settings.SoundVolume, GameServices.Settings.EffectVolume, GameServices.Settings.MusicVolume });
                Assert.True(GameServices.Settings.FullScreen);

                MenuTests.OnScreen(EMenuMode.GameOptions);
                GameStart.Click(Options.Res[1]);
                Assert.False(GameServices.Settings.FullScreen);
            });
        }

        [Fact]
        public void VolumeStepsStayWithin0To100()
        {
            KeepingSettings(() =>
            {
                MenuTests.OnScreen(EMenuMode.GameOptions);
                GameOptions Options = GameServices.MyGameMenu.Options;
                GameSounds.Volume = GameSounds.EffectVolume = MusicMenager.Volume = 97;
                // Steps of 5, as the 50 to 55 above shows, would take 97 to 107; the expected 100
                // shows the cap. Likewise 3 less two steps is held at 0.
                for (int Step = 0; Step < 2; Step++)
                    for (int Row = 0; Row < 3; Row++)
                        GameStart.Click(Options.Plus[Row]);
                Assert.Equal(new[] { 100, 100, 100 }, new[] { GameServices.Settings.SoundVolume, GameServices.Settings.EffectVolume, GameServices.Settings.MusicVolume });

                GameSounds.Volume = GameSounds.EffectVolume = MusicMenager.Volume = 3;
                for (int Step = 0; Step < 2; Step++)
                    for (int Row = 0; Row < 3; Row++)
                        GameStart.Click(Options.Minus[Row]);
                // The sound classes hold volumes as floats and the settings as ints; both are
                // checked at the floor.
                Assert.Equal(new[] { 0f, 0f, 0f }, new[] { GameSounds.Volume, GameSounds.EffectVolume, MusicMenager.Volume });
                Assert.Equal(new[] { 0, 0, 0 }, new[] { GameServices.Settings.SoundVolume, GameServices.Settings.EffectVolume, GameServices.Settings.MusicVolume });
            });
        }

        [Fact]
        public void AMissingOrCorruptSettingsFileGivesTheDefaultsAndWritesThem()
        {
            KeepingSettings(() =>
            {
                foreach (bool Corrupt in new[] { false, true })
                {
                    // Values other than the defaults are saved first, so defaults after loading
                    // cannot be what was already in the file.
                    GameServices.Settings = new GameSettings { MusicVolume = 1, FullScreen = true };
                    GameServices.SaveSettings();
                    if (Corrupt)
                        System.IO.File.WriteAllText(File, "not settings");
                    else
                        System.IO.File.Delete(File);
                    GameServices.LoadSettings();
                    SameSettings(new GameSettings(), GameServices.Settings);
                    // Reading the file itself shows that loading also wrote the defaults back to
                    // set.stt.
                    SameSettings(new GameSettings(), GameSerializer.Deserialize<GameSettings>(File, GameServices.StaticMemory));
                }
            });
        }
    }
}
