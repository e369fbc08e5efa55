/*
 * Declares shared types for the Cleaner namespace: callback delegates for buttons, mouse events
 * and scene selection, a value-type record of projectile settings, many enums, and a set of
 * interfaces. None of these members holds logic or state of its own. The interfaces build on each
 * other. IDrawAbleComponent combines the drawing, area and colour contracts and adds a layer and a
 * position. IAdditive, IButton and ICollidableObiect extend it together with IUpdatable, and
 * ICollision and ICollidableObiect refer to each other.
 */
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
	/// <summary>
	/// All four button delegates have the signature void(AniButton), but each is a separate type. A
	/// handler held in one cannot be assigned to another without wrapping it in a new delegate.
	/// Each receives the button that raised it.
	/// </summary>
	public delegate void AniButtonClick(AniButton e);
	public delegate void AniButtonLClick(AniButton e);
	public delegate void AniButtonMove(AniButton e);
	public delegate void AniButtonRClick(AniButton e);

	/// <summary>
	/// A mutable value type, so assigning or passing it copies every field, and changing a copy
	/// leaves the source unchanged. In a default instance every bool is false, every number is zero
	/// and each enum field is at its zero member, which is DomyslnyPocisk for WygladPocisku.
	/// </summary>
	public struct BoltUnut
	{
		public Vector2 StartowaPozycja;
		public bool KrzywaWlaczona;
		public Vector2 KrzywaOfset;
		public Vector2 KrzywaKoniec;
		public Vector2 Kierunek;
		public float Predkosc;
		public bool WlaczSwiatlo;
		public float SkalaSwiatla;
		public Color KolorSwiatla;
		public bool TeleportWlaczony;
		public Vector2 TeleportPozycja;
		public bool CzasZyciaWlaczony;
		public float CzasZycia;
		public bool RozpryskWlaczony;
		/// <summary>
		/// This int count sits beside the six separate float fields Pocisk_1 to Pocisk_6 below.
		/// Nothing in the struct itself relates the count to those fields.
		/// </summary>
		public int IloscPociskow;
		public ENGWygladPocisku WygladPocisku;
		public bool GonGracza;
		public bool PrzelacznikReakcja;
		public bool FullUpdate;
		public bool RotacjaWlaczona;
		public float PredkoscRotacji;
		public float SkalaPocisku;
		public bool Rozszczepienie;
		public float Pocisk_1;
		public float Pocisk_2;
		public float Pocisk_3;
		public float Pocisk_4;
		public float Pocisk_5;
		public float Pocisk_6;
		public bool OdbijanieWlaczone;
		public int IloscOdbic;
		public bool LosowyKierunek;
		public bool BoltAutoZabijanie;
	}

	/// <summary>
	/// These follow the same pattern as the button delegates: three distinct delegate types, each
	/// taking one MouseEvents argument.
	/// </summary>
	public delegate void DMouseClick(MouseEvents e);
	public delegate void DMouseLeftClick(MouseEvents e);
	public delegate void DMouseRightClick(MouseEvents e);

	/// <summary>
	/// The two selection callbacks differ only in their argument: a light arrives as ILight, and
	/// any other scene object arrives as IDrawAbleComponent.
	/// </summary>
	public delegate void DSceneLightSelect(ILight component);
	public delegate void DSceneObiectSelect(IDrawAbleComponent component);

	/// <summary>
	/// Members take the implicit values 0 to 14 in declaration order, so Left is the value of an
	/// unassigned field.
	/// </summary>
	public enum EAcMode
	{
		Left,
		Right,
		LeftBotton,
		RightBotton,
		Precision,
		Mouse,
		Center,
		XLeft,
		XRight,
		YTop,
		YBotton,
		OXcenter,
		OYCenter,
		Zaznacz,
		ZaznaczBp
	}

	public enum EAchievementType
	{
		Die,
		Normal,
		Time
	}

	public enum EAmbienceType
	{
		brak_dzwieku,
		desert_winds,
		forest_1,
		forest_2,
		graveyard,
		rain,
		swamp,
		winter_wind,
		jaskinie_deszczowe,
		jaskinie_lava,
		swamp_2
	}

	public enum EAnimationType
	{
		NormalAnimation,
		JumperAnimation
	}

	public enum EAudioEffect
	{
		No3DEffect,
		Effect3D,
		Effect3DDistance
	}

	/// <summary>
	/// The explicit values put Both at 0, which makes it the default, with Left at -1 and Right at
	/// 1 on either side of it.
	/// </summary>
	public enum EAudioSide
	{
		Left = -1,
		Right = 1,
		Both = 0
	}

	public enum EBlendState
	{
		AlphaBlending,
		Additive,
		Opaque,
		NonPremultipled
	}

	public enum EBoltPatricle
	{
		DomyslnaExplozja,
		LodowaSmugaPociskPotwor,
		LodowaSmugaPociskArmata,
		LodMagSmugaFirebal,
		LodMagSmugaLodowa,
		Crystalia_Bolt,
		Crystalia_Blue_Bolt,
		Crystalia_Green_Bolt,
		Miner_Bolt,
		Miner_Crystalia_Bolt,
		MinerA_Crystalia_Bolt,
		MinerB_Crystalia_Bolt,
		Nosep_Bolt,
		Dzialo_Podziamia_Bolt,
		Dzialo_Podziemia_Ognisty_Bolt,
		Dzialo_Podziemia_Male_Bolt,
		Dzialo_Podziemia_Male_Ognisty_Bolt,
		Dzialo_Podziemia_Male_Wodne,
		Dzialo_Podziemia_Duze_Wodne,
		mucky_niebieski,
		mucky_zielony,
		trechnid,
		grzyb_bagna
	}

	public enum EBoltType
	{
		DomyslnyPocisk,
		PotworZimaSzlam,
		ZimaArmata,
		LodowyMagOgnisty,
		LodowyMagLod
	}

	public enum EChangeType
	{
		AutoDieEnable,
		AutoDieDisable,
		ReactionNone
	}

	public enum ECollisionType
	{
		Impassable,
		Platform,
		Passable,
		Wall,
		Player,
		ToLive,
		ToDead,
		Jumper,
		PlayerDie,
		Switcher,
		PureCreature,
		Bolt
	}

	public enum ECreature
	{
		IsDead,
		IsRespawn,
		IsStaying,
		IsMove,
		IsFire,
		isChase
	}

	public enum ECurrentWorld
	{
		NormalWorld,
		DemonWorld
	}

	public enum EDialogEmiter
	{
		Player,
		NPC
	}

	/// <summary>
	/// The value 2 is skipped, so casting the integer 2 gives a value that matches no member, and
	/// Enum.IsDefined returns false for it.
	/// </summary>
	public enum EDieAnimation
	{
		Normal = 0,
		Demon = 1,
		NormalTodemon = 3,
		DemonToNormal = 4
	}

	public enum EEditedElement
	{
		SceneObiects,
		Level
	}

	public enum EEdtorAction
	{
		SelectedMode,
		MarkerMode
	}

	public enum EExplosionType
	{
		DomyslnaExplozja,
		Wystrzal_Dzialo,
		ExplozjaToxyn,
		GinieciePotworaDomyslne,
		LodowyPotworWystzal,
		LodowyWybuchMaly,
		LodowyWybuchDuzy,
		LodowaArmataWystrzal,
		GwiazdkiGem,
		Crystalia_Fire,
		Crystalia_Bolt_Explosion,
		Crystalia_Blue_Fire,
		Crystalia_Blue_Bolt_Explosion,
		Crystalia_Green_Fire,
		Crystalia_Green_Bolt_Explosion,
		Miner_Fire,
		Miner_Bolt_Explosion,
		Miner_Crystal_Fire,
		Miner_Crystal_Bolt_Explosion,
		MinerA_Crystal_Fire,
		MinerA_Crystal_Bolt_Explosion,
		MinerB_Crystal_Fire,
		MinerB_Crystal_Bolt_Explosion,
		Nosep_Fire,
		Nosep_Bolt_Explosion,
		Kamien_Spadajacy_Explosion,
		Dzialo_Podziemia_Fire,
		Dzialo_Podziemia_Bolt_Explosion,
		Dzialo_Podziemia_Ognisty_Fire,
		Dzialo_Podziemia_Ognisty_Bolt_Explosion,
		Dzialo_Podziemia_Male_Ognisty_Fire,
		Dzialo_Podziemia_Male_Ognisty_Bolt_Explosion,
		Dzialo_Podziemia_Male_Fire,
		Dzialo_Podziemia_Male_Bolt_Explosion,
		Dzialo_Podziemia_Male_Wodne_Bolt_Explosion,
		Dzialo_Podziemia_Duze_Wodne_Bolt_Explosion,
		Wybuch_Banki_Odbijajacej,
		mucky_niebieski_bolt_explozja,
		mucky_zielony_bolt_explozja,
		spadajacy_kamien_bagna,
		trechnid_bolt_explozja,
		grzyb_bagna_bolt_explosion
	}

	/// <summary>
	/// Numbering starts at 1, so default(EFGLFormat) is 0, which names no member. An uninitialised
	/// field of this type holds neither format.
	/// </summary>
	public enum EFGLFormat
	{
		A8B8G8R8 = 1,
		A8R8G8B8 = 2
	}

	public enum EFazyLotu
	{
		GraczLeci,
		GraczLecialwBok,
		GraczLecialWDol,
		GraczLeciWGora
	}

	/// <summary>
	/// UNKONOWN is member 0 and is therefore the default value.
	/// </summary>
	public enum EFileType
	{
		UNKONOWN,
		FGL,
		PNG
	}

	public enum EGameFont
	{
		SmallFont,
		BigFont,
		PlFont
	}

	public enum EGameMode
	{
		GameMode,
		EditMode
	}

	public enum EGhostType
	{
		DuchNiewidzialny,
		DuchScigajacy,
		DuchStrzelajacy
	}

	public enum ELevelChoiceMode
	{
		LevelChoice,
		LevelLoader,
		LevelStatictic,
		Level,
		ProfileStatictic
	}

	public enum ELevelType
	{
		OneWorld,
		TwoWorld
	}

	/// <summary>
	/// Values run from 0 for None to 5 for Crown in declaration order, so comparing two medals as
	/// integers follows that order.
	/// </summary>
	public enum EMedals
	{
		None,
		Bronze,
		Silver,
		Gold,
		Diamond,
		Crown
	}

	public enum EMenuMode
	{
		StartupScreen,
		GameOptions,
		GameIntro,
		GameCredits,
		LevelChoice,
		Menu,
		MenuTest,
		LevelDesign,
		LevelLoader,
		LevelStatictic,
		Level,
		Diary,
		GameOutro
	}

	public enum EMonsterHelperType
	{
		Stand,
		StandRun,
		Obiect
	}

	public enum EMonsterSide
	{
		Left,
		Right,
		Auto
	}

	public enum ENGDzialaniePocisku
	{
		Normalny,
		Krzywa,
		Namierzajacy,
		Kierunkowy
	}

	/// <summary>
	/// The first two members, ReakcjaSwitch (0) and TrybAutomatyczny (1), match ENGSposobDzialania
	/// in name and value. Value 2 is TrybStatyczny here but PlayerAktywacja there, so a cast
	/// between the two enums keeps the number and changes the name.
	/// </summary>
	public enum ENGFactorySposobDzialania
	{
		ReakcjaSwitch,
		TrybAutomatyczny,
		TrybStatyczny
	}

	public enum ENGKierunek
	{
		OX,
		OY
	}

	public enum ENGMultiSwitch
	{
		JedenPrzelacznik,
		WielePrezlacznikow
	}

	public enum ENGPlayerDieType
	{
		Both,
		Normal,
		Demon
	}

	public enum ENGReakcjanaSwitch
	{
		OnCiaglePoruszanie,
		OnJedzOffWruc,
		OnCiaglePoruszanieOffWruc
	}

	public enum ENGSposobDzialania
	{
		ReakcjaSwitch,
		TrybAutomatyczny,
		PlayerAktywacja
	}

	public enum ENGSwitchObiect
	{
		Gracz,
		Potwor,
		Pocisk
	}

	public enum ENGSwitchType
	{
		Normalny,
		PrzelaczPoCzasie,
		SamoPrzelaczenie,
		CzasowePrzelaczenie
	}

	public enum ENGTypObiektu
	{
		Zabijacz,
		Podloga,
		Blokada,
		Passable
	}

	/// <summary>
	/// The first five members match EBoltType in name and value (0 to 4), so casting between the
	/// two enums keeps them. Values 5 and above exist only in this enum.
	/// </summary>
	public enum ENGWygladPocisku
	{
		DomyslnyPocisk,
		PotworZimaSzlam,
		ZimaArmata,
		LodowyMagOgnisty,
		LodowyMagLod,
		Crystalia,
		Crystalia_Blue,
		Crystalia_Green,
		Miner,
		Miner_Crystal,
		MinerA_Crystal,
		MinerB_Crystal,
		Nosep,
		Dzialo_Podziemia,
		Dzialo_Podziemia_Ognisty,
		Dzialo_Podziemia_Male,
		Dzialo_Podziemia_Male_Ognisty,
		Dzialo_Podzemia_Obrotowe_Ognisty,
		Dzialo_Podzemia_Obrotowe_Wodne,
		Dzialo_Podziemia_Male_Wodne,
		Dzialo_Podziemia_Dzue_Wodne,
		Mucky_Niebieski,
		Mucky_Zielony,
		Trechnid,
		Grzyb_Bagna
	}

	public enum EObiectParticle
	{
		DemonicznyTotem,
		NormalnyTotem,
		CheckPoint,
		KluczGwiazdki,
		ToxynaGwiazdki,
		GemGwiazdki,
		ToxynaDym,
		GoniacaLava,
		SmallToxin,
		LevelButtonToxin
	}

	public enum EObiectRecation
	{
		BrakReakcji,
		GraczZmieniaSwiat,
		GraczGinie,
		ZawszeReaguj
	}

	public enum EPaletaType
	{
		PaletaDodatkow,
		PaletaTerenu,
		PaletaJednostek,
		PaletaEfektow,
		PaletaElementow,
		PaletaObszarow
	}

	public enum EPlayMode
	{
		Normal,
		PlayNext,
		PlayDirection,
		PlayChange,
		NormalRotation,
		Spikes
	}

	public enum EPlayState
	{
		ObiectDie,
		ObiectStop,
		ObiectLoop,
		ObiectAnimation
	}

	public enum EPortalType
	{
		Teleport,
		PortalArea
	}

	public enum ERecordMode
	{
		None,
		Recording,
		Pause,
		Play,
		Stop
	}

	public enum EReturnType
	{
		PlayerNormal,
		PlayerDemon
	}

	public enum ESceneEffect
	{
		TrzesienieZiemi
	}

	public enum ESceneState
	{
		LayerSelected,
		LightSelected,
		BgSelected
	}

	public enum ESoundType
	{
		BrakDzwieku,
		WystzralDziala,
		PotworLodowy,
		SopelLodu,
		KolceLodowe,
		HelperMonsterDialog,
		ZimaMagWystrzal,
		TrzesienieZiemi,
		PrzelacznikZwykly,
		GinieciePotwora,
		Crystalia,
		Kamien_Spadajacy,
		Miner,
		Ogien_Wybuchajacy,
		Para_z_Ziemi,
		Kruszaca_Podloga_Podziemia,
		ghost_scream,
		mud_monster,
		cannon_skull,
		earth_monster,
		witch,
		ghost_appear,
		ghost_shoot,
		dzwiek_kolce,
		MalaToksyna,
		shooting_plant,
		trechnid_shoot_1,
		mushroom_shoot,
		kuksu_shoot,
		bubble,
		intro,
		outro,
		next_dialog,
		cadaver_death,
		crystalia_death,
		forest_slime_death,
		horned_devil,
		ice_devil_death,
		ice_mage_death,
		miner_death,
		mushroom_death,
		nosep_death,
		oozey_mucky_death,
		pumpkin_death,
		snow_beast_death,
		spectre_death,
		trees_death,
		zucchini_death,
		dark_damage,
		rocky_damage,
		secret_place
	}

	public enum ETrybBanki
	{
		StoiwMiejscu,
		LeciDoGory
	}

	/// <summary>
	/// These parallel the AniButton delegates, with a GameButton as the argument.
	/// </summary>
	public delegate void GameButtonClick(GameButton e);
	public delegate void GameButtonLClick(GameButton e);
	public delegate void GameButtonMove(GameButton e);
	public delegate void GameButtonRClick(GameButton e);

	/// <summary>
	/// Scale has the same name and type here and in IButton, so a class implementing both
	/// interfaces can satisfy both with one public property.
	/// </summary>
	public interface IAdditive : IDrawAbleComponent, IUpdatable
	{
		SpriteEffects Effect { get; set; }
		float Scale { get; set; }
		float Rotation { get; set; }
		bool IsMovAble { get; set; }
	}

	public interface IAreaObject
	{
		Rectangle RectArea { get; }
	}

	/// <summary>
	/// BinaryReader and BinaryWriter write no field names or markers. Deserialize must therefore
	/// read the same types, in the same order, that Serialize wrote, or every later value is
	/// misread.
	/// </summary>
	public interface IBinarySerialize
	{
		void Serialize(BinaryWriter Writer);
		void Deserialize(BinaryReader Reader);
	}

	public interface IButton : IDrawAbleComponent, IUpdatable
	{
		float Scale { get; set; }
		GameTexture MyTexture { get; set; }
		bool IsInterface { get; set; }
		OvnerForm MyForm { get; set; }
		bool IsVisible { get; set; }
		bool IsVirtual { get; set; }
	}

	/// <summary>
	/// BoundingRectangle is exposed alongside the RectArea inherited through IDrawAbleComponent.
	/// The interface does not require the two rectangles to be equal.
	/// </summary>
	public interface ICollidableObiect : IDrawAbleComponent, ICollision, IUpdatable
	{
		Rectangle BoundingRectangle { get; }
		bool IsAlive { get; set; }
		bool IsHiden { get; set; }
	}

	/// <summary>
	/// CollisionDetect takes the other object as ICollidableObiect, which itself extends
	/// ICollision, so the two contracts depend on each other.
	/// </summary>
	public interface ICollision
	{
		bool CollisionDetect(ICollidableObiect _Collider);
		void CollisionAct(ECollisionType _Collision, Vector2 _Depth);
		ECollisionType Collision { get; set; }
	}

	/// <summary>
	/// Builds on IDrawAbleObject rather than IDrawAbleComponent, so a console is not required to
	/// have a Position, a layer or a RectArea.
	/// </summary>
	public interface IConsole : IDrawAbleObject, IUpdatable
	{
		float LifeTime { get; set; }
		bool IsAlive { get; set; }
		bool IsShowed { get; set; }
	}

	/// <summary>
	/// An implementer must also supply every member of IDrawAbleObject, IAreaObject and
	/// IObiectColor, in addition to the members declared here.
	/// </summary>
	public interface IDrawAbleComponent : IDrawAbleObject, IAreaObject, IObiectColor
	{
		int SceneLayer { get; set; }
		/// <summary>
		/// Declared as a byte, so MiniLayer ranges from 0 to 255, while SceneLayer is a full int.
		/// </summary>
		byte MiniLayer { get; set; }
		Vector2 Position { get; set; }
		void ChangeParametrs();
	}
}
