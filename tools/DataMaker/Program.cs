using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    /// <summary>
    /// Writes the files of Data/ that the game needs and the first commit does not ship, with the game's own
    /// classes. Run from the project root, on a display: xvfb-run -a mono tools/DataMaker/bin/Debug/net48/DataMaker.exe
    /// </summary>
    internal static class DataMaker
    {
        static void Main(string[] args)
        {
            Directory.CreateDirectory("Data");
            MakeLibray("src", "Data/");
            StartGame();
            Directory.CreateDirectory("Data/profiles");
            Directory.CreateDirectory("Data/Profiles");
            Directory.CreateDirectory("Data/Levels");
            Directory.CreateDirectory("Data/Scene");
            MakeAchievements("Data/profiles/Achievements.drv");
            MakeDialogs("Data/Profiles/Dialogue.dgi");
            MakeDiary("Data/Profiles/Diary.dia");
            MakeLevel("Data/Levels/" + LevelName + ".lvl");
            MakeMountain("Data/Scene/mountain.drv");
        }

        // The shipped level and the keys that tie it to the map, the achievements, the dialogs and the diary.
        const string LevelName = "level_1";
        const string HelperDialog = "helper_1";
        const string StoryKey = "story_1";

        /// <summary>
        /// Starts the game up to the end of LoadContent (as Program.Main does), so that the game's objects can be
        /// made: they load their textures through GameServices and its memory managers.
        /// </summary>
        static void StartGame()
        {
            MyGame game = new MyGame();
            typeof(MyGame).GetMethod("Initialize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(game, null);
        }

        /// <summary>
        /// Achievements read by GameProfile: the level's own one, as the achievement editor adds it.
        /// </summary>
        static void MakeAchievements(string file)
        {
            Achievement a = new Achievement();
            a.Key = LevelName;
            a.Title.Append("Forest");
            a.Description.Append("Finish the forest level.");
            a.MyType = EAchievementType.Normal;
            a.Icon = "none";
            Dictionary<string, Achievement> achievements = new Dictionary<string, Achievement>();
            achievements.Add(a.Key, a);
            GameSerializer.Serialize<Dictionary<string, Achievement>>(file, achievements);
        }

        /// <summary>
        /// Dialogs read by DialogSystem: the helper's dialog, then reloaded so that the helper can take its key.
        /// </summary>
        static void MakeDialogs(string file)
        {
            DialogList dialog = new DialogList(HelperDialog);
            dialog.AddDialogText("Hello, stone. The door ahead needs the golden key.", EDialogEmiter.NPC);
            dialog.AddDialogText("I have it already.", EDialogEmiter.Player);
            Dictionary<string, DialogList> dialogs = new Dictionary<string, DialogList>();
            dialogs.Add(dialog.DialogKey, dialog);
            GameSerializer.Serialize<Dictionary<string, DialogList>>(file, dialogs);
            DialogSystem.Initialize(file);
        }

        /// <summary>
        /// Diary read by DiarySystem: the entry that finishing the level unlocks.
        /// </summary>
        static void MakeDiary(string file)
        {
            Dictionary<string, DiaryItem> diary = new Dictionary<string, DiaryItem>();
            diary.Add(StoryKey, new DiaryItem(StoryKey, "The forest", "I crossed the forest and found the way to the mountain."));
            GameSerializer.Serialize<Dictionary<string, DiaryItem>>(file, diary);
        }

        /// <summary>
        /// A small two-world level, made as the editor makes it: a new Level, objects built as the palette builds
        /// them, the counts the editor's save checks want, then GameSerializer.Serialize&lt;Level&gt;.
        /// Ground at y 640; the player starts at x 200 with the level's end on his left and the rest on his right.
        /// </summary>
        static void MakeLevel(string file)
        {
            Level level = new Level(1600, 800, ELevelType.TwoWorld);
            EditorControl.EditedLevel = level;
            EditorControl.EditedObiects = level.MyObiects;
            EditorControl.EditedElement = EEditedElement.Level;
            level.LevelName = LevelName;
            level.LevelAchievement = LevelName;
            level.StoryKey = StoryKey;
            level.SplashScreenTexture = "Forest_Bg.bg_1";
            level.SecretAreas = 1;
            MakeWorld(level.LevelWorlds[0], "Forest_Bg.bg_1");
            MakeWorld(level.LevelWorlds[1], "Forest_Bg.bg_2");
            level.MyPlayer.Position = new Vector2(200, 600);
            level.MyPlayer.ChangeParametrs();
            PlaceObjects(level, level.LevelWorlds[0]);
            // Big toxins are taken by the demon form only, so this one stands in the demon world.
            level.LevelWorlds[1].AddObiect(new Toxin("Forest_Objects.toxin", GameServices.StaticMemory, "Toxyna", new Vector2(460, 608)));

            // What the editor's toxin and gem checks count: a big toxin is 30 small ones, and each gem is a point.
            level.ToxinCount = 30 + 1;
            level.MedalPointsCount = 1;
            level.BronzeMedal = 1;
            level.SilverMedal = 1;
            level.GoldMedal = 1;
            GameSerializer.Serialize<Level>(file, level);
        }

        /// <summary>
        /// A world's background and a row of ground tiles along its whole width.
        /// </summary>
        static void MakeWorld(SceneObiects world, string background)
        {
            world.OBackground = new BackGround(background, "Tlo", GameServices.StaticMemory, Color.White);
            for (int x = 20; x < world.World.Width; x += 40)
            {
                Tile ground = new Tile("Autumn_Tiles.tile_groundb_1", GameServices.StaticMemory, "Ziemia", SpriteEffects.None, ECollisionType.Impassable, Color.White);
                ground.Position = new Vector2(x, 660);
                world.AddObiect(ground);
            }
        }

        /// <summary>
        /// The normal world's objects, standing on the ground from left to right: end of the level, small toxin,
        /// gem, key, checkpoint, lever and the platform it moves, helper, door, secret, monster and a portal back
        /// to the start.
        /// </summary>
        static void PlaceObjects(Level level, SceneObiects o)
        {
            o.AddObiect(new EndLevel("Forest_Objects.exit", GameServices.StaticMemory, "Koniec Levelu", new Vector2(60, 608)));
            o.AddObiect(new ToxinSmall("Forest_Objects.toxin_small", GameServices.StaticMemory, "Mala Toksyna", new Vector2(300, 608)));
            o.AddObiect(new Gem("Forest_Objects.gems", GameServices.StaticMemory, "Krzysztalek", new Vector2(380, 608)));
            o.AddObiect(new GameKey("Forest_Objects.key_1", GameServices.StaticMemory, "Zloty klucz", new Vector2(540, 608)));
            o.AddObiect(new CheckPoint("Forest_Objects.checkpoint", GameServices.StaticMemory, "Check Point", new Vector2(620, 608)));
            GameSwitch lever = new GameSwitch("Forest_Objects.lever_1", GameServices.StaticMemory, "Przelaczkik - dzwignia", new Vector2(720, 608));
            lever.SwitchNumber = 1;
            o.AddObiect(lever);
            FloorAuto floor = new FloorAuto("Forest_Objects.elevator_2x1", GameServices.StaticMemory, "Podloga Switch z trawa 2x1", new Vector2(720, 480));
            floor.SwitchNumber = 1;
            floor.MoveOx = false;
            floor.DirectionY = -1;
            floor.RangeY = 3;
            floor.Velocity = new Vector2(0, 1);
            o.AddObiect(floor);
            HelperMonster helper = new HelperMonster("Winter_Animations.herikras_", GameServices.StaticMemory, "Heriklas", new Vector2(820, 608), level);
            helper.DialogKey = HelperDialog;
            o.AddObiect(helper);
            o.AddObiect(new Door("Forest_Objects.door_1", GameServices.StaticMemory, "Drzwi", new Vector2(920, 608)));
            SecretArea secret = new SecretArea("Effects.pixel", GameServices.StaticMemory, "Sekret", new Vector2(1020, 600));
            secret.AreaWidth = 80;
            secret.AreaHeight = 80;
            o.AddObiect(secret);
            o.AddObiect(new PureCreature("Forest_Animations.rogaty_", GameServices.StaticMemory, "Rogaty diabelek", new Vector2(1150, 608), level));
            Teleport teleport = new Teleport("Forest_Objects.portal_anim", GameServices.StaticMemory, "Portal", new Vector2(1400, 608));
            teleport.TeleportPosition = new Vector2(200, 600);
            o.AddObiect(teleport);
        }

        /// <summary>
        /// The level map as the editor's "save objects" writes it: the mountain background, a visible LevelButton
        /// for the level and a BonusButton that opens once the level has a medal. The map's camera starts at its
        /// bottom left (LevelChoice.DetectPositionLevel), so the buttons stand on that screen: the level button
        /// shows at (640, 360) and the bonus button at (840, 360) of the window.
        /// </summary>
        static void MakeMountain(string file)
        {
            SceneCamera camera = new SceneCamera(new Rectangle(0, 0, 2560, 2000), ResolutionMenager.VirtualWidth, ResolutionMenager.VirtualHeight, 200);
            SceneObiects map = new SceneObiects(camera, false, false, true, true, true);
            map.OBackground = new BackGround("Mountain.mountainbg", "Gora: tylne tlo", GameServices.StaticMemory, Color.White);

            LevelButton button = new LevelButton();
            button.Position = new Vector2(640, 1640);
            button.ObiectColor = Color.White;
            button.Visible = true;
            button.LevelName = LevelName;
            button.DisplayedName = "Forest";
            button.MyAchievement = LevelName;
            button.SplashScreenTexture = "Forest_Bg.bg_1";
            map.AddObiect(button);

            BonusButton bonus = new BonusButton();
            bonus.Position = new Vector2(840, 1640);
            bonus.ObiectColor = Color.White;
            bonus.LevelName = LevelName;
            bonus.DisplayedName = "Forest again";
            bonus.RequiredAchievement = LevelName;
            bonus.RequiredMedal = EMedals.Bronze;
            bonus.SplashScreenTexture = "Forest_Bg.bg_1";
            map.AddObiect(bonus);
            GameSerializer.Serialize<SceneObiects>(file, map);
        }

        /// <summary>
        /// Texture library: every "Folder.Name" key that the sources name, each a blank placeholder of one frame
        /// (the player's death animations have two).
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
            // A creature is given a key prefix ("Forest_Animations.rogaty_") and loads its animations by suffix.
            foreach (KeyValuePair<string, SortedSet<string>> folder in keys)
                if (folder.Key.EndsWith("_Animations"))
                    foreach (string name in new List<string>(folder.Value))
                        if (name.EndsWith("_"))
                            folder.Value.UnionWith(new string[] { name + "run", name + "stand", name + "dead" });
            // The palette's random pieces are numbered from 1: LoadRandom*("Folder.prefix_", N) loads prefix_1 .. prefix_N;
            // ghosts also load a "fire" animation, and the bubble (Banka) a "blow" one.
            Regex random = new Regex("LoadRandom\\w*\\(@?\"([A-Za-z_]+)\\.([A-Za-z0-9_]+)\",\\s*(?:[^,]+,\\s*)?(\\d+)");
            Regex ghost = new Regex("LoadNGGhostCreature\\(@?\"([A-Za-z_]+)\\.([A-Za-z0-9_]+)\"");
            Regex bubble = new Regex("\"([A-Za-z_]+)\\.([A-Za-z0-9_]+)\", _Element, typeof\\(Banka\\)");
            foreach (string file in Directory.GetFiles(sources, "ObjectPalete*.cs"))
            {
                string text = File.ReadAllText(file);
                foreach (Match m in random.Matches(text))
                    for (int i = 1; i <= int.Parse(m.Groups[3].Value); i++)
                        keys[m.Groups[1].Value].Add(m.Groups[2].Value + i);
                foreach (Match m in ghost.Matches(text))
                    keys[m.Groups[1].Value].Add(m.Groups[2].Value + "fire");
                foreach (Match m in bubble.Matches(text))
                    keys[m.Groups[1].Value].Add(m.Groups[2].Value + "blow");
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
                    // The player respawns on the last frame of his death animation, which a one-frame one never reaches.
                    file.FramesX = folder.Key == "Player" && name.StartsWith("dead") ? 2 : 1;
                    file.FramesY = 1;
                    file.Width = file.FramesX * width;
                    file.FrameWidth = file.CollisionWidth = width;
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
