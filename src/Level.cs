/*
 * Keeps the state of one playable level: a camera, one or two worlds of scene objects, the player,
 * the music list, the per-attempt counters, the medal thresholds, the HUD and the pause dialog.
 * Update runs once per frame and does its work in this order: it applies any pending world switch
 * and fires the reaction lists, picks the active world, and then runs one of three branches. The
 * running branch advances the timer, scene, camera, HUD and end-of-level statistics; the paused
 * branch handles the exit dialog; the restart branch counts down and then calls Restart. Objects
 * subscribe through the reaction lists to be told about world changes, player deaths, or both.
 * SaveData and RetriveData write and read the same fields in a fixed order, and RetriveData gates
 * the later fields by the version byte. A level made by a sizing constructor or filled by
 * RetriveData already has its interface and WorldEffect, which Update relies on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using System.ComponentModel;

namespace Cleaner
{
    [Serializable]
    public class Level:IGameSerializable
    {
        /// <summary>
        /// SaveData and RetriveData do not use this field; the saved layout version is the separate
        /// ver byte exposed as Ver.
        /// </summary>
        public int LevelVersion=5;
        /// <summary>
        /// MyObiects is the active world, reassigned from LevelWorlds at the start of every Update,
        /// so setting it from outside has no lasting effect.
        /// </summary>
        public SceneCamera MyCamera;
        public SceneObiects MyObiects;
        /// <summary>
        /// Always two slots; slot 1 stays null in one-world levels, so anything that touches slot 1
        /// first checks LevelType.
        /// </summary>
        public SceneObiects[] LevelWorlds;
        public MusicList MyMusic;
        /// <summary>
        /// IsActive true means the level is running; false means the pause dialog is shown and the
        /// scene is frozen.
        /// </summary>
        public OvnerForm MyForm;
        /// <summary>
        /// Emptied and refilled every running frame from the active world by
        /// GetOptimalizedSceneObiects, then updated as the reduced object set.
        /// </summary>
        public CurrentSceneObiects MyOb;
        /// <summary>
        /// False until the first Update stores TimeStart; Restart sets it to true, so a restart
        /// does not re-sample TimeStart through this path.
        /// </summary>
        private bool IsTimerStart;
        /// <summary>
        /// TimeStart is the game time of the last accumulation, CurrentSpan is the play time built
        /// up so far, and TimeEnd is the snapshot taken when the level ends or is left.
        /// </summary>
        public TimeSpan TimeStart;
        public TimeSpan TimeEnd;
        public TimeSpan CurrentSpan;
        public GameString TimeString;
        /// <summary>
        /// One-shot flag: the next camera SetPosition receives true and Update then clears it, so
        /// only a single frame sees the reset.
        /// </summary>
        public bool RestartCamera = true;

        #region Zmienne uzywane w Edytorze

        /// <summary>
        /// Secret count set in the editor and saved only from layout version 5; SecretAreaCount is
        /// the runtime counter that both restarts set to zero.
        /// </summary>
        private int secretsareas=0;
        /// <summary>
        /// Okresla ile jest sekretow do odkrycia w tym poziomie
        /// </summary>
        [Category("Sekrety"), Description("Okresla ilosc dostepnych sekretow w poziomie")]
        public int SecretAreas
        {
            get { return secretsareas; }
            set { secretsareas = value; }
        }
        public int SecretAreaCount;
        private bool levelhavebonus = true;

  #endregion

        /// <summary>
        /// Player bedacy na poziomie
        /// </summary>
        public Player MyPlayer;

        /// <summary>
        /// Decides whether LevelWorlds[1] is restarted, selected by WorldType, and written by
        /// SaveData.
        /// </summary>
        public ELevelType leveltype = ELevelType.OneWorld;
        [Category("Nie modyfikowac"),Description("Okresla czy level jest jedno czy 2 swiatowy")]
        public ELevelType LevelType
        {
            get { return leveltype; }
            set { leveltype = value; }
        }
        /// <summary>
        /// Cast to int to index LevelWorlds, which has two slots, so in a two-world level the value
        /// must be 0 or 1.
        /// </summary>
        private ECurrentWorld worldtype = ECurrentWorld.NormalWorld;
        /// <summary>
        /// Okresla jaki typ aktualnie swiata jest zaznaczony
        /// </summary>
        [Category("Nie modyfikowac"), Description("Okresla jaki typ levelu jest aktualnie wybrany")]
        public ECurrentWorld WorldType
        {
            get { return worldtype; }
            set { worldtype = value; }
        }
        private bool isbonuslevel=false;
        /// <summary>
        /// Okresla czy jest to poziom bonusowy
        /// </summary>
        [Category("Informacje o Bonusie"),Description("TRUE - oznacza ze poziom jest Bonusem . Inaczej jest robione podsumowanie statystyk")]
        public bool IsBonusLevel
        {
            get { return isbonuslevel; }
            set { isbonuslevel = value; }
        }

        [Description("TRUE - oznacza ze za ukonczenie tego poziomiomu dostaje sie bonus"),Category("Informacje o Bonusie")]
        public bool LevelHaveBonus
        {
            get { return levelhavebonus; }
            set { levelhavebonus = value; }
        }
        /// <summary>
        /// Written to and read from the save as an int cast of the enum.
        /// </summary>
        private EMedals bonusrequirement = EMedals.Silver;
        /// <summary>
        /// Okresla jaki medal do zdobycia jest potrzebny zeby dostac bonusowy poziom
        /// </summary>
        [Category("Informacje o Bonusie"),Description("okresla jakie wymaganie trzeba spelnic zeby dostac bonusowy poziom")]
        public EMedals BonusRequirement
        {
            get { return bonusrequirement; }
            set { bonusrequirement = value; }
        }
        private string levelname = "";
        /// <summary>
        /// Nazwa levelu - taka sama jak nazwa pliku
        /// </summary>
         [Category("Informacje o Levelu"),Description("GNazwa levelu - taka sama jak nazwa pliku")]
        public string LevelName
        {
            get { return levelname; }
            set { levelname = value; }
        }
         private string splashscreentexture="";
         /// <summary>
         /// Klucz textury splashScreen Levelu
         /// </summary>
         [Category("Informacje o Levelu"), Description("Klucz textury ekranu loadowania levelu")]
         public string SplashScreenTexture
         {
             get { return splashscreentexture; }
             set { splashscreentexture = value; }
         }

         private string storykey = "";
         /// <summary>
         /// Klucz setu podpowiedzi levelu
         /// </summary>
         [Category("Informacje o Levelu"), Description("Klucz histori (fabula dodajaca sie po ukonczeniu levelu)")]
         public string StoryKey
         {
             get { return storykey; }
             set { storykey = value; }
         }

        /// <summary>
        /// The property setter also registers the file with MyMusic, so it may only be used once
        /// MyMusic exists; the constructors and RetriveData assign the field directly.
        /// </summary>
        private string levelmusic="";
        [Description("Plik muzyczny uzyty w levelu"),Category("Informacje o Levelu")]
        public string LevelMusic
        {
            get { return levelmusic; }
            set
            {
                levelmusic = value;
                // Runs on every assignment, including one that repeats the same file name.
                MyMusic.AddMusic(levelmusic);
            }
        }

        /// <summary>
        /// soundeffect holds the ambience that is playing now. The setter also overwrites
        /// OrginalSoundEffect and starts playback at once, whereas PlayMyAmbience changes only this
        /// field.
        /// </summary>
        private string soundeffect="";
        /// <summary>
        /// Efekt dzwiekowy specyficzny dla tego levelu ( wykorzystywany w innym levelu)
        /// </summary>
        [Description("Dodatkowy efekt dzwiekowy tla. "),Category("Informacje o Levelu")]
        public string SoundEffect
        {
            get { return soundeffect; }
            set 
            { 
                soundeffect = value;
                OrginalSoundEffect = value;
                PlayEffect(soundeffect);
            }
        }

        /// <summary>
        /// Remembers the level's own ambience so that RestoreOrginalSoundEffect can return to it
        /// after PlayMyAmbience has switched to another one.
        /// </summary>
        private string OrginalSoundEffect = "";

        private bool islastlevel=false;
        /// <summary>
        /// TRUE - level typu ostatni
        /// </summary>
        [Description("Okresla czy ten level ejst ostatnim czy nie"),Category("Informacje o Levelu")]
        public bool IsLastLevel
        {
            get { return islastlevel; }
            set { islastlevel = value; }
        }
        private int lastlevelindex = 0;
        /// <summary>
        /// indetyfikator odtwarzania przerywnika
        /// </summary>
        [Description("Okresla dodatkowy index identyfikowany przy  odtwarzaniu przerywnika w levelu"), Category("Informacje o Levelu")]
        public int LastLevelIndex
        {
            get { return lastlevelindex; }
            set { lastlevelindex = value; }
        }
        private bool autodie = false;
        /// <summary>
        /// Okresla czy level konczy sie po smierci playera - TRUE - level konczy sie po zginbieciu playera
        /// </summary>
        [Category("Informacje o Levelu"),Description("TRUE - level zakonczy sie automatycznie po zginieciu playera")]
        public bool AutoDie
        {
            get { return autodie; }
            set { autodie = value; }
        }
        /// <summary>
        /// Set by EndThisLevel and cleared by both restarts; while it is true the timer stops and
        /// Update prepares the end statistics.
        /// </summary>
        private bool levelend = false;
        /// <summary>
        /// TRUE - oznacza ze poziom jest zakonczony Dodatkowo jest tworzony dialog informujacy o zakonczeniu levelu
        /// </summary>
         [Category("NIE MODYFIKOWAC"),Description("Ciagle ma byc false- dla true level ciagle bedzie sie zakanczal")]
        public bool LevelEnd
        {
            get { return levelend; }
            set { levelend = value; }
        }

         /// <summary>
         /// When AutoDie is on, the end statistics wait until this counter is 0 or below, even
         /// after LevelEnd is set.
         /// </summary>
         [Description("Okresla ile razy player zginol w levelu"), Category("NIE MODYFIKOWAC")]
         public int DieCount
         {
             get { return diecont; }
             set { diecont = value; }
         }
         private int diecont = 0;

         [Category("NIE MODYFIKOWAC"),Description("Okresla ile player zabil potworow w levelu")]
         public int MonstersKiled
         {
             get { return monsterskiled; }
             set { monsterskiled = value; }
         }
         private int monsterskiled = 0;

         private string achievement="";
         /// <summary>
         /// Identyfikator osiagniecia dodawanego po ukonczeniu levelu
         /// </summary>
         [Category("Informacje o Levelu"),Description("Achieveement przypisany do tego levelu. Po zakonczeniu jest wywolywany")]
         public string LevelAchievement
         {
             get { return achievement; }
             set { achievement = value; }
         }
         
         /// <summary>
         /// Medal thresholds are saved in bronze, silver, gold order, and RetriveData reads them
         /// back in that same order.
         /// </summary>
         private int bronzemedal=0;
         [Category("Medale"),Description("Okresla prug potrzebny dla medalu Brazowego")]
         public int BronzeMedal
         {
             get { return bronzemedal; }
             set { bronzemedal = value; }
         }

         private int silvermedal=0;

         [Category("Medale"),Description("Okresla prug potrzebny dla medalu Srebrnego")]
         public int SilverMedal
         {
             get { return silvermedal; }
             set { silvermedal = value; }
         }


         private int goldmedal=0;

         [Description("Okresla prug potrzebny dla medalu Zlotego"),Category("Medale")]
         public int GoldMedal
         {
             get { return goldmedal; }
             set { goldmedal = value; }
         }

         /// <summary>
         /// Shown by GemText on the HUD and set back to zero by both restarts.
         /// </summary>
         private int medalpoints = 0;
         
         [Description("Punkty zebrane przez gracza w levelu"),Category("Medale")]
         public int MedalPoints
         {
             get { return medalpoints; }
             set { medalpoints = value; }
         }

         private int medalpointscount = 0;

         [Category("Medale"),Description("Okresla ilosc krysztalkow do zdobycia w levelu")]
         public int MedalPointsCount
         {
             get { return medalpointscount; }
             set { medalpointscount = value; }
         }

         private int toxincount = 0;
         /// <summary>
         /// Okresla ile toksyn znajduje sie w levelu
         /// </summary>
         [Category("Toksyny"),Description("Ilosc toxyn w levelu ( badz toksyn do zebrania )")]
         public int ToxinCount
         {
             get { return toxincount; }
             set { toxincount = value; }
         }
         /// <summary>
         /// Shown by ToxinText on the HUD and set back to zero by both restarts.
         /// </summary>
         private int toxincolected = 0;

         [Description("Ilosc toxyn jaka zebral player w tym levelu"),Category("Toksyny")]
         public int ToxinColected
         {
             get { return toxincolected; }
             set { toxincolected = value; }
         }

         private bool bgshader = true;
         [Description("TRUE - wlacza efekt BgShader shadera dla levelu"),Category("Ustawienia Levelu")]
         public bool BgShader
         {
             get { return bgshader; }
             set { bgshader = value; }
         }
        /// <summary>
        /// Copied into the static Scene by UpdateShader. For saves older than version 3 these
        /// values are also pushed into world 0.
        /// </summary>
        public float Lumination;
        public float Lightness;
        /// <summary>
        /// Set back to zero by both restarts.
        /// </summary>
        public float CurrentTime = 0;
        public float WaitTime = 1f;
        /// <summary>
        /// A world change is only requested here; the next Update applies it at the start of the
        /// frame, before the active world is chosen.
        /// </summary>
        public bool SwitchWorld = false;
        public ECurrentWorld WorldToSet;

        /// <summary>
        /// Ustawia dodatkowe przesuniecie kamery
        /// </summary>
        public void SetTrzesienie(float _Time)
        {
            // Starts camera shake lasting _Time seconds: while it runs, Update offsets the camera
            // target by a random amount and adds each frame's elapsed seconds until CzasTrzesienia
            // is reached.
            TrzesienieCurrenTime = 0;
            CzasTrzesienia = _Time;
            TrzesienieEnabled = true;
        }
        /// <summary>
        /// Updated every running frame, independent of the HUD switch.
        /// </summary>
        public WorldEffect WorldChangeEffect;
        /// <summary>
        /// Cross and CrossLight follow 40 units above the player while PlayerCantChange and
        /// Scene.PlayerCrossEnabled are both true; LoadTextures creates them.
        /// </summary>
        public Additive Cross;
        public Light CrossLight;
        public bool PlayerCantChange = false;

        /// <summary>
        /// Three subscriber lists: world change only, player death only, and both. The Contains
        /// checks keep each object at most once per list.
        /// </summary>
        private List<IObiectReaction> WordChangeReactionItems = new List<IObiectReaction>();
        private List<IObiectReaction> PlayerDieReactionItems = new List<IObiectReaction>();
        private List<IObiectReaction> PlayerAllReactionItems = new List<IObiectReaction>();

        /// <summary>
        /// Dodaje obiekt reagujacy na zmiane wymiaru
        /// </summary>
        public void AddWordChangeReactionObiect(IObiectReaction _Obiect, EObiectRecation _ObiectReaction)
        {
            // Any enum value other than the three handled cases adds the object to no list.
            EObiectRecation Przypadek = _ObiectReaction;
            switch (Przypadek)
            {
                case EObiectRecation.GraczZmieniaSwiat:
                    {

                        if (!WordChangeReactionItems.Contains(_Obiect))
                        {
                            WordChangeReactionItems.Add(_Obiect);
                        }
                        break;
                    }
                case EObiectRecation.GraczGinie:
                    {

                        if (!PlayerDieReactionItems.Contains(_Obiect))
                        {
                            PlayerDieReactionItems.Add(_Obiect);
                        }
                        break;
                    }
                case EObiectRecation.ZawszeReaguj:
                    {
                        if (!PlayerAllReactionItems.Contains(_Obiect))
                        {
                            PlayerAllReactionItems.Add(_Obiect);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Usuwa obiekt z listy obiektow reagujacych
        /// </summary>
        public void RemoveWordChangeReactionObiect(IObiectReaction _Obiect, EObiectRecation _ObiectReaction)
        {
            // Removing an object that is not in the chosen list does nothing.
            EObiectRecation Przypadek = _ObiectReaction;
            switch (Przypadek)
            {
                case EObiectRecation.GraczZmieniaSwiat:
                    {

                        if (WordChangeReactionItems.Contains(_Obiect))
                        {
                            WordChangeReactionItems.Remove(_Obiect);
                        }
                        break;
                    }
                case EObiectRecation.GraczGinie:
                    {

                        if (PlayerDieReactionItems.Contains(_Obiect))
                        {
                            PlayerDieReactionItems.Remove(_Obiect);
                        }
                        break;
                    }
                case EObiectRecation.ZawszeReaguj:
                    {

                        if (PlayerAllReactionItems.Contains(_Obiect))
                        {
                            PlayerAllReactionItems.Remove(_Obiect);
                        }
                        break;
                    }

            }
        }
        /// <summary>
        /// Update obiektow reagujacych na smierc gracza
        /// </summary>
        public void PlayerDieItemsUpdate()
        {
            for (int I = 0; I < PlayerDieReactionItems.Count; I++)
            {
                PlayerDieReactionItems[I].StartReaction();

                if (PlayerDieReactionItems[I].AutoDelete)
                {
                    PlayerDieReactionItems.RemoveAt(I);
                    I--;
                }

            }
            // The always-react list fires after the death list on every player death.
            PlayerAllUpdateItem();
        }

        /// <summary>
        /// Update calls this only when the requested world differs from the current one, so
        /// re-selecting the same world fires nothing.
        /// </summary>
        private void WordChangeItemsUpdate()
        {
            for (int I = 0; I < WordChangeReactionItems.Count; I++)
            {
                WordChangeReactionItems[I].StartReaction();

                if (WordChangeReactionItems[I].AutoDelete)
                {
                    WordChangeReactionItems.RemoveAt(I);
                    I--;
                }
            }
            PlayerAllUpdateItem();
        }
        /// <summary>
        /// Update obiektow ktore reaguja zawsze
        /// </summary>
        private void PlayerAllUpdateItem()
        {
            for (int I = 0; I < PlayerAllReactionItems.Count; I++)
            {
                PlayerAllReactionItems[I].StartReaction();

                if (PlayerAllReactionItems[I].AutoDelete)
                {
                    PlayerAllReactionItems.RemoveAt(I);
                    I--;
                }
            }
        }
        /// <summary>
        /// Creatures registered here get an extra Update each frame with the two-world flag set on
        /// the time object.
        /// </summary>
        private List<ICreature> DwuSwiatowyUpdate = new List<ICreature>();
        /// <summary>
        /// Dodaje obiekt do listy updatingu dwu swiatowego
        /// </summary>
        public void AddDwaSwiatyUpdate(ICreature _Ob)
        {
            if (!DwuSwiatowyUpdate.Contains(_Ob))
            {
                DwuSwiatowyUpdate.Add(_Ob);
            }
        }
        /// <summary>
        /// Usuwa obiekt z listy updatingu dwu swiatowego
        /// </summary>
        public void RemoveDwaSwiatyUpdate(ICreature _Ob)
        {
            if (DwuSwiatowyUpdate.Contains(_Ob))
            {
                DwuSwiatowyUpdate.Remove(_Ob);
            }
        }
        /// <summary>
        /// Update wywolywany tylko w momentach gdy dodatkowe swiaty sa sprawdzane
        /// </summary>
        public void UpdateDwaSwiaty(MyGameTime _Time)
        {
            // The flag on _Time is true only while these creatures update, so their code can tell
            // the two calls apart; the else branch clears a flag left over from elsewhere.
            if (DwuSwiatowyUpdate.Count > 0)
            {
                _Time.UpdateDwaSwiaty=true;
                for (int I = 0; I < DwuSwiatowyUpdate.Count; I++)
                {
                    DwuSwiatowyUpdate[I].Update(_Time, true);
                }
                _Time.UpdateDwaSwiaty = false;
            }
            else
            {
                if (_Time.UpdateDwaSwiaty)
                {
                    _Time.UpdateDwaSwiaty = false;
                }
            }
        }
        /// <summary>
        /// Restartuje level
        /// </summary>
        public void Restart()
        {

            // The profile statistics are pushed before the counters are zeroed, so
            // UpdateGlobalStatistic sees the finished attempt's deaths, kills, points, toxins and
            // time.
            TimeEnd = CurrentSpan;
            if (ProfileMenager.CurrentProfile != null)
            {
                ProfileMenager.CurrentProfile.UpdateGlobalStatistic(this);
            }
            IsTimerStart = true;
            CurrentSpan = new TimeSpan();
            DieCount = 0;
            MonstersKiled = 0;
            MedalPoints = 0;
            ToxinColected = 0;
            CurrentTime = 0;
            TrzesienieCurrenTime = 0;
            TrzesienieEnabled = false;
            CzasTrzesienia = 0;
            WorldType = ECurrentWorld.NormalWorld;
            LevelEnd = false;
            MyPlayer.Restart();
            // In a one-world level slot 1 is null, so only slot 0 is restarted.
            if (LevelType == ELevelType.OneWorld)
            {
                LevelWorlds[0].Restart();
            }
            else
            {
                LevelWorlds[0].Restart();
                LevelWorlds[1].Restart();
            }

            // Restores the level's own track and updates the list at once, so music changed during
            // the attempt stops before play resumes.
            MyMusic.RestoreOrginalMusic();
            MyMusic.Update();

            SecretAreaCount = 0;
            RestoreOrginalSoundEffect();
        }
        /// <summary>
        /// restart levelu w edytorze
        /// </summary>
        public void EditorRestart()
        {
            // The editor reset clears the worlds and counters but leaves the player, the timer,
            // the music, WorldType and the profile statistics untouched.
            if (LevelType == ELevelType.OneWorld)
            {
                LevelWorlds[0].Restart();
            }
            else
            {
                LevelWorlds[0].Restart();
                LevelWorlds[1].Restart();
            }
            DieCount = 0;
            MonstersKiled = 0;
            MedalPoints = 0;
            ToxinColected = 0;
            CurrentTime = 0;
            TrzesienieCurrenTime = 0;
            TrzesienieEnabled = false;
            CzasTrzesienia = 0;
            LevelEnd = false;
            SecretAreaCount = 0;
            RestoreOrginalSoundEffect();
        }

        /// <summary>
        /// Odtwarza ambiance level
        /// </summary>
        public void PlayMyAmbience(EAmbienceType _Ambience)
        {
            // An empty name from GetAmbience means the ambience is left as it is. Matching the
            // current name returns early so the cue is not restarted. OrginalSoundEffect is not
            // changed here.
            string Effect = GameSounds.GetAmbience(_Ambience);
            if (Effect != "")
            {
                if (soundeffect == Effect)
                {
                    return;
                }
                PlayEffect(Effect);
                soundeffect = Effect;
            }
        }
        /// <summary>
        /// Wlacza efekt dzwiekowy oryginalny dla tego levelu
        /// </summary>
        public void RestoreOrginalSoundEffect()
        {
            // Goes through the SoundEffect setter so that the original effect starts playing
            // again, and only when it differs from what is playing now.
            if (soundeffect!=OrginalSoundEffect)
            {
               SoundEffect = OrginalSoundEffect;
            }
        }

        /// <summary>
        /// While true, Update skips normal play and counts RestartLevelTimer up to 0.13 s before
        /// calling Restart.
        /// </summary>
        public bool RestartLevel = false;
        public float RestartLevelTimer = 0;

        /// <summary>
        /// Makes the first Update of this instance start soundeffect once, even if a constructor
        /// played an empty name.
        /// </summary>
        private bool EffectIsPlayed = false;

        /// <summary>
        /// Aktualizacja obiektow
        /// </summary>
        /// <param name="time">czas w levelu</param>
        public void Update(MyGameTime time)
        {
            // Marks this instance as the level being played on every frame, so the static Scene
            // always points at the level that was updated last.
            Scene.LevelIsPlayed = true;
            Scene.PlayedLevel = this;
            if (!EffectIsPlayed)
            {
                PlayEffect(soundeffect);
                EffectIsPlayed = true;
            }
            // First frame only: the timer baseline is taken from game time, so loading time before
            // play is not counted.
            if (!IsTimerStart)
            {
                TimeStart = time.TotalGameTime;
                IsTimerStart = true;
            }
            // Reactions fire before WorldType changes, so subscribers still see the old world when
            // they react.
            if (SwitchWorld)
            {
                if (WorldType != WorldToSet)
                {
                    WordChangeItemsUpdate();
                }
                WorldType = WorldToSet;
                SwitchWorld = false;
            }
            // In two-world levels the active world is LevelWorlds[(int)WorldType]; for example,
            // WorldType cast to 1 selects the second world.
            if (LevelType == ELevelType.OneWorld)
            {
                MyObiects = LevelWorlds[0];

            }
            else
            {
                MyObiects = LevelWorlds[(int)WorldType];
                // In edit mode the editor is pointed at the active world. The normal or demon
                // label is shown only when FullHD_Screens is false; otherwise the label is left
                // empty.
                if (Scene.SceneMode == EGameMode.EditMode)
                {

                    TimeString.SetMessage("");
                    EditorControl.EditedObiects = MyObiects;
                    if (!GameServices.FullHD_Screens)
                    {
                        if (WorldType == ECurrentWorld.NormalWorld)
                        {
                            TimeString.SetMessage("Normal");
                        }
                        else
                        {
                            TimeString.SetMessage("Demon");
                        }
                    }
                }
            }


            #region Update zwykly - nierestart levelu
            // Normal frame; the else branch at the end handles the delayed restart.
            if (!RestartLevel)
            {
                // Running state. The else branch below is the pause dialog, in which the scene,
                // camera and timer are not updated.
                if (MyForm.IsActive)
                {
                    if (Scene.SceneMode == EGameMode.GameMode)
                    {
                        if (!LevelEnd)
                        {
                            // Adds the game time since the last sample and moves the baseline. For
                            // example, with TimeStart at 10.000 s and a total of 10.016 s,
                            // CurrentSpan grows by 16 ms and TimeStart becomes 10.016 s. The timer
                            // stops once LevelEnd is set.
                            CurrentSpan += time.TotalGameTime - TimeStart;
                            TimeStart = time.TotalGameTime;
                            TimeString.SetMessage(Conventer.GetTime(CurrentSpan));
                        }

                    }
                    if (Scene.SceneMode == EGameMode.GameMode)
                    {
                        MyCamera.isWorldEnabled = true;
                    }
                    GameMouse.isMouseVisible = false;
                    // Elapsed seconds of this frame, used only to advance the shake timer.
                    TimeSpan TimeSpan = time.ElapsedGameTime;
                    float interval = (float)TimeSpan.TotalSeconds;
                    MyMusic.Update();
                    MyObiects.Update(time);
                    // MyOb must be emptied before GetOptimalizedSceneObiects refills it further
                    // down, or objects from the last frame would stay in it.
                    MyOb.Clear();

                    // A pending teleport of the player is applied before the camera follows, and
                    // the player's camera reset is called.
                    if (MyPlayer.ChangeMyPosition)
                    {
                        MyPlayer.Position = MyPlayer.ReturnPosition;
                        MyPlayer.ChangeMyPosition = false;
                        MyPlayer.RestartCamera();
                    }
                    if (!TrzesienieEnabled)
                    {
                        MyCamera.SetPosition(MyPlayer.Position, RestartCamera, 0.2f);
                    }
                    else
                    {
                        // Random offset on each axis between 0 and 6, added to the camera target
                        // only for the length of the shake.
                        Vector2 Sila = new Vector2(GameHelper.RandomBetwen(0f, 6f), GameHelper.RandomBetwen(0f, 6f));
                        if (RestartCamera)
                        {
                            MyCamera.SetPosition(MyPlayer.Position + Sila, RestartCamera, 0.6f);
                        }
                        else
                        {
                            MyCamera.SetPosition(MyPlayer.Position + Sila, false, 0.6f);
                        }

                        TrzesienieCurrenTime += interval;
                        // For example, SetTrzesienie(0.5f) at 60 frames per second ends the shake
                        // after about 30 frames.
                        if (TrzesienieCurrenTime >= CzasTrzesienia)
                        {
                            TrzesienieEnabled = false;
                        }

                    }
                    // Cleared after the camera call, so the reset applies to exactly one frame.
                    if (RestartCamera)
                    {
                        RestartCamera = false;
                    }

                    MyObiects.GetOptimalizedSceneObiects(ref MyOb,time);
                    // Once the end sequence has begun (AniStarted), the player is no longer
                    // updated.
                    if (!AniStarted)
                    {
                        MyPlayer.Update(time, true);
                    }
                    MyOb.OptimalizedUpdate(time);
                    UpdateDwaSwiaty(time);
                    // The cross above the player is only updated while the player cannot change
                    // worlds and the scene allows the cross.
                    if (PlayerCantChange)
                    {
                        if (Scene.PlayerCrossEnabled)
                        {
                            if (MyPlayer.PlayerSide == SpriteEffects.None)
                            {
                                Cross.Position = MyPlayer.Position + new Vector2(0, -40);
                                CrossLight.Position = MyPlayer.Position + new Vector2(0, -40);
                            }
                            else
                            {
                                Cross.Position = MyPlayer.Position + new Vector2(0, -40);
                                CrossLight.Position = MyPlayer.Position + new Vector2(0, -40);
                            }
                            Cross.Update(time, true);
                            CrossLight.Update(time, true);
                        }
                    }

                    // The HUD icons, counters and timer icon are updated only in game mode with
                    // the interface shown; the time text also runs in edit mode when the interface
                    // is shown.
                    if (Scene.SceneMode == EGameMode.GameMode)
                    {
                        if (Scene.ShowInterface)
                        {
                            UpdateInterface(time);
                            RightTimer.Update(time, true);
                        }
                    }

                    WorldChangeEffect.Update(time, true);

                    if (Scene.ShowInterface)
                    {
                        TimeString.Update(time);
                    }
                    // The end statistics are prepared once, because AniStarted then stays true and
                    // nothing in this class sets it back to false. With AutoDie on, a level that
                    // has ended still waits until DieCount is 0 or below.
                    if (!AniStarted)
                    {
                        if (AutoDie)
                        {
                            if (LevelEnd)
                            {
                                if (DieCount <= 0)
                                {
                                    TimeEnd = CurrentSpan;
                                    GameServices.Statistic.PrepareStatistic(this);
                                    AniStarted = true;
                                }
                            }
                        }
                        else
                        {
                            if (LevelEnd)
                            {
                                TimeEnd = CurrentSpan;
                                GameServices.Statistic.PrepareStatistic(this);
                                AniStarted = true;

                            }
                        }
                    }
                    // Escape toggles pause only in game mode; the return ends this frame's work.
                    if (GameKeyboard.PlayerEscape())
                    {
                       
                        
                        if (Scene.SceneMode == EGameMode.GameMode)
                        {

                            MyForm.IsActive = !MyForm.IsActive;
                            GameMouse.SetCenterPos();
                            return;
                        }
                    }
                }
                else
                {
                    // Pause dialog: the mouse is shown and the buttons are updated before their
                    // click state is read below.
                    GameMouse.isMouseVisible = true;
                    UpdateEscape(time);
                    // Ok stores the time and profile statistics, returns to level choice and stops
                    // the level's sound.
                    if (ButtonOk.BLeftClick)
                    {
                        TimeEnd = CurrentSpan;
                        if (ProfileMenager.CurrentProfile != null)
                        {
                            ProfileMenager.CurrentProfile.UpdateGlobalStatistic(this);
                        }
                        GameServices.ReloadScreen.SetmenuMode(EMenuMode.LevelChoice);
                        DisposeEffect();

                    }
                    // Resetting TimeStart when Cancel is pressed keeps paused time out of
                    // CurrentSpan; a 5 s pause adds nothing to the timer.
                    if(ButtonCancel.BLeftClick)
                    {
                        MyForm.IsActive = true;
                        TimeStart = time.TotalGameTime;
                    }
                    if (GameKeyboard.PlayerEscape())
                    {
                        if (Scene.SceneMode == EGameMode.GameMode)
                        {
                            MyForm.IsActive = !MyForm.IsActive;
                            TimeStart = time.TotalGameTime;
                        }
                    }
                    // Enter while paused leaves the level just like Ok, and returns at once after
                    // stopping the sound.
                    if (GameKeyboard.IsKeyDown(Keys.Enter))
                    {
                        if (Scene.SceneMode == EGameMode.GameMode)
                        {
                            GameServices.ReloadScreen.SetmenuMode(EMenuMode.LevelChoice);
                            GameMouse.SetCenterPos();
                            TimeEnd = CurrentSpan;
                            if (ProfileMenager.CurrentProfile != null)
                            {
                                ProfileMenager.CurrentProfile.UpdateGlobalStatistic(this);
                            }
                            DisposeEffect();
                            return;
                        }
                    }
                }

            }
            #endregion
            #region Update restart levelu
            else
            {
                // Restart countdown: at 60 frames per second, 0.13 s passes after about 8 frames,
                // and then Restart runs and the camera snaps to the player.
                GameMouse.isMouseVisible = false;
                float inter = (float)time.ElapsedGameTime.TotalSeconds;
                RestartLevelTimer+=inter;
                if (RestartLevelTimer >= 0.13f)
                {
                    Restart();
                    RestartLevel = false;
                    RestartLevelTimer = 0;
                    // Passing true here snaps the camera to the respawned player instead of
                    // letting it move from the old spot.
                    MyCamera.SetPosition(MyPlayer.Position, true, 0.2f);
                    
                }
                
            }
            #endregion
        }
        /// <summary>
        /// Rysowanie
        /// </summary>
        public void Draw(MyGameTime time)
        {



        }
        #region Interfejs

        /// <summary>
        /// GameText wyswieatjace toxyny
        /// </summary>
        private GameString ToxinText;
        /// <summary>
        /// GemText shows MedalPoints and KeyText shows the player's key count; UpdateText refreshes
        /// all three texts every HUD frame.
        /// </summary>
        private GameString GemText;
        private GameString KeyText;

        /// <summary>
        /// Interfejs zbieranych dodatkow ( Ikony )
        /// </summary>
        private Additive ToxinTool;
        private Additive GemTool;
        private Additive KeyTool;
        private Additive RightTimer;

        /// <summary>
        /// Pasek zdrowia Playera
        /// </summary>
        public PlayerHP HpBar;
        /// <summary>
        /// Aktualizacja danych w GameStringach
        /// </summary>
        private void UpdateText()
        {
            // The texts are rebuilt from the counters every frame, so the counters themselves are
            // the only source for the HUD numbers.
            ToxinText.SetMessage(ToxinColected.ToString());
            GemText.SetMessage(MedalPoints.ToString());
            KeyText.SetMessage(MyPlayer.MyKeys.ToString());

        }
        /// <summary>
        /// Inicjalizacja Interfejsu
        /// </summary>
        public void InitializeInterface(MemoryMenager _Memory)
        {

            // HUD rows sit at y 29, 83 and 137, which are 54 units apart, with icons at x 63 and
            // numbers at x 80. Everything is on scene layer 10, one layer above the cross. This
            // must run before Update, which uses TimeString, RightTimer and both buttons.
            ToxinText = new GameString("", new Vector2(80, 29), 10, Color.White, true, 0, 0f, 1, true, false);
            GemText = new GameString("", new Vector2(80, 83), 10, Color.White, true, 0, 0f, 1, true, false);
            KeyText = new GameString("", new Vector2(80, 137), 10, Color.White, true, 0, 0f, 1, true, false);

            ToxinTool = new Additive("Interface.interface_toxin", _Memory, "Toxyny", SpriteEffects.None);
            GemTool = new Additive("Interface.interface_gem", _Memory, "Gemy", SpriteEffects.None);
            KeyTool = new Additive("Interface.interface_key", _Memory, "Klucze", SpriteEffects.None);

            ToxinTool.SceneLayer = 10;
            ToxinTool.Position = new Vector2(63, 29);
            GemTool.SceneLayer = 10;
            GemTool.Position = new Vector2(63, 83);
            KeyTool.SceneLayer = 10;
            KeyTool.Position = new Vector2(63, 137);

           EscapeDialog =new  Additive("Interface.exit_main",_Memory,"Dialog",SpriteEffects.None);
           EscapeDialog.SceneLayer = 10;
           // The dialog is centred on the virtual resolution; the buttons sit 115 units left and
           // right of centre and 57 units below it.
           EscapeDialog.Position = new Vector2(ResolutionMenager.VirtualWidth/2,ResolutionMenager.VirtualHeight/2);

           // Each button is given a new OvnerForm of its own rather than MyForm.
           ButtonOk = new GameButton("Menu.but_ok", new Vector2((ResolutionMenager.VirtualWidth / 2) - 115, (ResolutionMenager.VirtualHeight / 2) + 57), 0, "ok", new OvnerForm(), 10);
           ButtonCancel = new GameButton("Menu.but_cancel", new Vector2((ResolutionMenager.VirtualWidth / 2) + 115, (ResolutionMenager.VirtualHeight / 2) + 57), 0, "ok", new OvnerForm(), 10);

           TimeString = new GameString("", new Vector2(1215, 30), 10, Color.White, true, 0, 0f, 1,false,false);
           RightTimer = new Additive("Interface.interface_time",_Memory,"Toxyny",SpriteEffects.None);
           RightTimer.SceneLayer = 10;
           RightTimer.Position = new Vector2(1202,30);

            /// Inicjalizacja HP
            HpBar = new PlayerHP("Interface.life", _Memory, "Hplife", SpriteEffects.None);
            HpBar.level = this;
            HpBar.SceneLayer = 10;
            HpBar.Position = new Vector2(571,23);
        }

        /// <summary>
        /// Resumes play by reactivating MyForm.
        /// </summary>
        void ButtonCancel_ButtonLeftClick(GameButton e)
        {
            MyForm.IsActive = true;
        }

        /// <summary>
        /// Returns to level choice through GameControl's static menu state and stops the level's
        /// sound.
        /// </summary>
        void ButtonOk_ButtonLeftClick(GameButton e)
        {
            GameControl.MenuMode = EMenuMode.LevelChoice;
            GameControl.LevelChoiceMode = ELevelChoiceMode.LevelChoice;
            DisposeEffect();
        }

        /// <summary>
        /// Update interfaceu
        /// </summary>
        private void UpdateInterface(MyGameTime time)
        {
            // The HP bar is not updated on bonus levels; the icons and counters always are.
            ToxinTool.Update(time, true);
            GemTool.Update(time, true);
            KeyTool.Update(time, true);
            UpdateText();
            ToxinText.Update(time);
            GemText.Update(time);
            KeyText.Update(time);
            if (!IsBonusLevel)
            {
                HpBar.Update(time, true);
            }
        }

        #region Pauza
        /// <summary>
        /// dodatkowy dialog wywolywany w trybie pauzy
        /// </summary>
        private Additive EscapeDialog;
        /// <summary>
        /// Przycisk wyjscia z levelu
        /// </summary>
        private GameButton ButtonOk;
        /// <summary>
        /// Przycisk powrotu do gry
        /// </summary>
        private GameButton ButtonCancel;

        /// <summary>
        /// Update pauzy
        /// </summary>
        private void UpdateEscape(MyGameTime time)
        {
            // Refreshes the dialog and both buttons so that Update can read their BLeftClick state
            // afterwards.
            EscapeDialog.Update(time, true);
            ButtonOk.Update(time, true);
            ButtonCancel.Update(time, true);
            
        }

       

        #endregion

        #endregion

        #region Trzesienie

        
        /// <summary>
        /// Shake state: elapsed seconds, an on flag and the total duration. SetTrzesienie sets all
        /// three, and both restarts clear them.
        /// </summary>
        private float TrzesienieCurrenTime = 0;
        private bool TrzesienieEnabled = false;
        private float CzasTrzesienia = 0;
      

        #endregion

        #region Update

            #region koniec levelu - animacja
        /// <summary>
        /// Set when the end statistics are prepared; while it is true the player stops updating and
        /// PrepareStatistic is not called again.
        /// </summary>
        private bool AniStarted = false;
        #endregion

        #endregion

        #region BgShader

        /// <summary>
        /// Aktualizuje ustawienia BgShadera
        /// </summary>
        public void UpdateShader()
        {
       
            // Pushes this level's shader settings into the static Scene, so whichever level called
            // it last decides the global values.
            Scene.BgShaderEnabled = BgShader;
            Scene.Saturate = Lightness;
            Scene.Luminate = Lumination;

        }


        #endregion

        #region Dzwiek

        /// <summary>
        /// Odtwarza dodatkowy efekt dzwiekowy
        /// </summary>
        public void PlayEffect(string _EffectName)
        {
            // Plays the given name through GameSounds' music cue.
            GameSounds.PlayMusicCue(_EffectName);
        }
        /// <summary>
        /// Usuwa efekt z Buffora zapobiega crashom na WP
        /// </summary>
        public void DisposeEffect()
        {
            // Any exception thrown while stopping the music is caught and ignored, so leaving a
            // level goes on even if the stop fails.
            try
            {
                GameSounds.StopMusic();
            }
            catch
            {
            }
        }
            #endregion

        /// <summary>
        /// Kondczy aktualny level 
        /// </summary>
        public void EndThisLevel()
        {
            // Only sets the flag; the timer stop and the statistics happen in the next Update.
            if (!LevelEnd)
            {
                LevelEnd = true;
            }
        }

        #region Zapis i Odczyt

        /// <summary>
        /// Wyrzuca odniesienia w klasach w levelu - jest wywolywane jak Level jest kasowany
        /// </summary>
        public void LevelDispose()
        {
            // The only release done here is stopping the sound.
            DisposeEffect();
        }
        /// <summary>
        /// The cross uses scene layer 9, just under the HUD at layer 10, and always loads from
        /// GameServices.StaticMemory.
        /// </summary>
        public void LoadTextures()
        {
            Cross = new Additive("Interface.cross", GameServices.StaticMemory, "x",SpriteEffects.None,0.8f);
            Cross.SceneLayer = 9;
            Cross.ObiectColor = Color.White;
            CrossLight = new Light("Interface.cross_l", true, Color.White, 1, Vector2.Zero);
        }
        /// <summary>
        /// Written first by SaveData through ObID; RetriveData does not read it, since its first
        /// read is the version byte.
        /// </summary>
        public short obid = 1;
        /// <summary>
        /// Serializer Level
        /// </summary>
        public Level()
        {

        }
        /// <summary>
        /// Written by SaveData as Ver, so every save is made in the newest layout and all of
        /// RetriveData's version gates pass on reload.
        /// </summary>
        byte ver = (byte)5;
        /// <summary>
        /// Builds an empty one-world level whose camera covers _WorldWidth by _WorldHeight at the
        /// virtual resolution.
        /// </summary>
        public Level(int _WorldWidth, int _WorldHeight)
        {
            MyCamera = new SceneCamera(
        new Rectangle(0, 0, _WorldWidth, _WorldHeight), ResolutionMenager.VirtualWidth, ResolutionMenager.VirtualHeight,200);
            MyCamera.isWorldEnabled = false;

            // The second slot is left null because this constructor always makes a one-world
            // level.
            LevelWorlds = new SceneObiects[2];

            LevelWorlds[0] = new SceneObiects(MyCamera, true, true, true, true, true);
            MyObiects = LevelWorlds[0];
            MyPlayer = new Player(this);
            MyForm = new OvnerForm();
            MyMusic = new MusicList("");
            MyMusic.SaveAllSounds = true;
            MyOb = new CurrentSceneObiects(MyObiects, MyPlayer);
            levelmusic = "";
            soundeffect = "";
            achievement = "";
            levelname = "";
            autodie = false;
            islastlevel = false;
            // Empty ambience and music names are played and set here; the first Update plays
            // soundeffect again through EffectIsPlayed.
            Scene.BgShaderEnabled = BgShader;
            UpdateShader();
            PlayEffect(soundeffect);
            LevelVersion = 3;
            InitializeInterface(GameServices.StaticMemory);
            WorldChangeEffect = new WorldEffect(this);
            LoadTextures();
        }

        /// <summary>
        /// Konstruktor do editora
        /// </summary>
        public Level(int _WorldWidth, int _WorldHeight, ELevelType _LevelType)
        {
            // Editor constructor: like the one above, but it can also create the second world.
            MyCamera = new SceneCamera(
        new Rectangle(0, 0, _WorldWidth, _WorldHeight), ResolutionMenager.VirtualWidth, ResolutionMenager.VirtualHeight, 200);
            MyCamera.isWorldEnabled = false;

            LevelWorlds = new SceneObiects[2];

            if (_LevelType == ELevelType.OneWorld)
            {
                LevelWorlds[0] = new SceneObiects(MyCamera, true, true, true, true, true);
                MyObiects = LevelWorlds[0];
            }
            else
            {
                LevelWorlds[0] = new SceneObiects(MyCamera, true, true, true, true, true);
                MyObiects = LevelWorlds[0];
                LevelWorlds[1] = new SceneObiects(MyCamera, true, true, true, true, true);
                // Only the two-world branch sets LevelType; a one-world level keeps the field's
                // default of OneWorld.
                LevelType = ELevelType.TwoWorld;
            }
           
            MyPlayer = new Player(this);
            MyForm = new OvnerForm();
            MyMusic = new MusicList("");
            MyMusic.SaveAllSounds = true;
            MyOb = new CurrentSceneObiects(MyObiects, MyPlayer);
            levelmusic = "";
            soundeffect = "";
            OrginalSoundEffect = "";
            achievement = "";
            levelname = "";
            autodie = false;
            islastlevel = false;
            Scene.BgShaderEnabled = BgShader;
            UpdateShader();
            PlayEffect(soundeffect);
            LevelVersion = 3;
            InitializeInterface(GameServices.StaticMemory);
            WorldChangeEffect = new WorldEffect(this);
            LoadTextures();
        }
        public short ObID
        {
            get { return obid; }
            set { obid = value; }
        }
        public byte Ver
        {
            get { return ver; }
            set { ver = value; }
        }
        /// <summary>
        /// Field order must match RetriveData exactly, since neither side writes or reads names or
        /// lengths for these values.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);
            w.Write(achievement);
            w.Write(levelmusic);
            w.Write(soundeffect);
            w.Write(levelname);
            w.Write(autodie);
            w.Write(islastlevel);
            w.Write(bronzemedal);
            w.Write(silvermedal);
            w.Write(goldmedal);
            w.Write(toxincount);
            w.Write(lastlevelindex);
            w.Write(BgShader);
            w.Write(Lightness);
            w.Write(Lumination);
            w.Write(MedalPointsCount);
            // Camera, world 0, music list and player are written as nested objects before the
            // bonus fields, at the same place RetriveData reads them.
            w.SerializeClass<SceneCamera>(MyCamera, w);
            w.SerializeClass<SceneObiects>(LevelWorlds[0], w);
            w.SerializeClass<MusicList>(MyMusic, w);
            w.SerializeClass<Player>(MyPlayer, w);
            w.Write(IsBonusLevel);
            w.Write(LevelHaveBonus);
            w.Write((int)BonusRequirement);
            w.Write((int)LevelType);
            // The second world is written only for two-world levels, right after the level type
            // that tells the reader to expect it.
            if (LevelType == ELevelType.TwoWorld)
            {
                w.SerializeClass<SceneObiects>(LevelWorlds[1], w);
            }
            w.Write(SplashScreenTexture);
            w.Write(StoryKey);
            w.Write(SecretAreas);
        }
        public void RetriveData(SerializerReader r)
        {
            // The version byte read here decides which blocks at the end of the stream are
            // present; version 1 stops after the player.
            byte VERSION = r.ReadByte();
            // The static load target is assigned before any nested object is read.
            GameSerializer.LoadLevel = this;

            achievement = r.ReadString();
            levelmusic = r.ReadString();
            soundeffect = r.ReadString();
            // The loaded ambience also becomes the original, so RestoreOrginalSoundEffect returns
            // to it.
            OrginalSoundEffect = soundeffect;
            levelname = r.ReadString();
            autodie = r.ReadBool();
            islastlevel = r.ReadBool();

            bronzemedal = r.ReadInt();
            silvermedal = r.ReadInt();
            goldmedal = r.ReadInt();
            toxincount = r.ReadInt();
            lastlevelindex = r.ReadInt();
            BgShader = r.ReadBool();
            Lightness = r.ReadFloat();
            Lumination = r.ReadFloat();
            MedalPointsCount = r.ReadInt();
            // In game mode, hard mode forces AutoDie on whatever the saved value was.
            if (Scene.SceneMode == EGameMode.GameMode)
            {
                if (Scene.HARDMODE)
                {
                    AutoDie = true;
                }
            }
            UpdateShader();
            // On FullHD screens only the saved world size is kept, and the camera is rebuilt for
            // the current virtual resolution; otherwise the saved camera is used as it is.
            if (GameServices.FullHD_Screens)
            {
                SceneCamera MyCameraLoad = r.DeserializeClass<SceneCamera>(r);

                MyCamera = new SceneCamera(
                new Rectangle(0, 0, MyCameraLoad.World.Width, MyCameraLoad.World.Height), ResolutionMenager.VirtualWidth, ResolutionMenager.VirtualHeight, 200);

            }
            else
            {
                MyCamera = r.DeserializeClass<SceneCamera>(r);
            }
            LevelWorlds = new SceneObiects[2];
          
                // World 0 is always present in the stream and becomes the active world until the
                // first Update chooses again.
                LevelWorlds[0] = r.DeserializeClass<SceneObiects>(r);
                MyObiects = LevelWorlds[0];

          
            MyMusic = r.DeserializeClass<MusicList>(r);
            MyMusic.SaveAllSounds = true;
            MyPlayer = r.DeserializeClass<Player>(r);
            // The player is linked back to this level after loading.
            MyPlayer.MyLevel = this;
            MyForm = new OvnerForm();
            MyOb = new CurrentSceneObiects(MyObiects, MyPlayer);
            // The interface is built from GameSerializer.MemoryType rather than StaticMemory.
            InitializeInterface(GameSerializer.MemoryType);
            if (VERSION >= 2)
            {
                IsBonusLevel = r.ReadBool();
                LevelHaveBonus = r.ReadBool();
                BonusRequirement = (EMedals)r.ReadInt();
            }
            // Versions 3 and up carry the level type and, for two-world levels, the second world.
            if (VERSION >= 3)
            {
                LevelType = (ELevelType)r.ReadInt();
                if (LevelType == ELevelType.TwoWorld)
                {
                    LevelWorlds[1] = r.DeserializeClass<SceneObiects>(r);
                }
            }
            else
            {
                // Older saves have no per-world shader values, so the level-wide ones are copied
                // into world 0.
                LevelWorlds[0].Lumination = Lumination;
                LevelWorlds[0].Lightness = Lightness;
                LevelWorlds[0].BgShader = BgShader;
            }

            if (VERSION >= 4)
            {
                SplashScreenTexture = r.ReadString();
                StoryKey = r.ReadString();
            }
            if (VERSION >= 5)
            {
                SecretAreas = r.ReadInt();
            }
            // WorldEffect and the cross textures are created last, after every field they may read
            // has been loaded.
            WorldChangeEffect = new WorldEffect(this);
            LoadTextures();
        }

        #endregion
    }
}
