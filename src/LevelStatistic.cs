namespace Cleaner
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using System;
    using System.Media;
    using System.Runtime.CompilerServices;

    public class LevelStatistic : IDrawAbleComponent, IDrawAbleObject, IAreaObject, IObiectColor
    {
        //Дальше описаны все переменные, хранящие игровые
        //очки. Более подробно об их значении написано в других частях кода и Game Design документе.
        public const int CTimePoints = -3; /**<Значение одной секунды. Умножается на количество секунд, потраченных на прохождение уровня, и вычитается из итоговой суммы очков.*/
        public const int CDiamondPoints = 5400; /**<Сумма очков за алмазную медаль*/
        public const int CCrownPoints = 7000; /**<Сумма очков за тройную алмазную медаль*/
        public const int CToxinPoints = 100; /**<Сумма очков за каждый цветок, найденный на уровне*/
        public const int CCrystalPoints = 300;/**<Сумма очков за каждый кристалл, найденный на уровне*/
        public const int CSkullPoints = 4000; /**<Сумма очков за уровень без смертей*/
        public const int CDeadPoints = -100;/**<Сумма очков, которые вычитаются отепняка за каждую смерть*/

        public const int CBronzePoints = 1500; /**<Сумма очков за бронзовую медаль*/
        public const int CSilverPoints = 2800;/**<Сумма очков за серебряную медаль*/
        public const int CGoldPoints = 3100;/**<Сумма очков за золотую медаль*/
        public const int CFlagPoints = 4000;/**<Сумма очков, которые начисляются игроку за набор необходимого кол-ва toxin на уровне*/
        //Дальше описаны все объекты, из которых состоит класс LevelStatistic. Более подробно об их
        //значении написано в Рабочем документе разработчика.
        public SceneCamera MyCamera; /**<Камера, используемая экраном статистики*/
        public SceneObiects MyObiects; /**<Объекты, находящиеся на уровне, показываемом на экране статистики*/
        public SceneObiects BonusObiects; /**<Объекты, находящиеся на бонусном уровне*/
        public SceneObiects LevelObiects; /**<Указатель на объекты нормального, или бонусного уровня*/        
        public MusicList MyMusic;/**<Музыка уровня, показываемого на экране статистики*/
        public OvnerForm MyForm; /**<Форма, свойства которй будут отданты объектам статистики, само свойство ориетации показывает, в каком режиме показывать статистику.
                                 OvnerForm.Horizontal - на прозрачном фоне; OvnerForm.Vertical - Стандартный экран статиктики*/
        private GameTexture MyTexture; /**<Переменная нужна для работы конструкторов наследуемых классов.*/
        protected Vector2 position;
        protected int scenelayer;
        protected byte minilayer;
        protected Color obiectcolor;
        //Variables
        //-------------Все статистики уровня-------------------
        public OvnerForm Form;
        public EMedals Medal; /**<Тип медали, заработанной на уровне*/
        public bool LevelComplete; /**<Показывает, был ли завершен уровень успешно*/
        public Level CurrentLevel; /**<Уровень, для которого отображается статистика*/
        public bool LastLevel;/**<ПОлучен последний уровень*/
        public int ToxinCount;  /**<Общее кол-во toxin на уровне*/
        public int ToxinColected;/**<Характеризует кол-во toxin, собранных на уровне*/
        public int CrystalCount;/**<Общее кол-во кристалов на уровне*/
        public int CrystalColected;/**<Характеризует кол-во кристалов на уровне*/
        //-------------Условия, определяющие на получение медалей и флажка
        public bool LevelFailed;/**<Игрок проиграл*/
        public bool SkullEarned;/**<Игрок прошел уровень без смертей*/
        //-------------Начисление очков игрокам за прохождение уровня
        public TimeSpan LevelTime;/**<Время, затраченное на прохождение уровня. Нужно для определения очков*/
        public int ToxinPointsValue;/**<Сумма очков за toxin*/
        public int GemPointsValue;/**<Сумма очков за кристаллы*/
        public int TimePointsValue;/**<Сумма очков, вычитаемых из итоговой суммы за секунды*/
        public int DeathsPointsValue;/**<Сумма очков, вычитаемых из итоговой суммы за смерти*/
        public int StarPointsValue;/**<Сумма очков за медали*/
        public int SkullPointsValue;/**<Сумма очков за уровень пройденный без смертей*/
        public int TotalPointsValue;/**<Итоговая сумма очков*/
        //------------Переходы на бонусные уровни
        public bool IsBonuslevel;/**<Был ли завершен бонусный уровень*/
        public bool BonusUnlocked;/**<была ли получена награда доступа к бонусу*/
        public int DeadhCount; /**<Кол-во смертей*/
        public Additive LevelWindow; /**<Окошко для показа статистики уровня*/
        public Additive BonusWindow; /**<Окошко для показа статистики бонуса*/
        public FrameAdditive BronzeStar; /**<Бронзовая медаль, становится ярче, если медаль получена*/
        public FrameAdditive SilverStar; /**<Серебряная медаль, становится ярче, если медаль получена*/
        public FrameAdditive GoldStar; /**<Золотая медаль, становится ярче, если медаль получена*/
        public FrameAdditive DiamondStar; /**<Алмазная медаль, становится ярче, если медаль получена*/
        public FrameAdditive Crown; /**<Тройная алмазная медаль, становится ярче, если медаль получена*/
        public FrameAdditive Skull; /**<Череп, становится ярче, если на уровне не было смертей*/
        public FrameAdditive Complete; /**<Условный объект, показывающив успешное завершение уровня*/
        public FrameAdditive Failed; /**<Условный объект, показывающие провал в прохождении уровня*/
        public FrameAdditive StarNotCompleted; /**<Отображается вместо медали, если они не собраны*/
        public FrameAdditive SkullNotCompleted; /**<Отображается вместо черепа, если не выполнено условие*/
        public FrameAdditive BonusPodklad; /**<Просто отображает есть ли возможность получить бонус*/
        public Additive Flag; /**<Флажок*/
        //----------------------Для того, чтобы отобразить статистику-------------
        public GameString TotalToxin; /**<Все toxin на уроне, от которого идет отсчет статистики*/
        public GameString TotalGems; /**<Все алмазы, от которого идет отсчет статистики*/
        public GameString TotalDeaths;
        public GameString TotalTime; /**<Время прохождения уровня*/
        public GameString Suprice; /**<Надпись - Сюрпризы*/
        public GameString FullPoints; /**<Общие очки на уровне*/
        public GameString YouWonBonus; /**<Надпись, уведомляющий о том, что был получен бонусный уровень*/
        public GameString ToxinPoints; /**<ОЧки за toxin*/
        public GameString GemPoints; /**<ОЧки за кристаллы*/
        public GameString TimePoints; /**<ОЧки за время*/
        public GameString DeathsPoints; /**<ОЧки за смерти*/
        public GameString StarPoints; /**<Очки за медаль*/
        public GameString SkullPoints; /**<Очки за уровень пройденный без смертей*/
        public GameString TotalPointsCount; /**<Итоговые очки*/
        public GameString Points; /**<Надпись Points*/
        public GameString Continue; /**<Надпись Continue - нажать ENTER для продолжения*/
        public GameString FlagPoints; /**<Очки за флаг*/
        public GameString EasyMode; /**<Уведомление, о том что призы недосупны в lite версии.*/
        //----------------------Для того, чтобы отобразить статистику бонусного уровня!В подробности не вдавайся.-------------
        public GameString BonusTotalToxin;
        public GameString BonusTotalGems;
        public GameString BonusTotalTime;
        public GameString BonusFullPoints;
        public GameString BonusToxinPoints; /**<ОЧки за toxin*/
        public GameString BonusGemPoints; /**<ОЧки за кристаллы*/
        public GameString BonusTimePoints; /**<ОЧки за время*/
        public GameString BonusTotalPointsCount; /**<Итоговые очки*/
        public GameString BonusPoints; /**<Надпись Points*/
        public GameString BonusContinue; /**<Надпись Continue - нажать ENTER для продолжения*/
        //Properties
        public Vector2 Position
        {
            get
            {
                return this.position;
            }
            set
            {
                this.position = value;
            }
        }
        public int SceneLayer
        {
            get
            {
                return this.scenelayer;
            }
            set
            {
                this.scenelayer = value;
            }
        }
        public byte MiniLayer
        {
            get
            {
                return this.minilayer;
            }
            set
            {
                this.minilayer = value;
            }
        }
        public Color ObiectColor
        {
            get
            {
                return this.obiectcolor;
            }
            set
            {
                this.obiectcolor = value;
            }
        }
        public virtual Rectangle RectArea
        {
            get
            {
                return new Rectangle();
            }
        }
        //Methods
        //---------------------------IDrawAble
        /**
             * Метод Update класса LevelStatistic. Является основным.
             * Обновляет объекты экрана статистики и обрабатывает нажатия клавиш для выхода с экрана.
             */
        public void Update(MyGameTime time)
        {
            // MyObiects is repointed every frame from IsBonuslevel, so the backdrop follows the
            // level type without being set up again.
            if (IsBonuslevel)
            {
                MyObiects = BonusObiects;
            }
            else
            {
                MyObiects = LevelObiects;
            }
            //-------------------Тут обрабатываются состояния каждого из объектов-------------

            if (Scene.SceneMode == EGameMode.EditMode)
            {
                // In edit mode the editor is aimed at whichever scene set is currently shown, so
                // normal and bonus layouts can be edited from this screen.
                if (EditorControl.EditedObiects != MyObiects)
                {
                    EditorControl.EditedObiects = MyObiects;
                }
            }
            GameMouse.isMouseVisible = false;
            // The camera is held at the centre of its own view each frame, so the results layout
            // does not scroll.
            MyCamera.SetPosition(new Vector2(MyCamera.CameraWidth / 2, MyCamera.CameraHeight / 2), false, 0.2F);
            MyObiects.Update(time);
            MyObiects.UpdateBackground(time);
            MyObiects.UpdateBgAdditive(time);
            MyObiects.UpdateAdditive(time);
            MyObiects.UpdateControlObiects(time);
            MyObiects.UpdatePointParticle(time);
            MyObiects.UpdateScreenParticle(time);
            MyObiects.UpdateLight(time);


            if (!IsBonuslevel)
            {
                UPD(time);
            }
            else
            {
                UPDBonus(time);
            }

            // The screen registers itself as interface every frame and draws nothing in Draw.
            Scene.AddInterface(this);
            // Escape and Enter take the same exit path. Both wait until the reload screen is
            // inactive, so a second press does not trigger a second transition.
            if (GameKeyboard.IsKeyDown(Keys.Escape) && Scene.SceneMode == EGameMode.GameMode && !GameServices.ReloadScreen.IsActive)
            {
                // CurrentLevel is read here before the null check below, so both exit paths
                // require a current level to be set.
                if (CurrentLevel.IsLastLevel)
                {
                    GameServices.MyGameMenu.Outro.Initialize();
                    GameServices.ReloadScreen.SetmenuMode(EMenuMode.GameOutro, "", "");
                }
                else
                {
                    GameServices.ReloadScreen.SetmenuMode(EMenuMode.LevelChoice, "", "");
                }
                GameMouse.SetCenterPos();
                if (CurrentLevel != null)
                {
                    CurrentLevel.LevelDispose();
                }
                // The level is released and the global reference cleared after the menu switch is
                // queued, so the next screen starts without a level.
                GameServices.CurrentLevel = null;
            }
            if (GameKeyboard.IsKeyDown(Keys.Enter) && Scene.SceneMode == EGameMode.GameMode && !GameServices.ReloadScreen.IsActive)
            {
                if (CurrentLevel.IsLastLevel)
                {
                    GameServices.MyGameMenu.Outro.Initialize();
                    GameServices.ReloadScreen.SetmenuMode(EMenuMode.GameOutro, "", "");
                }
                else
                {
                    GameServices.ReloadScreen.SetmenuMode(EMenuMode.LevelChoice, "", "");
                }
                GameMouse.SetCenterPos();
                if (CurrentLevel != null)
                {
                    CurrentLevel.LevelDispose();
                }
                GameServices.CurrentLevel = null;
            }
        }
        /**
             * ПРотивоположность Update
             */
        public void Draw(MyGameTime time)
        {
        }
        //---------------------------IDrawAble
        /**
             * Обновляет все части статистики нормального уровня.
             */
        public void UPD(MyGameTime time)
        {
            UpdateNormalLevelText();
            this.LevelWindow.Update(time, true);


            if (!Scene.YOUNGMODE)
            {
                BonusPodklad.Update(time, true);
                // Only the earned medal is updated; the others are never updated on this screen.
                // None matches no case.
                switch (Medal)
                {
                    case EMedals.Bronze:
                        BronzeStar.Update(time, true);
                        break;
                    case EMedals.Silver:
                        SilverStar.Update(time, true);
                        break;
                    case EMedals.Gold:
                        GoldStar.Update(time, true);
                        break;
                    case EMedals.Diamond:
                        DiamondStar.Update(time, true);
                        break;
                    case EMedals.Crown:
                        Crown.Update(time, true);
                        break;
                }
            }
            if (SkullEarned)
            {
                if (!Scene.YOUNGMODE)
                {
                    Skull.ObiectColor = Color.White;
                    Skull.Update(time, true);
                }
            }
            else
            {
                if (!Scene.YOUNGMODE)
                {
                    // An unearned skull is dimmed to 20 percent rather than hidden.
                    Skull.ObiectColor = Color.White * 0.2F;
                    Skull.Update(time, true);
                }
            }



            TotalToxin.Update(time);
            TotalGems.Update(time);
            TotalDeaths.Update(time);
            TotalTime.Update(time);
            Suprice.Update(time);
            FullPoints.Update(time);

            ToxinPoints.Update(time);
            GemPoints.Update(time);
            TimePoints.Update(time);
            DeathsPoints.Update(time);
            if (!Scene.YOUNGMODE) { StarPoints.Update(time); }
            if (!Scene.YOUNGMODE) { SkullPoints.Update(time); }
            if (Scene.YOUNGMODE) { EasyMode.Update(time); }

            TotalPointsCount.Update(time);
            Points.Update(time);
            Continue.Update(time);
            if (GetToxinProcent())
            {
                Flag.ObiectColor = Color.White;
            }
            else
            {
                Flag.ObiectColor = Color.White * 0.2F;
            }
            if (!Scene.YOUNGMODE)
            {
                Flag.Update(time, true);
                FlagPoints.Update(time);
            }
        }
        /**
             * Обновляет все части статистики бонусного уровня.
             */
        public void UPDBonus(MyGameTime time)
        {
            UpdateBonusText();
            this.BonusWindow.Update(time, true);
            BonusTotalToxin.Update(time);
            BonusTotalGems.Update(time);
            BonusTotalTime.Update(time);
            BonusFullPoints.Update(time);

            BonusToxinPoints.Update(time);
            BonusGemPoints.Update(time);
            BonusTimePoints.Update(time);
            BonusTotalPointsCount.Update(time);
            BonusPoints.Update(time);
            BonusContinue.Update(time);
        }
        //------------Текстовые обновители----------

        /**
        * Обновляет статистику, а также задает текстовые параметры для объектов с текстом
        */
        public void UpdateBonusText()
        {
            //------------Текстовое отображение сокровищ------------
            BonusTotalToxin.SetMessage(ToxinColected.ToString() + " / " + ToxinCount.ToString());
            //------------Текстовое отображение алмазов------------------
            BonusTotalGems.SetMessage(CrystalColected.ToString() + " / " + CrystalCount.ToString());
            //------------Текстовое отображение времени------------------
            BonusTotalTime.SetMessage(Conventer.GetTime(LevelTime));
            //------------Текстовое отображение общих очков-------------------
            BonusToxinPoints.SetMessage("+" + ToxinPointsValue.ToString());
            BonusGemPoints.SetMessage("+" + GemPointsValue.ToString());
            BonusTimePoints.SetMessage(TimePointsValue.ToString());
            BonusTotalPointsCount.SetMessage(TotalPointsValue.ToString());
        }
      

        
        /**
        * Обновляет статистику, а также задает текстовые параметры для объектов с текстом
        */
        public void UpdateNormalLevelText()
        {
            //------------Текстовое отображение сокровищ------------
            TotalToxin.SetMessage(ToxinColected.ToString() + " / " + ToxinCount.ToString());
           
            if (GetToxinProcent())
            {
                TotalToxin.ObiectColor = Color.DarkGreen;
            }
            else
            {
                TotalToxin.ObiectColor = Color.White;
            }
            //------------Текстовое отображение алмазов------------------
            TotalGems.SetMessage(CrystalColected.ToString() + " / " + CrystalCount.ToString());
            //------------Текстовое отображение смертей------------------
            TotalDeaths.SetMessage(DeadhCount.ToString());
            //------------Текстовое отображение времени------------------
            TotalTime.SetMessage(Conventer.GetTime(LevelTime));
            //------------Текстовое отображение общих очков-------------------
            ToxinPoints.SetMessage("+" + ToxinPointsValue.ToString());
            GemPoints.SetMessage("+" + GemPointsValue.ToString());
            TimePoints.SetMessage(TimePointsValue.ToString());
            DeathsPoints.SetMessage(DeathsPointsValue.ToString());
            StarPoints.SetMessage("+" + StarPointsValue.ToString());
            SkullPoints.SetMessage("+" + SkullPointsValue.ToString());
            TotalPointsCount.SetMessage(TotalPointsValue.ToString());
            // The flag line shows +4000 only when the flag is earned outside easy mode, matching
            // the amount GetPoints adds.
            if (GetToxinProcent())
            {
                if (!Scene.YOUNGMODE)
                {
                    FlagPoints.SetMessage("+" + CFlagPoints.ToString());
                }
                else
                {
                    FlagPoints.SetMessage("+" + 0);
                }
            }
            else
            {
                FlagPoints.SetMessage("+" + 0);
            }
        }
      
        //-----------Подгоняющие методы--------------
        public bool GetToxinProcent()
        {
            bool p = false;
            // Percent is truncated to an int before the 80 check, so 39 of 49 flowers gives 79.59
            // -> 79 and fails, while 40 of 50 gives exactly 80 and passes. With ToxinCount 0 the
            // float division yields NaN or infinity, so the result depends on that cast rather
            // than on flowers collected.
            int leveltoxinprocent = (int)((float)ToxinColected / (float)ToxinCount * 100);
            // The 80 percent threshold drives the flag colour, the flag bonus in the total, the
            // green counter text and the ToxinComplete record, so changing it changes all four
            // together.
            if (leveltoxinprocent >= 80)
            {
                p = true;
            }
            return p;
        }
        //-----------Работа со статистиками, очками и т.д.--------------
        /**
             * Готовит статистику к отображению на экране.
             */
        public void PrepareStatistic(Level _level)
        {
            // Order matters: reset first, then copy level data, then derive medal, skull and
            // bonus, and only then points. GetPoints reads Medal, SkullEarned and the collected
            // counts, and the Learn methods read TotalPointsValue.
            CurrentLevel = _level;
            ResetStatistic();
            if (ProfileMenager.CurrentProfile != null)
            {
                // Results are scored and recorded only when the profile already holds an
                // achievement entry for this level. Otherwise only the failure cue plays, and the
                // screen shows whatever values remain after the reset.
                if (ProfileMenager.CurrentProfile.Achievements.ContainsKey(_level.LevelAchievement))
                {
                    Achievement p = ProfileMenager.CurrentProfile.Achievements[_level.LevelAchievement];
                    GetParamtrs(_level);//--------------Загружает данные об уровне
                    Medal = GetMedal(_level);//-------------определяет, заработана ли иедаль и какая.
                    // The skull depends only on the level's death counter being zero; the medal
                    // and points steps after it read this flag.
                    if (_level.DieCount == 0) { SkullEarned = true; }//------------- определяет, получен ли череп
                    BonusUnlocked = GetBonusUnlocked(_level);//--------------Тут определяется, был ли получен бонус
                    GetPoints(p, _level);//-------------Определяет сумму очков при прохождении
                    //-------------Обновлять данные о завоеванных наградах в профиле--------------------
                    if (!p.IsEarned) { p.Earn(ProfileMenager.CurrentProfile, 0); }
                    LearnMedal(p, _level);
                    LearnSkull(p, _level);
                    LearnPointsTime(p, _level);
                    LearnToxinComplete(p, _level);
                    GameSounds.PlayCue("mission_complete");
                    string key = _level.LevelAchievement;
                    if (IsBonuslevel)
                    {
                        // Bonus completion is keyed by the achievement string, and the key is
                        // checked first so a repeat run does not add a duplicate.
                        if (!ProfileMenager.CurrentProfile.BobusesCompleted.ContainsKey(key))
                        {
                            ProfileMenager.CurrentProfile.BobusesCompleted.Add(key, key);
                        }
                    }
                    else
                    {

                        // A diary entry is unlocked only for normal levels whose story key exists
                        // in the diary library, and only once per profile. The two "new entry"
                        // flags are raised only on that first unlock.
                        if (DiarySystem.DiaryLibrary.ContainsKey(_level.StoryKey))
                        {
                            if (!ProfileMenager.CurrentProfile.DiaryKeys.ContainsKey(_level.StoryKey))
                            {
                                ProfileMenager.CurrentProfile.DiaryKeys.Add(_level.StoryKey, _level.StoryKey);
                                bool thiskey = true;
                                // The list is searched separately from the dictionary so the
                                // ordered list never holds the same key twice, even if the two
                                // ever fall out of step.
                                for (int i = 0; i < ProfileMenager.CurrentProfile.DiaryKeysList.Count; i++)
                                {
                                    if (_level.StoryKey == ProfileMenager.CurrentProfile.DiaryKeysList[i])
                                    {
                                        thiskey = false;
                                    }
                                }
                                if (thiskey)
                                {
                                    ProfileMenager.CurrentProfile.DiaryKeysList.Add(_level.StoryKey);
                                }
                                ProfileMenager.CurrentProfile.NowyWpis = true;
                                ProfileMenager.CurrentProfile.WpisDodany = true;
                            }
                        }

                    }
                }
                else
                {
                    GameSounds.PlayCue("mission_failure");
                }

                // Global statistics and the profile save run on both success and failure paths,
                // but only when a profile is selected.
                ProfileMenager.CurrentProfile.UpdateGlobalStatistic(_level);
                ProfileMenager.SaveProfile(ProfileMenager.CurrentProfile.ProfileNumber);
                ProfileMenager.CurrentProfile.NeedSaveThis = false;
            }
            // The statistics screen opens even with no current profile; in that case the values
            // are the reset defaults.
            GameServices.ReloadScreen.SetmenuMode(EMenuMode.LevelStatictic, "", "");
        }
        /**
             * Обнуляет все параметры статистики.
             */
        public void ResetStatistic()
        {
            Medal = EMedals.None;
            SkullEarned = false;
            ToxinColected = 0;
            CrystalColected = 0;
            ToxinPointsValue = 0;
            // ToxinPointsValue is assigned twice; ToxinCount and CrystalCount are not reset here,
            // and GetParamtrs overwrites them.
            ToxinPointsValue = 0;
            GemPointsValue = 0;
            TimePointsValue = 0;
            DeathsPointsValue = 0;
            StarPointsValue = 0;
            SkullPointsValue = 0;
            TotalPointsValue = 0;
            BonusUnlocked = false;
            // IsBonuslevel is cleared here and set again only by GetParamtrs, so without a
            // matching achievement the screen always uses the normal-level layout.
            IsBonuslevel = false;
            DeadhCount = 0;
        }
        /**
             * Рассчитывает суммы очков за прохождения уровня
             */
        public void GetPoints(Achievement a, Level l)
        {
            if (!IsBonuslevel)
            {
                DeathsPointsValue = l.DieCount * CDeadPoints;
                // Seconds are truncated, not rounded, before the -3 per second penalty, so 95.9 s
                // costs 285 points.
                TimePointsValue = (int)LevelTime.TotalSeconds;
                TimePointsValue *= CTimePoints;
                // SkullEarned must already be set by the caller before this runs; otherwise the
                // skull bonus is left at the 0 from ResetStatistic.
                if (SkullEarned)
                {
                    SkullPointsValue = CSkullPoints;
                }
                GemPointsValue = CrystalColected * CCrystalPoints;
                ToxinPointsValue = ToxinColected * CToxinPoints;
            }
            else
            {
                DeathsPointsValue = l.DieCount * CDeadPoints;
                TimePointsValue = (int)LevelTime.TotalSeconds;
                TimePointsValue *= CTimePoints;
                if (SkullEarned)
                {
                    SkullPointsValue = CSkullPoints;
                }
                GemPointsValue = CrystalColected * CCrystalPoints;
                ToxinPointsValue = ToxinColected * CToxinPoints;
            }
            // With Medal None no case matches, and StarPointsValue keeps the 0 from
            // ResetStatistic.
            switch (Medal)
            {
                case EMedals.Bronze:
                    StarPointsValue = CBronzePoints;
                    break;
                case EMedals.Silver:
                    StarPointsValue = CSilverPoints;
                    break;
                case EMedals.Gold:
                    StarPointsValue = CGoldPoints;
                    break;
                case EMedals.Diamond:
                    StarPointsValue = CDiamondPoints;
                    break;
                case EMedals.Crown:
                    StarPointsValue = CCrownPoints;
                    break;
            }
            // Easy mode still counts flowers, crystals, time and deaths, but star and skull
            // bonuses are forced to 0 after the medal switch has set them.
            if (Scene.YOUNGMODE)
            {
                StarPointsValue = 0;
                SkullPointsValue = 0;
            }
            if (!IsBonuslevel)
            {
                // Worked example for a normal level: 12 flowers (1200) + 4 crystals (1200) + 2
                // deaths (-200) + 95 s (-285) + no skull (0) + Gold (3100) = 5015, plus 4000 for
                // the flag when at least 80 percent of flowers were taken.
                TotalPointsValue =
                    ToxinPointsValue +
                    GemPointsValue +
                    DeathsPointsValue +
                    TimePointsValue +
                    SkullPointsValue +
                    StarPointsValue;
                if (GetToxinProcent() && !Scene.YOUNGMODE)
                {
                    TotalPointsValue += CFlagPoints;
                }
            }
            else
            {
                // A bonus level total leaves out deaths, skull, medal and flag, even though those
                // values were still computed above. Example: 10 flowers (1000) + 2 crystals (600)
                // + 120 s (-360) = 1240.
                TotalPointsValue =
                    ToxinPointsValue +
                    GemPointsValue +
                    TimePointsValue;
            }
            // Time and death penalties can push the sum below zero; the total is clamped to 0 so
            // the saved best score and the display never go negative.
            if (TotalPointsValue < 0)
            {
                TotalPointsValue = 0;
            }

        }
        /**
             * Определяет, был ли открыт бонусный уровень. Ответ выдается логическим выражением.
             */
        public bool GetBonusUnlocked(Level l)
        {
            bool b = false;
            // The requirement works as a minimum medal rank: any earned medal at or above the
            // required one unlocks. Requirement None unlocks even with no medal.
            switch (l.BonusRequirement)
            {
                case EMedals.None:
                    b = true;
                    break;
                case EMedals.Bronze:
                    if (Medal != EMedals.None)
                    {
                        b = true;
                    }
                    break;
                case EMedals.Silver:
                    if (Medal != EMedals.None && Medal != EMedals.Bronze)
                    {
                        b = true;
                    }
                    break;
                case EMedals.Gold:
                    if (Medal != EMedals.None && Medal != EMedals.Bronze && Medal != EMedals.Silver)
                    {
                        b = true;
                    }
                    break;
                case EMedals.Diamond:
                    if (Medal != EMedals.None && Medal != EMedals.Bronze && Medal != EMedals.Silver && Medal != EMedals.Gold)
                    {
                        b = true;
                    }
                    break;
                case EMedals.Crown:
                    if (Medal != EMedals.None && Medal != EMedals.Bronze && Medal != EMedals.Silver && Medal != EMedals.Gold && Medal != EMedals.Diamond)
                    {
                        b = true;
                    }
                    break;
            }
            // A level without a bonus never unlocks one, whatever the medal result.
            if (!l.LevelHaveBonus)
            {
                return false;
            }
            else
            {
                return b;
            }
        }
        /**
             * Проверяет, необходимо ли обновление данных о выгравировании черепа в профиле.
             */
        public void LearnSkull(Achievement a, Level l)
        {
            if (Scene.YOUNGMODE)
            {
                return;
            }
            if (SkullEarned && !a.NoDead)
            {
                a.NoDead = true;
                LearnSkullProfile(l);
            }
        }
        /**
             * Проверяет, необходимо ли обновление данных о очках в профиле.
             */
        public void LearnPointsTime(Achievement a, Level l)
        {
            // The stored time is expected as hours:minutes:seconds. Any other number of parts, an
            // empty string for example, counts as no record and is overwritten. A three-part
            // string with non-numeric parts throws from int.Parse.
            string[] Sections = a.AchieTime.Split(':');
            bool ReWriteTime = false;
            if (Sections.Length == 3)
            {
                int hour = int.Parse(Sections[0]);
                int min = int.Parse(Sections[1]);
                int sec = int.Parse(Sections[2]);
                int _t = hour * 3600 + min * 60 + sec;
                // Only a strictly faster run replaces the record; equal whole seconds keep the old
                // one.
                if ((int)LevelTime.TotalSeconds < _t)
                {
                    ReWriteTime = true;
                }
            }
            else
            {
                ReWriteTime = true;
            }
            if (ReWriteTime)
            {
                a.AchieTime = Conventer.GetTime(LevelTime);
                LearnAchieTimeProfile(l);
            }
            // Best points and best time are tracked independently, so a slower run can still store
            // a higher score.
            if (a.Points < TotalPointsValue)
            {
                a.Points = TotalPointsValue;
                LearnPointsProfile(l, TotalPointsValue);
            }
        }
        /**
             * Проверяет, необходимо ли обновление данных о выгравировании медали в профиле.
             */
        public void LearnMedal(Achievement a, Level l)
        {
            if (Scene.YOUNGMODE)
            {
                return;
            }
            // The medal is only ever upgraded, never lowered. A stored Crown matches no case and
            // stays as is.
            switch (a.MyMedal)
            {
                case EMedals.None:
                    if (Medal != EMedals.None)
                    {
                        a.MyMedal = Medal;
                        LearnMedalProfile(l);
                    }
                    break;
                case EMedals.Bronze:
                    if (Medal == EMedals.Silver || Medal == EMedals.Gold ||
                        Medal == EMedals.Diamond || Medal == EMedals.Crown)
                    {
                        a.MyMedal = Medal;
                        LearnMedalProfile(l);
                    }
                    break;
                case EMedals.Silver:
                    if (Medal == EMedals.Gold ||
                        Medal == EMedals.Diamond || Medal == EMedals.Crown)
                    {
                        a.MyMedal = Medal;
                        LearnMedalProfile(l);
                    }
                    break;
                case EMedals.Gold:
                    if (Medal == EMedals.Diamond || Medal == EMedals.Crown)
                    {
                        a.MyMedal = Medal;
                        LearnMedalProfile(l);
                    }
                    break;
                case EMedals.Diamond:
                    if (Medal == EMedals.Crown)
                    {
                        a.MyMedal = Medal;
                        LearnMedalProfile(l);
                    }
                    break;
            }
        }

        //-------------Методы актуализации в профиле-------
        /**
             * Актуализует данные о присвоении черепа в профиле, если игрок еще не получил достижение.
             */
        private void LearnSkullProfile(Level l)
        {
            // These helpers mirror a record into PlayerAchie only when an entry with the same key
            // exists, and silently do nothing otherwise.
            if (ProfileMenager.CurrentProfile.PlayerAchie.ContainsKey(l.LevelAchievement))
            {
                ProfileMenager.CurrentProfile.PlayerAchie[l.LevelAchievement].NoDead = true;
            }
        }
        /**
             * Актуализует данные о присвоении очков в профиле, если игрок еще не получил достижение.
             */
        private void LearnPointsProfile(Level l, int _Points)
        {
            if (ProfileMenager.CurrentProfile.PlayerAchie.ContainsKey(l.LevelAchievement))
            {
                ProfileMenager.CurrentProfile.PlayerAchie[l.LevelAchievement].Points = _Points;
            }
        }
        /**
             * Актуализует данные о присвоении времени в профиле, если игрок еще не получил достижение.
             */
        private void LearnAchieTimeProfile(Level l)
        {
            if (ProfileMenager.CurrentProfile.PlayerAchie.ContainsKey(l.LevelAchievement))
            {
                ProfileMenager.CurrentProfile.PlayerAchie[l.LevelAchievement].AchieTime = Conventer.GetTime(LevelTime);
            }
        }
        /**
             * Актуализует данные о присвоении медали в профиле, если игрок еще не получил достижение.
             */
        public void LearnMedalProfile(Level l)
        {
            if (ProfileMenager.CurrentProfile.PlayerAchie.ContainsKey(l.LevelAchievement))
            {
                ProfileMenager.CurrentProfile.PlayerAchie[l.LevelAchievement].Medal = Medal;
            }
        }
        /**
             * Актуализует данные о полном сборе ToxinFlowers в профиле, если игрок еще не получил достижение.
             */
        public void LearnToxinComplete(Achievement a, Level l)
        {
            if (Scene.YOUNGMODE)
            {
                return;
            }
            // ToxinComplete is set only when the profile holds this level's PlayerAchie entry, so
            // the achievement flag and the profile copy change together. Once set it is never
            // cleared here.
            if (ProfileMenager.CurrentProfile.PlayerAchie.ContainsKey(l.LevelAchievement))
            {
                if (GetToxinProcent())
                {
                    a.ToxinComplete = true;
                    ProfileMenager.CurrentProfile.PlayerAchie[l.LevelAchievement].ToxinComplete = true;
                }
            }
        }
        //---------------------------Вспомогательные - геттеры и расчет медали, и скопировать данные о очках--------
        /**
         * Приватный метод, копирует данные о очках, времени уровня и т.д. Детальнее см. код.
         */
        private void GetParamtrs(Level _l)
        {
            ToxinColected = _l.ToxinColected;
            ToxinCount = _l.ToxinCount;
            // Crystals are taken from the level's medal point fields, so medal thresholds and
            // crystal totals share one source.
            CrystalColected = _l.MedalPoints;
            CrystalCount = _l.MedalPointsCount;
            LevelFailed = false;
            DeadhCount = _l.DieCount;
            IsBonuslevel = _l.IsBonusLevel;
            LevelTime = _l.TimeEnd;
        }
        /**
         * Приватный метод, рассчитывает параметры, указывающие на то, завоевана ли медаль, и если завоевана - какая.
         */
        private EMedals GetMedal(Level l)
        {
            // In easy mode no medal is ever awarded, which in turn zeroes star points and leaves
            // the bonus reachable only when its requirement is None.
            EMedals p = EMedals.None; if (Scene.YOUNGMODE) { return EMedals.None; }
            // LevelFailed is always set false by GetParamtrs just before this runs, so inside
            // PrepareStatistic this branch is always taken.
            if (!LevelFailed)
            {
                // The checks run in rising order and each later match overwrites the earlier one,
                // so the highest threshold reached wins. This relies on BronzeMedal <= SilverMedal
                // <= GoldMedal <= MedalPointsCount; with thresholds out of order a lower medal
                // could win.
                if (CrystalColected >= l.BronzeMedal)
                {
                    p = EMedals.Bronze;
                } if (CrystalColected >= l.SilverMedal)
                {
                    p = EMedals.Silver;
                }
                if (CrystalColected >= l.GoldMedal)
                {
                    p = EMedals.Gold;
                }
                if (CrystalColected >= l.MedalPointsCount)
                {
                    p = EMedals.Diamond;
                }
                // Crown needs every crystal and zero deaths. Diamond is assigned first, so a full
                // collection with any death stays Diamond.
                if (CrystalColected >= l.MedalPointsCount && l.DieCount == 0)
                {
                    p = EMedals.Crown;
                }
            }
            return p;
        }

        public void ChangeParametrs()
        {
        }
        //Constructor
        public LevelStatistic()
        {
            // Both scene sets load from their files when present, else they start empty. Both
            // share this one camera.
            MyCamera = new SceneCamera(new Rectangle(0, 0, Scene.CONSTWIDTH, Scene.CONSTHEIGHT), ResolutionMenager.VirtualWidth, ResolutionMenager.VirtualHeight, 200);
            MyCamera.isWorldEnabled = true;
            if (GameFiles.FileExist(GameServices.AppPatch + "Scene/st.drv"))
            {
                LevelObiects = GameSerializer.Deserialize<SceneObiects>(GameServices.AppPatch + "Scene/st.drv", GameServices.StaticMemory);
            }
            else
            {
                LevelObiects = new SceneObiects(MyCamera, true, true, true, true, true);
            }
            if (GameFiles.FileExist(GameServices.AppPatch + "Scene/stb.drv"))
            {
                BonusObiects = GameSerializer.Deserialize<SceneObiects>(GameServices.AppPatch + "Scene/stb.drv", GameServices.StaticMemory);
            }
            else
            {
                BonusObiects = new SceneObiects(MyCamera, true, true, true, true, true);
            }

            MyObiects = LevelObiects;
            MyMusic = new MusicList("forest_1");
            MyForm = new OvnerForm();
            MyTexture = null;
            SceneLayer = 10;
            ObiectColor = Color.White;
            Form = new OvnerForm();
            LevelWindow = new Additive("Interface.complete", GameServices.StaticMemory, "Win", SpriteEffects.None, 1);
            BonusWindow = new Additive("Interface.bonus", GameServices.StaticMemory, "Bonus", SpriteEffects.None, 1);
            LevelWindow.SceneLayer = 5;
            LevelWindow.Position = new Vector2(Scene.CONSTWIDTH / 2, Scene.CONSTHEIGHT / 2);
            BonusWindow.SceneLayer = 5;
            BonusWindow.Position = new Vector2(Scene.CONSTWIDTH / 2, Scene.CONSTHEIGHT / 2);
            BronzeStar = new FrameAdditive("Interface.prizes", GameServices.StaticMemory, "Bronze", SpriteEffects.None, 1, 0);
            SilverStar = new FrameAdditive("Interface.prizes", GameServices.StaticMemory, "Silver", SpriteEffects.None, 1, 1);
            GoldStar = new FrameAdditive("Interface.prizes", GameServices.StaticMemory, "Gold", SpriteEffects.None, 1, 2);
            DiamondStar = new FrameAdditive("Interface.prizes", GameServices.StaticMemory, "Diamond", SpriteEffects.None, 1, 3);
            Crown = new FrameAdditive("Interface.prizes", GameServices.StaticMemory, "Crown", SpriteEffects.None, 1, 4);
            Skull = new FrameAdditive("Interface.prizes", GameServices.StaticMemory, "Skull", SpriteEffects.None, 1, 5);
            Complete = new FrameAdditive("Interface.prizes", GameServices.StaticMemory, "Complete", SpriteEffects.None, 1, 6);
            Failed = new FrameAdditive("Interface.prizes", GameServices.StaticMemory, "Failed", SpriteEffects.None, 1, 7);
            // The bonus backing uses the prizes sheet at frame 5 with 20 percent colour as a faint
            // placeholder.
            BonusPodklad = new FrameAdditive("Interface.prizes", GameServices.StaticMemory, "Failed", SpriteEffects.None, 1, 5);
            BonusPodklad.ObiectColor = Color.White * 0.2F;
            BonusPodklad.SpecialFrames = true;
            StarNotCompleted = new FrameAdditive("Interface.prizes", GameServices.StaticMemory, "Failed", SpriteEffects.None, 1, 7);
            SkullNotCompleted = new FrameAdditive("Interface.prizes", GameServices.StaticMemory, "Failed", SpriteEffects.None, 1, 7);
            Flag = new Additive("Interface.flag_1", GameServices.StaticMemory, "Flaga", SpriteEffects.None, 1);
            Flag.Position = new Vector2(Scene.CONSTWIDTH / 2 - 116, Scene.CONSTHEIGHT - 169);
            Flag.SceneLayer = 10;
            FlagPoints = new GameString("FlagPoints", new Vector2(765, Scene.CONSTHEIGHT - 169), 10, Color.White, true, 0, 0, 1, true, false);
            EasyMode = new GameString("Prizes are not available\nin easy mode.", new Vector2(Scene.CONSTWIDTH / 2 - 135, Scene.CONSTHEIGHT - 222), 10, new Color(172, 28, 28, 255), true, 0, 0, 1, true, false);
            // Medal icons sit side by side one frame width apart, centred on the bonus slot. Gold
            // shares its position: Bronze at -2 widths, Silver at -1, Gold at 0, Diamond +1, Crown
            // +2.
            int Bonuswidth = BonusPodklad.MyTexture.FrameWidth;
            int Bonusx = Scene.CONSTWIDTH / 2 - 115;
            int Bonusy = Scene.CONSTHEIGHT / 2 + 95;
            BonusPodklad.SceneLayer = 10;
            BonusPodklad.Position = new Vector2(Bonusx, Bonusy);
            BronzeStar.SceneLayer = 10;
            BronzeStar.Position = new Vector2(Bonusx - 2 * Bonuswidth, Bonusy);
            SilverStar.SceneLayer = 10;
            SilverStar.Position = new Vector2(Bonusx - Bonuswidth, Bonusy);
            GoldStar.SceneLayer = 10;
            GoldStar.Position = new Vector2(Bonusx, Bonusy);
            DiamondStar.SceneLayer = 10;
            DiamondStar.Position = new Vector2(Bonusx + Bonuswidth, Bonusy);
            Crown.SceneLayer = 10;
            Crown.Position = new Vector2(Bonusx + 2 * Bonuswidth, Bonusy);
            Skull.SceneLayer = 10;
            Skull.Position = new Vector2(Bonusx, Scene.CONSTHEIGHT / 2 + 143);
            Complete.SceneLayer = 10;
            Complete.Position = new Vector2(Scene.CONSTWIDTH / 2 - 26, Scene.CONSTHEIGHT - 167);
            Failed.SceneLayer = 10;
            Failed.Position = new Vector2(Scene.CONSTWIDTH / 2 - 26, Scene.CONSTHEIGHT - 167);
            StarNotCompleted.SceneLayer = 10;
            StarNotCompleted.Position = new Vector2(Scene.CONSTWIDTH / 2 - 125, Scene.CONSTHEIGHT / 2 + 110);
            SkullNotCompleted.SceneLayer = 10;
            SkullNotCompleted.Position = new Vector2(Scene.CONSTWIDTH / 2 - 125, Scene.CONSTHEIGHT / 2 + 159);
            //--------------------------Если добавлять строчки в это описание - сдвиньте даты ниже с Y = 538!!!-----
            float xCoords = Scene.CONSTWIDTH / 2 - 103;
            float xCoords2 = Scene.CONSTWIDTH - 515;
            Points = new GameString("Points:", new Vector2(xCoords2, 144), 10, Color.White, true, 1, 0, 1, true, false);
            Continue = new GameString("Press ENTER To Continue", new Vector2(Scene.CONSTWIDTH / 2, Scene.CONSTHEIGHT / 2 + 324), 10, Color.White, true, 1, 0, 1, true, false);
            TotalToxin = new GameString("TotalToxin", new Vector2(xCoords, 176), 10, Color.White, true, 0, 0, 1, true, false);
            TotalGems = new GameString("TotalGems", new Vector2(xCoords, 227), 10, Color.White, true, 0, 0, 1, true, false);
            TotalTime = new GameString("TotalTime", new Vector2(xCoords, 280), 10, Color.White, true, 0, 0, 1, true, false);
            TotalDeaths = new GameString("TotalDeaths", new Vector2(xCoords, 333), 10, Color.White, true, 0, 0, 1, true, false);
            Suprice = new GameString("Unlocked prizes:", new Vector2(555, 412), 10, Color.White, true, 0, 0, 1, true, false);
            YouWonBonus = new GameString("Unlocked bonus:", new Vector2(501, Scene.CONSTHEIGHT / 2 + 196), 10, Color.White, true, 0, 0, 1, true, false);
            FullPoints = new GameString("Total points:", new Vector2(511, Scene.CONSTHEIGHT / 2 + 261), 10, Color.White, true, 1, 0, 1, true, false);
            ToxinPoints = new GameString("ToxinPoints", new Vector2(xCoords2, 176), 10, Color.White, true, 0, 0, 1, true, false);
            GemPoints = new GameString("GemPoints", new Vector2(xCoords2, 227), 10, Color.White, true, 0, 0, 1, true, false);
            TimePoints = new GameString("TimePoints", new Vector2(xCoords2, 280), 10, Color.White, true, 0, 0, 1, true, false);
            DeathsPoints = new GameString("DeathsPoints", new Vector2(xCoords2, 333), 10, Color.White, true, 0, 0, 1, true, false);
            StarPoints = new GameString("StarPoints", new Vector2(xCoords2, 455), 10, Color.White, true, 0, 0, 1, true, false);
            SkullPoints = new GameString("SkullPoints", new Vector2(xCoords2, 503), 10, Color.White, true, 0, 0, 1, true, false);
            TotalPointsCount = new GameString("TotalPointsC", new Vector2(xCoords2, 621), 10, Color.White, true, 1, 0, 1, true, false);
        
            //--------------------------Начало описания объектов БОНУСНОГО уровня---------
            xCoords = Scene.CONSTWIDTH / 2 - 94;
            xCoords2 = Scene.CONSTWIDTH / 2 + 113;
            BonusPoints = new GameString("Points:", new Vector2(xCoords2, 225), 10, Color.White, true, 1, 0, 1, true, false);
            BonusContinue = new GameString("Press ENTER To Continue", new Vector2(Scene.CONSTWIDTH / 2 + 15, 600), 10, Color.White, true, 1, 0, 1, true, false);
            BonusTotalToxin = new GameString("TotalToxin", new Vector2(xCoords, 267), 10, Color.White, true, 0, 0, 1, true, false);
            // Bonus rows are spaced 50 apart from 267 to 317, with time placed at 363.
            BonusTotalGems = new GameString("TotalGems", new Vector2(xCoords, (int)(267 + 50 * 1)), 10, Color.White, true, 0, 0, 1, true, false);
            BonusTotalTime = new GameString("TotalTime", new Vector2(xCoords, 363), 10, Color.White, true, 0, 0, 1, true, false);
            BonusFullPoints = new GameString("Total points:", new Vector2(xCoords, 433), 10, Color.White, true, 1, 0, 1, true, false);       
            BonusToxinPoints = new GameString("ToxinPoints", new Vector2(xCoords2, 267), 10, Color.White, true, 0, 0, 1, true, false);
            BonusGemPoints = new GameString("GemPoints", new Vector2(xCoords2, (int)(267 + 50 * 1)), 10, Color.White, true, 0, 0, 1, true, false);
            BonusTimePoints = new GameString("TimePoints", new Vector2(xCoords2, 363), 10, Color.White, true, 0, 0, 1, true, false);
            BonusTotalPointsCount = new GameString("TotalPointsC", new Vector2(xCoords2, 433), 10, Color.White, true, 1, 0, 1, true, false);
            //--------------------------Конец описания объектов БОНУСНОГО уровня---------
        }
    }
}
