/*
 * Fills the palette's element list for the Forest and Autumn groups and turns a chosen entry into
 * a placeable editor object. Each group is a pair of overloads with the same name. The
 * parameterless one clears ElList and adds entries made of a display name and an asset key. The
 * one taking a string matches that display name in a switch and calls a loader with a fixed asset
 * key, a behaviour type and flags. Both halves must spell the names identically, because the
 * handler receives only the string. A non-null result may become EditorControl.MarkerObiect,
 * depending on AdSetMarkMode, and the marker is then shown in the current editor's object grid.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Windows.Forms;
using Microsoft.Xna.Framework.Input;
namespace Cleaner
{
    public partial class ObjectPalete : Form
    {
        #region Forest
        /// <summary>
        /// Repopulates ElList for the ElLoad_cl_e group. ClearList runs first, so switching groups
        /// replaces the entries instead of appending to them. The first string of an entry is the
        /// label that ElLoad_cl_e(String) tests, and the second is the asset key that case loads,
        /// so renaming an entry means editing both methods.
        /// </summary>
        private void ElLoad_cl_e()
        {
            ClearList(ElList);
            AddListViewItem(ElList, "Drabina 1", "Forest_Objects.ladder_1");
            AddListViewItem(ElList, "Drabina 2", "Forest_Objects.ladder_2");
            AddListViewItem(ElList, "Drabina 3 Wykonczenie", "Forest_Objects.ladder_3");
            // The spaces inside the parentheses differ between "Siatka ( drabina) 1" and the two
            // entries after it. The switch labels repeat each spelling exactly, so changing only
            // one side would stop that entry from matching.
            AddListViewItem(ElList, "Siatka ( drabina) 1", "Forest_Objects.laddergreen_1");
            AddListViewItem(ElList, "Siatka (drabina ) 2", "Forest_Objects.laddergreen_2");
            AddListViewItem(ElList, "Siatka (drabina ) 3 Wykonczenie", "Forest_Objects.laddergreen_3");
            AddListViewItem(ElList, "Kolce zabijajace", "Forest_Objects.thorn_1");
            AddListViewItem(ElList, "Kolce zabijajace Demona", "Forest_Objects.thorn");
            AddListViewItem(ElList, "Kolczasta maczuga 1", "Forest_Objects.obstacle_1");
            AddListViewItem(ElList, "Kolczasta maczuga 2", "Forest_Objects.obstacle_2");
            AddListViewItem(ElList, "Stalowe kolce maczuga", "Forest_Objects.obstacle_3");
            AddListViewItem(ElList, "Grzybek odbijajacy", "Forest_Objects.trampoline_1");
            AddListViewItem(ElList, "Totem Smierci", "Forest_Objects.totem_2");
            AddListViewItem(ElList, "Totem Zycia", "Forest_Objects.totem_1");
            AddListViewItem(ElList, "Stalowe Ostrza Pion", "Forest_Objects.obstacle_5");

            // From here on the horizontal and "Delay" variants reuse asset keys already listed;
            // for example obstacle_h_1 backs both the plain and the "Delay" entry. Only the
            // behaviour type chosen in the switch tells those pairs apart.
            AddListViewItem(ElList, "Kolce zabijajace 1 ( Poziom)", "Forest_Objects.obstacle_h_1");
            AddListViewItem(ElList, "Kolce zabijajace 2 ( Poziom)", "Forest_Objects.obstacle_h_2");
            AddListViewItem(ElList, "Stalowe ostrza 1 ( Poziom)", "Forest_Objects.obstacle_h_3");
            AddListViewItem(ElList, "Stalowe ostrza 2 ( Poziom)", "Forest_Objects.obstacle_h_4");
            // Both horizontal cannons list the same h_cannon_1 key, so they look alike in the
            // palette. The left one differs only by the sprite flip and the negated vectors
            // applied when it is loaded.
            AddListViewItem(ElList, "Dzialo poziome Prawe", "Forest_Objects.h_cannon_1");
            AddListViewItem(ElList, "Dzialo poziome Lewe", "Forest_Objects.h_cannon_1");
            AddListViewItem(ElList, "Dzialo pionowe Dol", "Forest_Objects.v_cannon_1");
            AddListViewItem(ElList, "Dzialo pionowe Gora", "Forest_Objects.v_cannon_1");
            AddListViewItem(ElList, "Delay Kolce zabijajace 1 ( Poziom)", "Forest_Objects.obstacle_h_1");
            AddListViewItem(ElList, "Delay Kolce zabijajace 2 ( Poziom)", "Forest_Objects.obstacle_h_2");
            AddListViewItem(ElList, "Delay Stalowe ostrza 1 ( Poziom)", "Forest_Objects.obstacle_h_3");
            AddListViewItem(ElList, "Delay Stalowe ostrza 2 ( Poziom)", "Forest_Objects.obstacle_h_4");
            AddListViewItem(ElList, "Delay Kolczasta maczuga 1", "Forest_Objects.obstacle_1");
            AddListViewItem(ElList, "Delay Kolczasta maczuga 2", "Forest_Objects.obstacle_2");
            AddListViewItem(ElList, "Delay Stalowe kolce maczuga", "Forest_Objects.obstacle_3");
            AddListViewItem(ElList, "Delay Stalowe Ostrza Pion", "Forest_Objects.obstacle_5");
            // "Totem Swiatow" is the last entry here, but the handler checks it first; the
            // position of a case in a switch has no effect on matching.
            AddListViewItem(ElList, "Totem Swiatow", "Forest_Objects.totem_worlds");
            
        }
        /// <summary>
        /// Converts a display name from the ElLoad_cl_e list into an object. C# string switches
        /// compare ordinally and case-sensitively. A name with no case, including null, matches
        /// nothing and leaves obiect null, so the method then does nothing.
        /// </summary>
        private void ElLoad_cl_e(String _Element)
        {
            // obiect starts as null, so an unmatched name and a loader that returns null both skip
            // the marker step at the end.
            IDrawAbleComponent obiect=null;
            switch (_Element)
            {
                // The two booleans passed to LoadControlObiectTotem are all that separates the
                // three totems in this handler: false,true here, true,false for "Totem Smierci"
                // and false,false for "Totem Zycia".
                case "Totem Swiatow":
                    obiect = LoadControlObiectTotem("Forest_Objects.totem_worlds", _Element, false,true);
                    break;
                // Each "Delay" case loads the same asset key as its namesake without the prefix,
                // but passes DelayDayFloor instead of WalkingFloorDie as the type argument.
                case "Delay Kolce zabijajace 1 ( Poziom)":
                    obiect = LoadControlObiect("Forest_Objects.obstacle_h_1", _Element, typeof(DelayDayFloor));
                    break;
                case "Delay Kolce zabijajace 2 ( Poziom)":
                    obiect = LoadControlObiect("Forest_Objects.obstacle_h_2", _Element, typeof(DelayDayFloor));
                    break;
                case "Delay Stalowe ostrza 1 ( Poziom)":
                    obiect = LoadControlObiect("Forest_Objects.obstacle_h_3", _Element, typeof(DelayDayFloor));
                    break;
                case "Delay Stalowe ostrza 2 ( Poziom)":
                    obiect = LoadControlObiect("Forest_Objects.obstacle_h_4", _Element, typeof(DelayDayFloor));
                    break;
                case "Delay Kolczasta maczuga 1":
                    obiect = LoadControlObiect("Forest_Objects.obstacle_1", _Element, typeof(DelayDayFloor));
                    break;
                case "Delay Kolczasta maczuga 2":
                    obiect = LoadControlObiect("Forest_Objects.obstacle_2", _Element, typeof(DelayDayFloor));
                    break;
                case "Delay Stalowe kolce maczuga":
                    obiect = LoadControlObiect("Forest_Objects.obstacle_3", _Element, typeof(DelayDayFloor));
                    break;
                case "Delay Stalowe Ostrza Pion":
                    obiect = LoadControlObiect("Forest_Objects.obstacle_5", _Element, typeof(DelayDayFloor));
                    break;
                // dziala
                case "Dzialo poziome Prawe":
                    // In every cannon case the first vector is the second one scaled by 15; here
                    // (15,0) = 15 × (1,0). The left cannon negates both to (-15,0) and (-1,0) and
                    // flips the sprite horizontally. The bolt and explosion types are the same for
                    // all four cannons.
                    obiect = LoadBoltFactory("Forest_Objects.h_cannon_1", _Element, SpriteEffects.None, new Vector2(15, 0), new Vector2(1, 0), EBoltType.DomyslnyPocisk, EExplosionType.Wystrzal_Dzialo);
                    break;
                case "Dzialo poziome Lewe":
                    obiect = LoadBoltFactory("Forest_Objects.h_cannon_1", _Element, SpriteEffects.FlipHorizontally, new Vector2(-15, 0), new Vector2(-1, 0), EBoltType.DomyslnyPocisk, EExplosionType.Wystrzal_Dzialo);
                    break;
                case "Dzialo pionowe Dol":
                    // XNA screen space has y growing downward, so (0,15) and (0,1) point toward
                    // the bottom of the screen and are paired with FlipVertically. The upward
                    // cannon keeps the unflipped v_cannon_1 sprite and uses (0,-15) and (0,-1).
                    obiect = LoadBoltFactory("Forest_Objects.v_cannon_1", _Element, SpriteEffects.FlipVertically, new Vector2(0, 15), new Vector2(0, 1), EBoltType.DomyslnyPocisk, EExplosionType.Wystrzal_Dzialo);
                    break;
                case "Dzialo pionowe Gora":
                    obiect = LoadBoltFactory("Forest_Objects.v_cannon_1", _Element, SpriteEffects.None, new Vector2(0, -15), new Vector2(0, -1), EBoltType.DomyslnyPocisk, EExplosionType.Wystrzal_Dzialo);
                    break;
                // drabiny
                case "Drabina 1":
                    // The six ladder and net entries go through LoadTile instead of
                    // LoadControlObiect, and each passes ECollisionType.Wall as the collision
                    // argument.
                    obiect=LoadTile("Forest_Objects.ladder_1", _Element, ECollisionType.Wall);
                    break;
                case "Drabina 2":
                    obiect=LoadTile("Forest_Objects.ladder_2", _Element, ECollisionType.Wall);
                    break;
                case "Drabina 3 Wykonczenie":
                    obiect =LoadTile("Forest_Objects.ladder_3", _Element, ECollisionType.Wall);
                    break;
                case "Siatka ( drabina) 1":
                    obiect =LoadTile("Forest_Objects.laddergreen_1", _Element, ECollisionType.Wall);
                    break;
                case "Siatka (drabina ) 2":
                    obiect =LoadTile("Forest_Objects.laddergreen_2", _Element, ECollisionType.Wall);
                    break;
                case "Siatka (drabina ) 3 Wykonczenie":
                    obiect =LoadTile("Forest_Objects.laddergreen_3", _Element, ECollisionType.Wall);
                    break;
                // przeszkoda zebijajace
                case "Kolce zabijajace":
                    // LoadControlObiectDieObiect takes one flag: false with thorn_1 and true with
                    // thorn. In this handler, that flag and the asset key are the only differences
                    // between "Kolce zabijajace" and "Kolce zabijajace Demona".
                    obiect =LoadControlObiectDieObiect("Forest_Objects.thorn_1", _Element,false);
                    break;
                case "Kolce zabijajace Demona":
                    obiect =LoadControlObiectDieObiect("Forest_Objects.thorn", _Element,true);
                    break;
                case "Kolczasta maczuga 1":
                    // These hazards use WalkingFloorDie with Forest obstacle keys. The "Delay"
                    // cases above use the same keys with DelayDayFloor.
                    obiect=LoadControlObiect("Forest_Objects.obstacle_1", _Element, typeof(WalkingFloorDie));
                    break;
                case "Kolczasta maczuga 2":
                    obiect=LoadControlObiect("Forest_Objects.obstacle_2", _Element, typeof(WalkingFloorDie));
                    break;
                case "Stalowe kolce maczuga":
                    obiect=LoadControlObiect("Forest_Objects.obstacle_3", _Element, typeof(WalkingFloorDie));
                    break;
                //Interactive
                case "Grzybek odbijajacy":
                    // GameJumper is the type for this entry. The Autumn handler uses the same type
                    // for "Dynia odbijajaca", with a different asset key.
                    obiect =LoadControlObiect("Forest_Objects.trampoline_1", _Element, typeof(GameJumper));
                    break;
                case "Totem Smierci":
                    obiect =LoadControlObiectTotem("Forest_Objects.totem_2", _Element,true,false);
                    break;
                case "Totem Zycia":
                    obiect = LoadControlObiectTotem("Forest_Objects.totem_1", _Element, false,false);
                    break;
                case "Stalowe Ostrza Pion":
                    // "Stalowe Ostrza Pion" sits among the interactive cases but follows the same
                    // WalkingFloorDie pattern as the hazards; only its label and asset key choose
                    // it.
                    obiect =LoadControlObiect("Forest_Objects.obstacle_5", _Element, typeof(WalkingFloorDie));
                    break;

                // The four horizontal hazards load obstacle_h_1 to obstacle_h_4 as
                // WalkingFloorDie, matching the "Delay" cases key for key.
                case "Kolce zabijajace 1 ( Poziom)":
                    obiect=LoadControlObiect("Forest_Objects.obstacle_h_1", _Element, typeof(WalkingFloorDie));
                    break;
                case "Kolce zabijajace 2 ( Poziom)":
                    obiect=LoadControlObiect("Forest_Objects.obstacle_h_2", _Element, typeof(WalkingFloorDie));
                    break;
                case "Stalowe ostrza 1 ( Poziom)":
                    obiect=LoadControlObiect("Forest_Objects.obstacle_h_3", _Element, typeof(WalkingFloorDie));
                    break;
                case "Stalowe ostrza 2 ( Poziom)":
                    obiect=LoadControlObiect("Forest_Objects.obstacle_h_4", _Element, typeof(WalkingFloorDie));
                    break;
            }
            // Only a produced object changes editor state. If AdSetMarkMode() returns false, the
            // marker keeps its previous value, and the grid is still pointed at that older marker
            // instead of the object just loaded.
            if (obiect!=null)
            {
                // AdSetMarkMode is evaluated only after an object exists, so it is not called at
                // all for names without a case.
                if (AdSetMarkMode())EditorControl.MarkerObiect =obiect;                
                // The grid reads EditorControl.MarkerObiect, not obiect, so it shows whatever the
                // marker holds after the optional assignment.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }
        /// <summary>
        /// Fills ElList for the ElLoad_cl_i group. It has two entries that the ElLoad_zl_i list
        /// lacks, "Testowy zabijacz" and "Mala Toksyna", so those names resolve only through
        /// ElLoad_cl_i(String).
        /// </summary>
        private void ElLoad_cl_i()
        {
            ClearList(ElList);
            AddListViewItem(ElList, "Zloty klucz","Forest_Objects.key_1");
            AddListViewItem(ElList, "Krzysztalek", "Forest_Objects.gems");
            AddListViewItem(ElList, "Toxyna", "Forest_Objects.toxin" );
            AddListViewItem(ElList, "Check Point","Forest_Objects.checkpoint");
            AddListViewItem(ElList, "Drzwi", "Forest_Objects.door_1" );
            AddListViewItem(ElList, "Portal" ,"Forest_Objects.portal_anim");
            AddListViewItem(ElList, "Koniec Levelu","Forest_Objects.exit");
            // "Testowy zabijacz" uses the "Menu.main1" key. It is the only entry in these lists
            // whose key has the Menu prefix instead of Forest_Objects, Autumn_Objects, Effects or
            // Interface.
            AddListViewItem(ElList, "Testowy zabijacz", "Menu.main1");
            AddListViewItem(ElList, "Mala Toksyna", "Forest_Objects.toxin_small");
        }
        /// <summary>
        /// Every case here calls LoadControlObiect; the cases differ only in the asset key and the
        /// behaviour type passed, such as GameKey, Gem, Toxin, CheckPoint, Door, Teleport or
        /// EndLevel.
        /// </summary>
        private void ElLoad_cl_i(String _Element)
        {
            IDrawAbleComponent component = null;
            switch (_Element)
            {
                case "Mala Toksyna":
                    component = LoadControlObiect("Forest_Objects.toxin_small", _Element, typeof(ToxinSmall));
                    break;
                case "Testowy zabijacz":
                    // This case creates a MonsterGroup from the "Menu.main1" asset key listed for
                    // it above.
                    component = LoadControlObiect("Menu.main1", _Element, typeof(MonsterGroup));
                    break;
                case "Zloty klucz":
                    component = LoadControlObiect("Forest_Objects.key_1", _Element, typeof(GameKey));
                    break;
                case "Krzysztalek":
                    component = LoadControlObiect("Forest_Objects.gems", _Element, typeof(Gem));
                    break;
                case "Toxyna":
                    component = LoadControlObiect("Forest_Objects.toxin", _Element, typeof(Toxin));
                    break;
                case "Check Point":
                    component = LoadControlObiect("Forest_Objects.checkpoint", _Element, typeof(CheckPoint));
                    break;
                case "Drzwi":
                    component = LoadControlObiect("Forest_Objects.door_1", _Element, typeof(Door));
                    break;
                case "Portal":
                    component = LoadControlObiect("Forest_Objects.portal_anim", _Element, typeof(Teleport));
                    break;
                case "Koniec Levelu":
                    component = LoadControlObiect("Forest_Objects.exit", _Element, typeof(EndLevel));
                    break;
            }
            // Uses the same marker handling as the other handlers: with no match nothing changes,
            // and the grid always shows the marker, whether or not it was just replaced.
            if (component!=null)
            {
                if (AdSetMarkMode())EditorControl.MarkerObiect =component;
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }
        #endregion
        #region Autumn
        /// <summary>
        /// Fills ElList for the ElLoad_zl_p group. The lever entry uses a Forest_Objects key, while
        /// the moving floors, vanishing floors and blockades use Autumn_Objects keys.
        /// </summary>
        private void ElLoad_zl_p()
        {
            ClearList(ElList);
            AddListViewItem(ElList, "Przelaczkik - dzwignia", "Forest_Objects.lever_1");
            AddListViewItem(ElList, "Podloga jezdzaca z trawa 2x1", "Autumn_Objects.elevator_2x1"); 
            AddListViewItem(ElList, "Podloga jezdzaca deska 3x1", "Autumn_Objects.elevator_3x1");
            AddListViewItem(ElList, "Podloga (deska) znikajaca 2x1", "Autumn_Objects.tile_appear_2x1");
            AddListViewItem(ElList, "Podloga (deska) znikajaca 3x1", "Autumn_Objects.tile_appear_3x1");
            AddListViewItem(ElList, "Podloga (deska) znikajaca 1x1", "Autumn_Objects.tile_appear_1x1");
            // The two "Switch" floors reuse the elevator_2x1 and elevator_3x1 keys from the
            // entries above. The handler tells them apart only by loading them as FloorAuto
            // instead of WalkingFloor.
            AddListViewItem(ElList, "Podloga Switch z trawa 2x1", "Autumn_Objects.elevator_2x1");
            AddListViewItem(ElList, "Podloga Switch deska 3x1", "Autumn_Objects.elevator_3x1");
            AddListViewItem(ElList, "Blokada 1x3", "Autumn_Objects.blockade_1x3");
            AddListViewItem(ElList, "Blokada 1x4", "Autumn_Objects.blockade_1x4");
            // These two entries use keys outside the Autumn set, Effects.pixel and Interface.info,
            // which the handler loads as ControlArea and HelpTooltip.
            AddListViewItem(ElList, "Obszar Kontrolny", "Effects.pixel");
            AddListViewItem(ElList, "Tooltip", "Interface.info");

        }
        /// <summary>
        /// Converts a display name from the ElLoad_zl_p list into an object. Only the blockade
        /// cases change the loaded object after creating it; every other case returns the loader's
        /// result as is.
        /// </summary>
        private void ElLoad_zl_p(String _Element)
        {
            IDrawAbleComponent component = null;
            switch (_Element)
            {
                // ControlArea is created from the Effects.pixel key. The handler sets no size or
                // collision for it here.
                case "Obszar Kontrolny":
                    component = LoadControlObiect("Effects.pixel", _Element, typeof (ControlArea));
                    break;
                case "Tooltip":
                    component = LoadControlObiect("Interface.info", _Element, typeof(HelpTooltip));
                    break;
                // A blockade is built as a WalkingFloor and then has its Collision set to
                // ECollisionType.Impassable. The null check matters because reading .Collision
                // through a null reference would throw. The direct cast throws
                // InvalidCastException if the loaded object does not implement IControlObiect.
                case "Blokada 1x3":
                    component = LoadControlObiect("Autumn_Objects.blockade_1x3", _Element, typeof(WalkingFloor));
                    if (component != null) ((IControlObiect)component).Collision = ECollisionType.Impassable;
                    break;
                case "Blokada 1x4":
                    component = LoadControlObiect("Autumn_Objects.blockade_1x4", _Element, typeof (WalkingFloor));
                    if (component != null) ((IControlObiect)component).Collision = ECollisionType.Impassable;
                    break;
                // The moving floors are WalkingFloor objects with no collision override, so they
                // keep whatever collision the loader gives them, unlike the blockades above.
                case "Podloga jezdzaca z trawa 2x1":
                    component = LoadControlObiect("Autumn_Objects.elevator_2x1", _Element, typeof(WalkingFloor));
                    break;
                case "Podloga jezdzaca deska 3x1":
                    component = LoadControlObiect("Autumn_Objects.elevator_3x1", _Element, typeof(WalkingFloor));
                    break;
                // The three vanishing floors share the TimeFloor type and differ only by the size
                // encoded in their asset keys: 2x1, 3x1 and 1x1.
                case "Podloga (deska) znikajaca 2x1":
                    component = LoadControlObiect("Autumn_Objects.tile_appear_2x1", _Element, typeof(TimeFloor));
                    break;
                case "Podloga (deska) znikajaca 3x1":
                    component = LoadControlObiect("Autumn_Objects.tile_appear_3x1", _Element, typeof(TimeFloor));
                    break;
                case "Podloga (deska) znikajaca 1x1":
                    component = LoadControlObiect("Autumn_Objects.tile_appear_1x1", _Element, typeof(TimeFloor));
                    break;
                // Same elevator keys as the moving floors, but loaded as FloorAuto; the two
                // "Switch" entries depend on this type argument to behave differently.
                case "Podloga Switch z trawa 2x1":
                    component = LoadControlObiect("Autumn_Objects.elevator_2x1", _Element, typeof(FloorAuto));
                    break;
                case "Podloga Switch deska 3x1":
                    component = LoadControlObiect("Autumn_Objects.elevator_3x1", _Element, typeof(FloorAuto));
                    break;
                // LoadSwitcher takes only the asset key and the display name, with no type or
                // flag, unlike the other loaders in this handler.
                case "Przelaczkik - dzwignia":
                    component=LoadSwitcher("Forest_Objects.lever_1", _Element);
                    break;
            }
            // If a blockade load returned null, it also skips this step, as every case does.
            if (component != null)
            {
                if (AdSetMarkMode()) EditorControl.MarkerObiect = component;
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }
        /// <summary>
        /// Fills ElList for the ElLoad_zl_e group. It repeats most ElLoad_cl_e labels and adds
        /// "Dynia odbijajaca" and the eight "Kosciane" entries. Several shared labels point to
        /// Autumn keys here; for example "Kolczasta maczuga 1" maps to Autumn_Objects.obstacle_3,
        /// not Forest_Objects.obstacle_1.
        /// </summary>
        private void ElLoad_zl_e()
        {
            ClearList(ElList);
            AddListViewItem(ElList, "Dynia odbijajaca", "Forest_Objects.trampoline_2");
            AddListViewItem(ElList, "Drabina 1", "Forest_Objects.ladder_1");
            AddListViewItem(ElList, "Drabina 2", "Forest_Objects.ladder_2");
            AddListViewItem(ElList, "Drabina 3 Wykonczenie", "Forest_Objects.ladder_3");
            AddListViewItem(ElList, "Siatka ( drabina) 1", "Forest_Objects.laddergreen_1");
            AddListViewItem(ElList, "Siatka (drabina ) 2", "Forest_Objects.laddergreen_2");
            AddListViewItem(ElList, "Siatka (drabina ) 3 Wykonczenie", "Forest_Objects.laddergreen_3");
            AddListViewItem(ElList, "Kolce zabijajace", "Forest_Objects.thorn_1");
            AddListViewItem(ElList, "Kolce zabijajace Demona", "Forest_Objects.thorn");
            // The Autumn hazard keys start at obstacle_3 and obstacle_h_3 because obstacle_1,
            // obstacle_2, obstacle_h_1 and obstacle_h_2 are used by the "Kosciane" entries below.
            AddListViewItem(ElList, "Kolczasta maczuga 1", "Autumn_Objects.obstacle_3");
            AddListViewItem(ElList, "Kolczasta maczuga 2", "Autumn_Objects.obstacle_4");
            AddListViewItem(ElList, "Stalowe kolce maczuga", "Autumn_Objects.obstacle_5");
            AddListViewItem(ElList, "Grzybek odbijajacy", "Forest_Objects.trampoline_1");
            AddListViewItem(ElList, "Totem Smierci", "Forest_Objects.totem_2");
            AddListViewItem(ElList, "Totem Zycia", "Forest_Objects.totem_1");
            AddListViewItem(ElList, "Stalowe Ostrza Pion", "Autumn_Objects.obstacle_6");

            AddListViewItem(ElList, "Kolce zabijajace 1 ( Poziom)", "Autumn_Objects.obstacle_h_3");
            AddListViewItem(ElList, "Kolce zabijajace 2 ( Poziom)", "Autumn_Objects.obstacle_h_4");
            AddListViewItem(ElList, "Stalowe ostrza 1 ( Poziom)", "Autumn_Objects.obstacle_h_5");
            AddListViewItem(ElList, "Stalowe ostrza 2 ( Poziom)", "Autumn_Objects.obstacle_h_6");
            // Cannons, ladders, nets, thorns, totems and "Grzybek odbijajacy" keep the
            // Forest_Objects keys in this Autumn list.
            AddListViewItem(ElList, "Dzialo poziome Prawe", "Forest_Objects.h_cannon_1");
            AddListViewItem(ElList, "Dzialo poziome Lewe", "Forest_Objects.h_cannon_1");
            AddListViewItem(ElList, "Dzialo pionowe Dol", "Forest_Objects.v_cannon_1");
            AddListViewItem(ElList, "Dzialo pionowe Gora", "Forest_Objects.v_cannon_1");
            AddListViewItem(ElList, "Delay Kolce zabijajace 1 ( Poziom)", "Autumn_Objects.obstacle_h_3");
            AddListViewItem(ElList, "Delay Kolce zabijajace 2 ( Poziom)", "Autumn_Objects.obstacle_h_4");
            AddListViewItem(ElList, "Delay Stalowe ostrza 1 ( Poziom)", "Autumn_Objects.obstacle_h_5");
            AddListViewItem(ElList, "Delay Stalowe ostrza 2 ( Poziom)", "Autumn_Objects.obstacle_h_6");
            AddListViewItem(ElList, "Delay Kolczasta maczuga 1", "Autumn_Objects.obstacle_3");
            AddListViewItem(ElList, "Delay Kolczasta maczuga 2", "Autumn_Objects.obstacle_4");
            AddListViewItem(ElList, "Delay Stalowe kolce maczuga", "Autumn_Objects.obstacle_5");
            AddListViewItem(ElList, "Delay Stalowe Ostrza Pion", "Autumn_Objects.obstacle_6");

            // The four "Delay kosciane" entries use the same keys as the four plain "Kosciane"
            // entries after them; the handler picks DelayDayFloor for these and WalkingFloorDie
            // for the plain ones.
            AddListViewItem(ElList, "Delay kosciane ostrza 1 Poziom", "Autumn_Objects.obstacle_h_1");
            AddListViewItem(ElList, "Delay kosciane ostrza 2 Poziom", "Autumn_Objects.obstacle_h_2");
            AddListViewItem(ElList, "Delay kosciane ostrza 1 Pion", "Autumn_Objects.obstacle_1");
            AddListViewItem(ElList, "Delay kosciane ostrza 2 Pion", "Autumn_Objects.obstacle_2");

            AddListViewItem(ElList, "Kosciane ostrza 1 Poziom", "Autumn_Objects.obstacle_h_1");
            AddListViewItem(ElList, "Kosciane ostrza 2 Poziom", "Autumn_Objects.obstacle_h_2");
            AddListViewItem(ElList, "Kosciane ostrza 1 Pion", "Autumn_Objects.obstacle_1");
            AddListViewItem(ElList, "Kosciane ostrza 2 Pion", "Autumn_Objects.obstacle_2");
            AddListViewItem(ElList, "Totem Swiatow", "Forest_Objects.totem_worlds");
        }
        /// <summary>
        /// Converts a display name from the ElLoad_zl_e list into an object. Many labels are
        /// identical to those in ElLoad_cl_e, so the handler that receives the name decides which
        /// asset is loaded. A label sent to the wrong group's handler loads that group's key or
        /// nothing.
        /// </summary>
        private void ElLoad_zl_e(String _Element)
        {
            IDrawAbleComponent obiect = null;
            switch (_Element)
            {
              
                // The flag pair false,true is the same as in the Forest handler, so "Totem
                // Swiatow" is created the same way in both groups.
                case "Totem Swiatow":
                    obiect = LoadControlObiectTotem("Forest_Objects.totem_worlds", _Element, false, true);
                    break;
                 // The four "Delay kosciane" cases load Autumn obstacle_h_1, obstacle_h_2,
                 // obstacle_1 and obstacle_2 as DelayDayFloor.
                 case "Delay kosciane ostrza 1 Poziom":
                     obiect = LoadControlObiect("Autumn_Objects.obstacle_h_1", _Element,typeof(DelayDayFloor));
                    break;
                case "Delay kosciane ostrza 2 Poziom":
                    obiect = LoadControlObiect("Autumn_Objects.obstacle_h_2", _Element, typeof(DelayDayFloor));
                    break;
                 case "Delay kosciane ostrza 1 Pion":
                    obiect = LoadControlObiect("Autumn_Objects.obstacle_1", _Element, typeof(DelayDayFloor));
                    break;
                case "Delay kosciane ostrza 2 Pion":
                    obiect = LoadControlObiect("Autumn_Objects.obstacle_2", _Element, typeof(DelayDayFloor));
                    break;

                // The plain "Kosciane" cases load the same four keys as WalkingFloorDie; the type
                // argument is the only difference.
                case "Kosciane ostrza 1 Poziom":
                    obiect = LoadControlObiect("Autumn_Objects.obstacle_h_1", _Element, typeof(WalkingFloorDie));
                    break;
                case "Kosciane ostrza 2 Poziom":
                    obiect = LoadControlObiect("Autumn_Objects.obstacle_h_2", _Element, typeof(WalkingFloorDie));
                    break;
                 case "Kosciane ostrza 1 Pion":
                    obiect = LoadControlObiect("Autumn_Objects.obstacle_1", _Element, typeof(WalkingFloorDie));
                    break;
                case "Kosciane ostrza 2 Pion":
                    obiect = LoadControlObiect("Autumn_Objects.obstacle_2", _Element, typeof(WalkingFloorDie));
                    break;
                // "Dynia odbijajaca" appears only in this group. It uses the GameJumper type like
                // "Grzybek odbijajacy", with the trampoline_2 key instead of trampoline_1.
                case "Dynia odbijajaca":
                    obiect = LoadControlObiect("Forest_Objects.trampoline_2", _Element, typeof(GameJumper));
                    break;
                // These "Delay" cases use the shifted Autumn keys, so each one must stay in step
                // with the key of its plain counterpart further down.
                case "Delay Kolce zabijajace 1 ( Poziom)":
                    obiect = LoadControlObiect("Autumn_Objects.obstacle_h_3", _Element, typeof(DelayDayFloor));
                    break;
                case "Delay Kolce zabijajace 2 ( Poziom)":
                    obiect = LoadControlObiect("Autumn_Objects.obstacle_h_4", _Element, typeof(DelayDayFloor));
                   break;
                case "Delay Stalowe ostrza 1 ( Poziom)":
                    obiect = LoadControlObiect("Autumn_Objects.obstacle_h_5", _Element, typeof(DelayDayFloor));
                    break;
                case "Delay Stalowe ostrza 2 ( Poziom)":
                    obiect = LoadControlObiect("Autumn_Objects.obstacle_h_6", _Element, typeof(DelayDayFloor));
                    break;
                case "Delay Kolczasta maczuga 1":
                    obiect = LoadControlObiect("Autumn_Objects.obstacle_3", _Element, typeof(DelayDayFloor));
                    break;
                case "Delay Kolczasta maczuga 2":
                    obiect = LoadControlObiect("Autumn_Objects.obstacle_4", _Element, typeof(DelayDayFloor));
                  break;
                case "Delay Stalowe kolce maczuga":
                    obiect = LoadControlObiect("Autumn_Objects.obstacle_5", _Element, typeof(DelayDayFloor));
                    break;
                case "Delay Stalowe Ostrza Pion":
                    obiect = LoadControlObiect("Autumn_Objects.obstacle_6", _Element, typeof(DelayDayFloor));
                    break;
                // dziala
                case "Dzialo poziome Prawe":
                   // The cannon cases are identical to the Forest handler, including the 15-to-1
                   // ratio between the two vectors and the matching sprite flips.
                   obiect = LoadBoltFactory("Forest_Objects.h_cannon_1", _Element, SpriteEffects.None, new Vector2(15, 0), new Vector2(1, 0), EBoltType.DomyslnyPocisk, EExplosionType.Wystrzal_Dzialo);
                    break;
                case "Dzialo poziome Lewe":
                    obiect = LoadBoltFactory("Forest_Objects.h_cannon_1", _Element, SpriteEffects.FlipHorizontally, new Vector2(-15, 0), new Vector2(-1, 0), EBoltType.DomyslnyPocisk, EExplosionType.Wystrzal_Dzialo);
                    break;
                case "Dzialo pionowe Dol":
                    obiect = LoadBoltFactory("Forest_Objects.v_cannon_1", _Element, SpriteEffects.FlipVertically, new Vector2(0, 15), new Vector2(0, 1), EBoltType.DomyslnyPocisk, EExplosionType.Wystrzal_Dzialo);
                    break;
                case "Dzialo pionowe Gora":
                    obiect = LoadBoltFactory("Forest_Objects.v_cannon_1", _Element, SpriteEffects.None, new Vector2(0, -15), new Vector2(0, -1), EBoltType.DomyslnyPocisk, EExplosionType.Wystrzal_Dzialo);
                    break;
                // drabiny
                case "Drabina 1":
                    // The ladder and net cases use Forest_Objects keys and ECollisionType.Wall, as
                    // in the Forest handler.
                    obiect = LoadTile("Forest_Objects.ladder_1", _Element, ECollisionType.Wall);
                    break;
                case "Drabina 2":
                    obiect = LoadTile("Forest_Objects.ladder_2", _Element, ECollisionType.Wall);
                    break;
                case "Drabina 3 Wykonczenie":
                    obiect = LoadTile("Forest_Objects.ladder_3", _Element, ECollisionType.Wall);
                    break;
                case "Siatka ( drabina) 1":
                    obiect = LoadTile("Forest_Objects.laddergreen_1", _Element, ECollisionType.Wall);
                    break;
                case "Siatka (drabina ) 2":
                    obiect= LoadTile("Forest_Objects.laddergreen_2", _Element, ECollisionType.Wall);
                    break;
                case "Siatka (drabina ) 3 Wykonczenie":
                    obiect= LoadTile("Forest_Objects.laddergreen_3", _Element, ECollisionType.Wall);
                    break;
                // przeszkoda zebijajace
                case "Kolce zabijajace":
                   // The thorns keep the Forest keys and the same false/true flag split between
                   // "Kolce zabijajace" and "Kolce zabijajace Demona".
                   obiect= LoadControlObiectDieObiect("Forest_Objects.thorn_1", _Element,false);
                    break;
                case "Kolce zabijajace Demona":
                    obiect=LoadControlObiectDieObiect("Forest_Objects.thorn", _Element,true);
                    break;
                // These hazards reuse the Forest labels but load Autumn obstacle_3 to obstacle_5,
                // matching the keys listed for them above.
                case "Kolczasta maczuga 1":
                    obiect = LoadControlObiect("Autumn_Objects.obstacle_3", _Element, typeof(WalkingFloorDie));
                    break;
                case "Kolczasta maczuga 2":
                    obiect = LoadControlObiect("Autumn_Objects.obstacle_4", _Element, typeof(WalkingFloorDie));
                    break;
                case "Stalowe kolce maczuga":
                    obiect = LoadControlObiect("Autumn_Objects.obstacle_5", _Element, typeof(WalkingFloorDie));
                    break;
                //Interactive
                case "Grzybek odbijajacy":
                    // The totem and trampoline cases from here on match the Forest handler
                    // exactly, including the key and the flags.
                    obiect =LoadControlObiect("Forest_Objects.trampoline_1", _Element, typeof(GameJumper));
                    break;
                case "Totem Smierci":
                    obiect =LoadControlObiectTotem("Forest_Objects.totem_2", _Element,true,false);
                    break;
                case "Totem Zycia":
                    obiect =LoadControlObiectTotem("Forest_Objects.totem_1", _Element, false,false);
                   break;
                case "Stalowe Ostrza Pion":
                    // "Stalowe Ostrza Pion" loads Autumn obstacle_6 here, where the Forest group
                    // uses obstacle_5.
                    obiect = LoadControlObiect("Autumn_Objects.obstacle_6", _Element, typeof(WalkingFloorDie));
                    break;

                // The four horizontal hazards load Autumn obstacle_h_3 to obstacle_h_6 as
                // WalkingFloorDie, in step with the "Delay" cases above.
                case "Kolce zabijajace 1 ( Poziom)":
                    obiect = LoadControlObiect("Autumn_Objects.obstacle_h_3", _Element, typeof(WalkingFloorDie));
                    break;
                case "Kolce zabijajace 2 ( Poziom)":
                    obiect = LoadControlObiect("Autumn_Objects.obstacle_h_4", _Element, typeof(WalkingFloorDie));
                    break;
                case "Stalowe ostrza 1 ( Poziom)":
                    obiect = LoadControlObiect("Autumn_Objects.obstacle_h_5", _Element, typeof(WalkingFloorDie));
                    break;
                case "Stalowe ostrza 2 ( Poziom)":
                    obiect = LoadControlObiect("Autumn_Objects.obstacle_h_6", _Element, typeof(WalkingFloorDie));
                    break;

            }
            // Uses the same marker step as the other handlers: with no object nothing changes, and
            // the grid takes EditorControl.MarkerObiect whether or not AdSetMarkMode allowed it to
            // be replaced.
            if (obiect != null)
            {
                if (AdSetMarkMode()) EditorControl.MarkerObiect = obiect;
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }
        /// <summary>
        /// Fills ElList for the ElLoad_zl_i group with seven entries. "Drzwi" and "Koniec Levelu"
        /// use Autumn_Objects keys, and the other five use Forest_Objects keys.
        /// </summary>
        private void ElLoad_zl_i()
        {
            ClearList(ElList);
            AddListViewItem(ElList, "Zloty klucz", "Forest_Objects.key_1");
            AddListViewItem(ElList, "Krzysztalek", "Forest_Objects.gems");
            AddListViewItem(ElList, "Toxyna", "Forest_Objects.toxin");
            AddListViewItem(ElList, "Check Point", "Forest_Objects.checkpoint");
            AddListViewItem(ElList, "Drzwi", "Autumn_Objects.door_1");
            AddListViewItem(ElList, "Portal", "Forest_Objects.portal_anim");
            AddListViewItem(ElList, "Koniec Levelu", "Autumn_Objects.exit");
        }
        /// <summary>
        /// Converts a display name from the ElLoad_zl_i list into an object. The cases use the same
        /// types as the Forest item handler, but "Testowy zabijacz" and "Mala Toksyna" have no case
        /// here, so those names produce nothing in this group.
        /// </summary>
        private void ElLoad_zl_i(String _Element)
        {
            IDrawAbleComponent component = null;
            switch (_Element)
            {
                case "Zloty klucz":
                    component = LoadControlObiect("Forest_Objects.key_1", _Element, typeof(GameKey));
                    break;
                case "Krzysztalek":
                    component = LoadControlObiect("Forest_Objects.gems", _Element, typeof(Gem));
                    break;
                case "Toxyna":
                    component = LoadControlObiect("Forest_Objects.toxin", _Element, typeof(Toxin));
                    break;
                case "Check Point":
                    component = LoadControlObiect("Forest_Objects.checkpoint", _Element, typeof(CheckPoint));
                    break;
                // The door and level-end cases load Autumn keys; these are the only keys in this
                // handler that differ from ElLoad_cl_i(String).
                case "Drzwi":
                    component = LoadControlObiect("Autumn_Objects.door_1", _Element, typeof(Door));
                    break;
                case "Portal":
                    component = LoadControlObiect("Forest_Objects.portal_anim", _Element, typeof(Teleport));
                    break;
                case "Koniec Levelu":
                    component = LoadControlObiect("Autumn_Objects.exit", _Element, typeof(EndLevel));
                    break;
            }
            // If this group's list and switch drift apart, a selected entry leaves the marker and
            // grid unchanged here, without any error being raised.
            if (component != null)
            {
                if (AdSetMarkMode()) EditorControl.MarkerObiect = component;
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }
        #endregion
    }
}
