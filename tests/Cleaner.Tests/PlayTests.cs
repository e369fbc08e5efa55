/*
 * Drives the game one 1/60-second step at a time through GameStart's frame loop and clicks. It
 * checks the level map, the shipped level_1, and the scoring and achievement rules. Tests start
 * from OnMap, which puts a fresh profile into slot 1 as both the stored and the current profile,
 * or from Play, which then loads level_1 and waits for the level screen. Find gathers one world's
 * objects so Touch can put the player on one, and the test can check the level, player and profile
 * counters. Saved reads slot 1's profile back from disk, so asserts see what was actually written.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Xunit;
using Keys = Microsoft.Xna.Framework.Input.Keys;

namespace Cleaner.Tests
{
    /// <summary>
    /// The level map, playing the shipped level (Data/Levels/level_1.lvl, made by tools/DataMaker) and leaving or
    /// finishing it, driven as MyGame.MyUpdate drives the game; after a run and a jump on the keys, the player is
    /// moved onto the objects he touches.
    /// </summary>
    public class PlayTests
    {
        /// <summary>
        /// Profile slot shared by every test: OnMap overwrites it and Saved reads its file,
        /// profile_1.drv.
        /// </summary>
        const int Slot = 1;

        /// <summary>One step of the game loop. Keys are down in this step only (a step with them up follows).</summary>
        static void Frame(params Keys[] Down)
        {
            // Each step advances the game by 1/60 s; when keys are given, one more step with no
            // keys follows, so Frame(Keys.R) runs two steps and Frame() runs one.
            GameStart.Frame(1 / 60.0, Down);
            if (Down.Length > 0)
                Frame();
        }

        /// <summary>
        /// Done is checked before each step, so a condition already true runs no frames; after Max
        /// steps (600, ten seconds of game time) the assert fails the test instead of looping
        /// forever.
        /// </summary>
        static void FramesUntil(Func<bool> Done, int Max = 600)
        {
            for (int i = 0; i < Max && !Done(); i++)
                Frame();
            Assert.True(Done());
        }

        static void FramesUntil(EMenuMode Mode)
        {
            // The reload screen must also be inactive, so a mode reached while the loading screen
            // still runs does not end the wait.
            FramesUntil(() => GameControl.MenuMode == Mode && !GameServices.ReloadScreen.IsActive);
        }

        /// <summary>A new profile in the slot, selected, on the map in the given difficulty.</summary>
        static GameProfile OnMap(bool Hard = false)
        {
            MyGame Game = GameStart.Game;
            GameProfile P = new GameProfile(Slot);
            P.ProfileName = "Player";
            // The profile is marked filled and past its first run, then set both in the profile
            // table and as the current profile, so the map and any later save use the same object.
            P.IsEmpty = false;
            P.FirstRun = false;
            ProfileMenager.Profiles[Slot] = P;
            ProfileMenager.CurrentProfile = P;
            // Both modes are global, so they are set here to keep a mode left by an earlier test
            // out of scoring and checkpoints.
            Scene.YOUNGMODE = false;
            Scene.HARDMODE = Hard;
            MenuTests.OnScreen(EMenuMode.LevelChoice);
            return P;
        }

        /// <summary>The shipped level, loaded by the loading screen as a click on its map button starts it.</summary>
        static Level Play(bool Hard = false)
        {
            OnMap(Hard);
            GameServices.GameLoader.LoadLevel("level_1", "Forest_Bg.bg_1");
            // Play returns the level only after the mode is Level and loading has ended, so
            // callers can use its worlds and player at once.
            FramesUntil(EMenuMode.Level);
            return GameServices.CurrentLevel;
        }

        /// <summary>
        /// Order of search: the static control objects, then control objects, creatures and
        /// switchers; the first object of type T wins, and with no match the cast of List.Find's
        /// null gives null for a class type.
        /// </summary>
        static T Find<T>(SceneObiects World)
        {
            List<IControlObiect> All = new List<IControlObiect>();
            World.StaticControlObiects.GetAllObjects(ref All);
            List<object> Objects = new List<object>(All);
            Objects.AddRange(World.ControlObiects);
            Objects.AddRange(World.Creatures);
            Objects.AddRange(World.Switchers);
            return (T)Objects.Find(O => O is T);
        }

        /// <summary>Puts the player on the object and runs a few frames, the first with the keys down.</summary>
        static void Touch(Level L, IObiect Object, params Keys[] Down)
        {
            // The cast throws for an object that is not an IDrawAbleComponent; with keys, Touch
            // runs four steps (keys down, release, two plain), without keys three.
            L.MyPlayer.Position = ((IDrawAbleComponent)Object).Position;
            Frame(Down);
            Frame();
            Frame();
        }

        static GameProfile Saved()
        {
            // Reading the file rather than ProfileMenager.CurrentProfile shows what a save really
            // wrote.
            return GameSerializer.Deserialize<GameProfile>(ProfileMenager.ProfilePatch + "profile_" + Slot + ".drv", GameServices.StaticMemory);
        }

        [Fact]
        public void MapDifficultyAndLevelButtonLoadTheShippedLevelAndBackSavesTheProfile()
        {
            GameProfile P = OnMap();
            LevelChoice Map = GameServices.MyGameMenu.Mountain;
            LevelButton Button = Find<LevelButton>(Map.MyObiects);
            BonusButton Bonus = Find<BonusButton>(Map.MyObiects);
            Assert.True(Button.Visible);
            Assert.True(GameServices.TextureSystem.TextureExist(Button.SplashScreenTexture));
            Assert.Equal(Button.MyAchievement, Bonus.RequiredAchievement);

            // HardModeButton is a private field reached by name; clicking it sets the global hard
            // mode, which is why the level loaded below has AutoDie on.
            GameStart.Click(GameStart.Field<IAreaObject>(Map, "HardModeButton"));
            Assert.True(Scene.HARDMODE);
            // The map's camera starts at its bottom left, where the buttons are.
            Map.MyCamera.SetHidePosition(new Vector2(100, 2300));
            Frame();
            // The bonus stays shut until the level is finished with a medal.
            GameStart.Click(Bonus, true);
            // The loading screen staying inactive is how the test sees that the shut bonus refused
            // the click.
            Assert.False(GameServices.ReloadScreen.IsActive);
            GameStart.Click(Button, true);
            FramesUntil(EMenuMode.Level);
            Assert.Equal("level_1", GameServices.CurrentLevel.LevelName);
            Assert.Equal("level_1", GameServices.CurrentLevel.LevelAchievement);
            Assert.True(GameServices.CurrentLevel.AutoDie);

            // OnMap here also sets hard mode back off; the profile is flagged for saving so that
            // pressing Back must write it, and Saved then finds 5 deaths on disk.
            P = OnMap();
            P.NeedSaveThis = true;
            P.TotalDeaths = 5;
            GameStart.Click(GameStart.Field<IAreaObject>(Map, "BackButton"));
            FramesUntil(EMenuMode.Menu);
            Assert.Equal(5, Saved().TotalDeaths);
        }

        [Fact]
        public void PlayerCollectsUsesSwitchesWorldsAndRespawnsAtTheCheckpoint()
        {
            Level L = Play();
            Player P = L.MyPlayer;
            SceneObiects W = L.LevelWorlds[0];
            // The settings' Right key runs him right, their Jump key takes him off the ground.
            FramesUntil(() => P.IsOnGround);
            float X = P.Position.X;
            // Ten presses, each one frame down and one up, must carry him more than 10 units
            // right.
            for (int i = 0; i < 10; i++)
                Frame(GameServices.Settings.Right_1);
            Assert.True(P.Position.X > X + 10);
            float Y = P.Position.Y;
            Frame(GameServices.Settings.Jump);
            // Y grows downward on screen, so leaving the ground makes Y smaller.
            Assert.True(P.Position.Y < Y);
            Touch(L, Find<ToxinSmall>(W));
            Touch(L, Find<Gem>(W));
            // The small toxin counts 1 and the gem gives 1 medal point.
            Assert.Equal(1, L.ToxinColected);
            Assert.Equal(1, L.MedalPoints);
            Touch(L, Find<GameKey>(W));
            Assert.Equal(1, P.MyKeys);
            Touch(L, Find<Door>(W));
            // The door uses up the key he carries, taking MyKeys from 1 back to 0.
            Assert.Equal(0, P.MyKeys);
            CheckPoint Check = Find<CheckPoint>(W);
            Touch(L, Check);
            // In normal mode a checkpoint makes its own position the return point; the hard mode
            // test expects the opposite.
            Assert.Equal(Check.Position, P.ReturnPosition);
            GameSwitch Lever = Find<GameSwitch>(W);
            // The lever and the helper react only to E, so Touch holds E on its first step.
            Touch(L, Lever, Keys.E);
            Assert.True(Lever.IsOn);
            HelperMonster Helper = Find<HelperMonster>(W);
            Assert.Equal("helper_1", Helper.DialogKey);
            Touch(L, Helper, Keys.E);
            Assert.True(Helper.DialogStarted);
            Touch(L, Find<SecretArea>(W));
            Assert.Equal(1, L.SecretAreaCount);

            // Big toxins are the demon's: R takes him into the other world, where this one stands.
            FramesUntil(() => L.WorldChangeEffect.CanReload);
            Frame(Keys.R);
            FramesUntil(() => L.WorldType == ECurrentWorld.DemonWorld && !P.PrepareToChange);
            Touch(L, Find<Toxin>(L.LevelWorlds[1]));
            // 31 is the small toxin's 1 plus 30 for the big one.
            Assert.Equal(31, L.ToxinColected);
            FramesUntil(() => L.WorldChangeEffect.CanReload);
            Frame(Keys.R);
            FramesUntil(() => L.WorldType == ECurrentWorld.NormalWorld && !P.PrepareToChange);

            Touch(L, Find<PureCreature>(W));
            // The monster's touch leaves him 2 hit points; dying then counts 1 death and respawns
            // him at the checkpoint with 3.
            Assert.Equal(2, P.HpCount);
            P.PrepareDie(true);
            // The wait ends when he is alive again and no longer being moved to the return point.
            FramesUntil(() => P.IsAlive && !P.ChangeMyPosition);
            Assert.Equal(1, L.DieCount);
            Assert.Equal(3, P.HpCount);
            Assert.Equal(Check.Position, P.Position);

            Teleport Portal = Find<Teleport>(W);
            Touch(L, Portal);
            // The teleport takes frames; once it ends he stands at the portal's TeleportPosition.
            FramesUntil(() => !P.PrepareToTeleport);
            Assert.Equal(Portal.TeleportPosition, P.Position);
        }

        [Fact]
        public void PauseResumesOnCancelAndLeavesToTheMapOnOkWithTheRunInTheTotals()
        {
            Level L = Play();
            Touch(L, Find<Gem>(L.LevelWorlds[0]));
            // Escape opens the pause form, seen as the level form going inactive; Cancel gives
            // control back to it.
            Frame(Keys.Escape);
            Assert.False(L.MyForm.IsActive);
            GameStart.Click(GameStart.Field<IAreaObject>(L, "ButtonCancel"));
            Assert.True(L.MyForm.IsActive);
            Frame(Keys.Escape);
            // A second Escape reopens the form and Ok leaves to the map; the run's gem, its time
            // and the save flag must then be in the profile.
            GameStart.Click(GameStart.Field<IAreaObject>(L, "ButtonOk"));
            FramesUntil(EMenuMode.LevelChoice);
            GameProfile P = ProfileMenager.CurrentProfile;
            Assert.Equal(1, P.TotalGemColected);
            Assert.True(P.TotalGameTime > 0);
            Assert.True(P.NeedSaveThis);
        }

        [Fact]
        public void FinishingTheLevelScoresEarnsItsAchievementSavesAndUnlocksTheDiaryEntry()
        {
            Level L = Play();
            Touch(L, Find<Gem>(L.LevelWorlds[0]));
            // The one gem is all the points the level asks for, so finishing with no deaths must
            // give the Crown.
            Touch(L, Find<EndLevel>(L.LevelWorlds[0]));
            FramesUntil(EMenuMode.LevelStatictic);

            // Read from disk, so this checks that the result was saved under the level's
            // achievement key.
            SavedProfile Result = Saved().PlayerAchie["level_1"];
            Assert.Equal(EMedals.Crown, Result.Medal);
            Assert.True(Result.NoDead);
            Assert.Equal(GameServices.Statistic.TotalPointsValue, Result.Points);
            Assert.NotEqual("", Result.AchieTime);
            Assert.Equal(new[] { "story_1" }, Saved().DiaryKeysList);
            // NowyWpis marks the newly unlocked diary entry; opening the diary below must clear
            // it.
            Assert.True(ProfileMenager.CurrentProfile.NowyWpis);

            Frame(Keys.Enter);
            FramesUntil(EMenuMode.LevelChoice);
            Diary Book = GameServices.MyGameMenu.MyDiary;
            // The text is cleared first, so a non-zero size afterwards proves that opening the
            // diary wrote it again.
            Book.Text.Clear();
            GameStart.Click(GameStart.Field<IAreaObject>(GameServices.MyGameMenu.Mountain, "Dziennik"));
            FramesUntil(EMenuMode.Diary);
            Assert.False(ProfileMenager.CurrentProfile.NowyWpis);
            Assert.True(Book.Text.Size.X > 0);
        }

        [Fact]
        public void MedalAndPointsComeFromGemsToxinsDeathsAndTime()
        {
            Level L = Play();
            // Each expected sum starts from 100 per toxin, 300 per gem, minus 100 per death and 3
            // per second; the extra terms come only with a medal, and easy mode gets neither medal
            // nor extras.
            L.BronzeMedal = 1; L.SilverMedal = 2; L.GoldMedal = 3; L.MedalPointsCount = 4;
            LevelStatistic S = GameServices.Statistic;
            // gems, toxins, deaths, seconds, easy mode -> medal, points
            var Cases = new[]
            {
                Tuple.Create(4, 31, 0, 10, false, EMedals.Crown, 3100 + 1200 - 30 + 4000 + 7000 + 4000),
                Tuple.Create(4, 24, 1, 10, false, EMedals.Diamond, 2400 + 1200 - 100 - 30 + 5400),
                Tuple.Create(2, 25, 2, 100, false, EMedals.Silver, 2500 + 600 - 200 - 300 + 2800 + 4000),
                Tuple.Create(0, 0, 3, 200, false, EMedals.None, 0),
                Tuple.Create(4, 31, 0, 10, true, EMedals.None, 3100 + 1200 - 30),
            };
            foreach (var C in Cases)
            {
                L.MedalPoints = C.Item1; L.ToxinColected = C.Item2; L.DieCount = C.Item3;
                L.TimeEnd = TimeSpan.FromSeconds(C.Item4);
                Scene.YOUNGMODE = C.Item5;
                // As the check after the loop shows, each call also saves a result to the profile.
                S.PrepareStatistic(L);
                Assert.Equal(C.Item6, S.Medal);
                Assert.Equal(C.Item7, S.TotalPointsValue);
            }
            // The profile keeps the best of them.
            Assert.Equal(EMedals.Crown, Saved().PlayerAchie["level_1"].Medal);
            // The Crown case's points are kept, although later cases scored lower.
            Assert.Equal(3100 + 1200 - 30 + 4000 + 7000 + 4000, Saved().PlayerAchie["level_1"].Points);
            // The last case left young mode on.
            Scene.YOUNGMODE = false;
        }

        [Fact]
        public void AnAchievementNeedsItsRequiredOnesAndEarningOneEarnsThoseThatWaitedForIt()
        {
            GameProfile P = OnMap();
            Achievement First = new Achievement { Key = "first" }, Second = new Achievement { Key = "second" };
            // Second needs first; first lists second in RootAchievements, the link through which
            // earning first also earns second.
            Second.Required.Add("first");
            First.RootAchievements.Add("second");
            P.Achievements = new Dictionary<string, Achievement> { { "first", First }, { "second", Second } };

            // Earning second before first does nothing, not even an entry in PlayerAchie.
            Second.Earn(P, 0);
            Assert.False(Second.IsEarned);
            Assert.Empty(P.PlayerAchie);
            First.Earn(P, 0);
            Assert.True(First.IsEarned);
            Assert.True(Second.IsEarned);
            // Keys come in earning order: first, then second.
            Assert.Equal(new[] { "first", "second" }, P.PlayerAchie.Keys);
        }

        [Fact]
        public void AJumperWithNoJumpAnimationGoesOnAfterTheBounce()
        {
            Level L = Play();
            // The jumper stands 300 units right of the player; 60 steps give it one second of game
            // time to leave IsFire.
            NGCreatureJumper J = new NGCreatureJumper("Swamp_Animations.mushro_", GameServices.StaticMemory, "Potwor wybijacz", L.MyPlayer.Position + new Vector2(300, 0), L);
            L.MyObiects.AddObiect(J);
            J.PobierzOstatniaAkcje();
            for (int i = 0; i < 60; i++)
                Frame();
            Assert.NotEqual(ECreature.IsFire, GameStart.Field<ECreature>(J, "Mode"));
        }

        [Fact]
        public void SpikesStayOutAndInForTheirOwnTimes()
        {
            Play();
            WychodzaceKolce Spikes = new WychodzaceKolce("Cemetery_Objects.thorn_appear", GameServices.StaticMemory, "Wychodzace kolce 1x1", Vector2.Zero);
            // With both wait times at 1 and steps of 0.6 s, the first update (0.6 s in) still
            // shows the spikes and the second (1.2 s in) is past the visible time and hides them.
            Spikes.VisibleWaitTime = 1;
            Spikes.HideWaitTime = 1;
            MyGameTime Time = new MyGameTime();
            Time.SetTime(TimeSpan.Zero, TimeSpan.FromSeconds(0.6), false);
            Spikes.Update(Time, false);
            Assert.True(GameStart.Field<bool>(Spikes, "ObiectVisible"));
            Spikes.Update(Time, false);
            Assert.False(GameStart.Field<bool>(Spikes, "ObiectVisible"));
        }

        [Fact]
        public void ATimeAchievementIsEarnedWithinItsLimitOnly()
        {
            GameProfile P = OnMap();
            Achievement Fast = new Achievement { Key = "fast", MyType = EAchievementType.Time, MyValue = 120 };
            Achievement Slow = new Achievement { Key = "slow", MyType = EAchievementType.Time, MyValue = 120 };
            P.Achievements = new Dictionary<string, Achievement> { { "fast", Fast }, { "slow", Slow } };

            // MyValue 120 is the limit: 100 is within it and earns, 130 is over it and earns
            // nothing.
            P.EarnAchievement("fast", 100);
            P.EarnAchievement("slow", 130);
            Assert.Equal(new[] { "fast" }, P.PlayerAchie.Keys);
        }

        [Fact]
        public void HardModeIgnoresCheckpointsAndDeathRestartsTheLevelAddingTheRunToTheTotals()
        {
            Level L = Play(Hard: true);
            Player P = L.MyPlayer;
            Vector2 Start = P.Position;
            Assert.True(L.AutoDie);
            Touch(L, Find<Gem>(L.LevelWorlds[0]));
            Touch(L, Find<CheckPoint>(L.LevelWorlds[0]));
            // In hard mode the checkpoint leaves the return point at the start.
            Assert.Equal(Start, P.ReturnPosition);

            P.PrepareDie(true);
            // DieCount back at 0 means the level restarted instead of counting a death; the death
            // and the gem go into the profile totals, and the level's gem points reset.
            FramesUntil(() => L.DieCount == 0 && P.IsAlive);
            Assert.Equal(0, L.MedalPoints);
            Assert.Equal(Start, P.Position);
            Assert.Equal(1, ProfileMenager.CurrentProfile.TotalDeaths);
            Assert.Equal(1, ProfileMenager.CurrentProfile.TotalGemColected);
            Assert.Equal(EMenuMode.Level, GameControl.MenuMode);
        }
    }
}
