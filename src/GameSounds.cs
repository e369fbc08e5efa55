/*
 * Static sound facade over two GameAudioEngine banks: SoundBank for one-shot and 3D effect cues,
 * and AmbienceBank for looping ambience. The two name dictionaries act as allow-lists, so every
 * play method forwards only names registered in them. GetSound and GetAmbience turn enum values
 * into those names. Initialize must run before anything else: it builds and fills both lists,
 * hooks window activation to pause and resume, and creates the banks. The volume setters clamp a
 * percentage, scale it by ConstVolume, and store it in GameServices.Settings.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Cleaner
{
    public static class GameSounds
    {

        static GameAudioEngine SoundBank;
        static GameAudioEngine AmbienceBank;

        /// <summary>
        /// This multiplier is applied only when Volume or EffectVolume is set, so a change to it
        /// takes effect on the next volume assignment.
        /// </summary>
        public static float ConstVolume = 1.0f;
        public static int SoundVolumeProcent = 0;
        public static int EffectVolumeProcent = 0;

        /// <summary>
        /// Each key maps to itself, and only membership is ever checked.
        /// </summary>
        public static Dictionary<string, string> SoundsLibray;
        public static Dictionary<string, string> EffectLibray;

        private static void AddSound(string _SoundName)
        {
            // A duplicate name is ignored instead of making Dictionary.Add throw.
            if (!(SoundsLibray.ContainsKey(_SoundName)))
            {
                SoundsLibray.Add(_SoundName, _SoundName);
            }
        }
        /// <summary>
        /// Turns a sound enum into a cue name. BrakDzwieku and any enum value not listed return an
        /// empty string. HelperMonsterDialog and next_dialog both give "next_dialog", and
        /// KolceLodowe and dzwiek_kolce both give "dzwiek_kolce". Every non-empty name returned
        /// here is also registered in AddSoudList.
        /// </summary>
        public static string GetSound(ESoundType _Type)
        {
            switch (_Type)
            {
                case ESoundType.BrakDzwieku: return "";
                case ESoundType.WystzralDziala: return "bullet_shot";

                case ESoundType.PotworLodowy: return "dzwieki_potwor";
                case ESoundType.SopelLodu: return "sopel_lodu";
                case ESoundType.KolceLodowe: return "dzwiek_kolce";

                case ESoundType.HelperMonsterDialog: return "next_dialog";

                case ESoundType.ZimaMagWystrzal: return "mag_strzela";


                case ESoundType.TrzesienieZiemi: return "dzwiek_trzesienie";
                case ESoundType.PrzelacznikZwykly: return "switch";

                case ESoundType.GinieciePotwora: return "monster_death";

                case ESoundType.Crystalia: return "crystalia";
                case ESoundType.Kamien_Spadajacy: return "kamien_spadajacy";
                case ESoundType.Miner: return "miner";
                case ESoundType.Ogien_Wybuchajacy: return "ogien_wybuchajacy";
                case ESoundType.Para_z_Ziemi: return "para_z_ziemi";
                case ESoundType.Kruszaca_Podloga_Podziemia: return "dzwiek_kruszenie";


                //nowe
                case ESoundType.ghost_scream: return "ghost_scream";
                case ESoundType.mud_monster: return "mud_monster";
                case ESoundType.cannon_skull: return "cannon_skull";
                case ESoundType.earth_monster: return "earth_monster";
                case ESoundType.witch: return "witch";
                case ESoundType.ghost_appear: return "ghost_appear";
                case ESoundType.ghost_shoot: return "ghost_shoot";
                case ESoundType.dzwiek_kolce: return "dzwiek_kolce";
                case ESoundType.MalaToksyna: return "toksyna_2";
                case ESoundType.shooting_plant: return "shooting_plant";
                case ESoundType.trechnid_shoot_1: return "trechnid_shoot_1";
                case ESoundType.mushroom_shoot: return "mushroom_shoot";
                case ESoundType.kuksu_shoot: return "kuksu_shoot";
                case ESoundType.bubble: return "bubble";
                case ESoundType.intro: return "intro";
                case ESoundType.outro: return "outro";
                case ESoundType.next_dialog: return "next_dialog";
                case ESoundType.cadaver_death: return "cadaver_death";
                case ESoundType.crystalia_death: return "crystalia_death";
                case ESoundType.forest_slime_death: return "forest_slime_death";
                case ESoundType.horned_devil: return "horned_devil";
                case ESoundType.ice_devil_death: return "ice_devil_death";
                case ESoundType.ice_mage_death: return "ice_mage_death";
                case ESoundType.miner_death: return "miner_death";
                case ESoundType.mushroom_death: return "mushroom_death";
                case ESoundType.nosep_death: return "nosep_death";
                case ESoundType.oozey_mucky_death: return "oozey_mucky_death";
                case ESoundType.pumpkin_death: return "pumpkin_death";
                case ESoundType.snow_beast_death: return "snow_beast_death";
                case ESoundType.spectre_death: return "spectre_death";
                case ESoundType.trees_death: return "trees_death";
                case ESoundType.zucchini_death: return "zucchini_death";
                case ESoundType.dark_damage: return "dark_damage";
                case ESoundType.rocky_damage: return "rocky_damage";
                case ESoundType.secret_place: return "secret_place";



                default: return "";
            }
        }


        /// <summary>
        /// Fills SoundsLibray. Initialize also passes this same dictionary to SoundBank. A cue
        /// missing from this list is silently skipped by PlayCue and Play3DCue.
        /// </summary>
        private static void AddSoudList()
        {

            AddSound("shooting_plant");
            AddSound("trechnid_shoot_1");
            AddSound("mushroom_shoot");
            AddSound("kuksu_shoot");
            AddSound("bubble");
            AddSound("ghost_appear");
            AddSound("ghost_shoot");
            AddSound("ghost_scream");
            AddSound("cannon_skull");
            AddSound("mud_monster");
            AddSound("earth_monster");
            AddSound("witch");



            AddSound("bullet_shot");
            AddSound("change");
            AddSound("collecting_diamond");
            AddSound("crushing_floor");
            AddSound("dark_death");
            AddSound("explosion");
            AddSound("jump_1");
            AddSound("jump_2");
            AddSound("jump_3");
            AddSound("mission_complete");
            AddSound("mission_failure");

            AddSound("monster appearing");
            AddSound("monster_death");
            AddSound("opening_doors");
            AddSound("rocky_death");
            AddSound("teleportation");
            AddSound("toxin_collected");
            AddSound("trampoline");
            AddSound("checkpoint");
            AddSound("trampoline_1");
            AddSound("trampoline_2");
            AddSound("trampoline_3");
            AddSound("switch");
            AddSound("toksyna_2");

            //nowe
            AddSound("dzwieki_potwor");
            AddSound("sopel_lodu");
            AddSound("dzwiek_kolce");
            AddSound("mag_strzela");
            AddSound("dzwiek_trzesienie");
            AddSound("crystalia");
            AddSound("kamien_spadajacy");
            AddSound("miner");
            AddSound("ogien_wybuchajacy");
            AddSound("para_z_ziemi");
            AddSound("dzwiek_kruszenie");


            AddSound("intro");
            AddSound("outro");
            AddSound("next_dialog");

            AddSound("cadaver_death");
            AddSound("crystalia_death");
            AddSound("forest_slime_death");
            AddSound("horned_devil");
            AddSound("ice_devil_death");
            AddSound("ice_mage_death");
            AddSound("miner_death");
            AddSound("mushroom_death");
            AddSound("nosep_death");
            AddSound("oozey_mucky_death");
            AddSound("pumpkin_death");
            AddSound("snow_beast_death");
            AddSound("spectre_death");
            AddSound("trees_death");
            AddSound("zucchini_death");
            AddSound("dark_damage");
            AddSound("rocky_damage");
            AddSound("secret_place");



        }
        private static void AddSoundEffect(string _SoundName)
        {
            if (!(EffectLibray.ContainsKey(_SoundName)))
            {
                EffectLibray.Add(_SoundName, _SoundName);
            }
        }
        /// <summary>
        /// Every non-empty name returned here is registered by AddSoundEffectList, which
        /// PlayMusicCue requires.
        /// </summary>
        public static string GetAmbience(EAmbienceType _Ambience)
        {
            switch (_Ambience)
            {
                case EAmbienceType.brak_dzwieku: return "";
                case EAmbienceType.desert_winds: return "desert_winds";
                case EAmbienceType.forest_1: return "forest_1";
                case EAmbienceType.forest_2: return "forest_2";
                case EAmbienceType.graveyard: return "graveyard";

                //nowe
                case EAmbienceType.jaskinie_deszczowe: return "jaskinie_deszczowe";
                case EAmbienceType.jaskinie_lava: return "jaskinie_lava";

                case EAmbienceType.rain: return "rain";
                case EAmbienceType.swamp: return "swamp";
                case EAmbienceType.swamp_2: return "swamp_2";
                case EAmbienceType.winter_wind: return "winter_wind";
                default: return "";
            }
        }
        private static void AddSoundEffectList()
        {
            AddSoundEffect("desert_winds");
            AddSoundEffect("forest_1");
            AddSoundEffect("forest_2");
            AddSoundEffect("graveyard");

            //nowe
            AddSoundEffect("rain");
            AddSoundEffect("swamp");
            AddSoundEffect("winter_wind");
            AddSoundEffect("jaskinie_deszczowe");
            AddSoundEffect("jaskinie_lava");
            AddSoundEffect("swamp_2");
        }

        /// <summary>
        /// The getter returns the stored whole percentage. The setter truncates and clamps: 57.9
        /// stores 57, -5 stores 0 and 150 stores 100. With ConstVolume 1.0, a value of 57 gives a
        /// SoundBank volume of 0.57. SoundBank must already exist, so Initialize must come first.
        /// </summary>
        public static float Volume
        {
            get
            {
                return (SoundVolumeProcent);
            }
            set
            {
                SoundVolumeProcent = (int)value;

                if (SoundVolumeProcent < 0) SoundVolumeProcent = 0;
                if (SoundVolumeProcent > 100) SoundVolumeProcent = 100;

                SoundBank.Volume = (ConstVolume * SoundVolumeProcent / 100f);
                GameServices.Settings.SoundVolume = SoundVolumeProcent;
            }
        }
        /// <summary>
        /// Same clamp and scaling as Volume, but this applies to AmbienceBank, so the effect volume
        /// controls the ambience loops.
        /// </summary>
        public static float EffectVolume
        {
            get
            {
                return (EffectVolumeProcent);
            }
            set
            {
                EffectVolumeProcent = (int)value;

                if (EffectVolumeProcent < 0) EffectVolumeProcent = 0;
                if (EffectVolumeProcent > 100) EffectVolumeProcent = 100;

                AmbienceBank.Volume = (ConstVolume * EffectVolumeProcent / 100f);
                GameServices.Settings.EffectVolume = EffectVolumeProcent;
            }
        }
        /// <summary>
        /// Stops only SoundBank, so ambience keeps playing.
        /// </summary>
        public static void StopSounds()
        {
            SoundBank.Stop(false);
        }
        /// <summary>
        /// Names not in SoundsLibray are dropped, and any exception from the bank is swallowed, so
        /// a failed playback never reaches the caller. It passes false where PlayMusicCue passes
        /// true.
        /// </summary>
        public static void PlayCue(string _SoundName)
        {
            try
            {
                if (SoundsLibray.ContainsKey(_SoundName))
                {
                    SoundBank.PlayCue(_SoundName, false);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Emitter and listener positions go straight to the bank. When no effect is given,
        /// Effect3DDistance is used.
        /// </summary>
        public static void Play3DCue(string _SoundName, Vector3 _EmiterPosition, Vector3 _ListenerPosition, EAudioEffect _Effect = EAudioEffect.Effect3DDistance)
        {
            try
            {
                if (SoundsLibray.ContainsKey(_SoundName))
                {
                    SoundBank.Play3DCue(_SoundName, _EmiterPosition, _ListenerPosition, _Effect);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Checks EffectLibray and plays on AmbienceBank, so it accepts the ambience names from
        /// AddSoundEffectList, not MusicMenager's music names.
        /// </summary>
        public static void PlayMusicCue(string _SoundName)
        {
            try
            {
                if (EffectLibray.ContainsKey(_SoundName))
                {
                    AmbienceBank.PlayCue(_SoundName, true);
                }
            }
            catch
            {

            }
        }
        public static void StopMusic()
        {
            AmbienceBank.Stop(false);
        }
        public static void Update(MyGameTime time)
        {


        }

        /// <summary>
        /// Both name lists are filled before the banks are built, because SoundBank.AddSoundLibrary
        /// receives SoundsLibray here. Only SoundBank is given a list. AmbienceBank is created with
        /// the extra true argument, the same form MusicMenager uses for its bank.
        /// </summary>
        public static void Initialize(Microsoft.Xna.Framework.Game _Game, string _SoundPatch)
        {
            EffectLibray = new Dictionary<string, string>();
            SoundsLibray = new Dictionary<string, string>();
            AddSoudList();
            AddSoundEffectList();


            _Game.Activated += new EventHandler<System.EventArgs>(_Game_Activated);
            _Game.Deactivated += new EventHandler<System.EventArgs>(_Game_Deactivated);

            AmbienceBank = new GameAudioEngine(_Game, "Data\\Ambience", true);
            SoundBank = new GameAudioEngine(_Game, "Data\\Sounds");
            SoundBank.AddSoundLibrary(SoundsLibray);

        }

        /// <summary>
        /// Runs when the game window loses focus and pauses both banks. _Game_Activated resumes
        /// them.
        /// </summary>
        static void _Game_Deactivated(object sender, EventArgs e)
        {
            AmbienceBank.Pause();
            SoundBank.Pause();
        }

        static void _Game_Activated(object sender, EventArgs e)
        {
            AmbienceBank.Resume();
            SoundBank.Resume();
        }
    }
}
