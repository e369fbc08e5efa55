/*
 * Fills the palette's element list with placeable objects and turns a picked entry into an editor
 * object. Each parameterless ElLoad_* method clears ElList and adds pairs of display text and an
 * asset key; most of the keys come from Winter_Objects. Each ElLoad_*(string) overload switches on
 * that same display text. It builds an object with a loader chosen per entry, such as
 * LoadControlObiect with a runtime type, LoadTile, LoadBoltFactory or the totem loader, and then
 * adjusts a few properties. The string overloads share one tail: when an object was built and
 * AdSetMarkMode() returns true, it becomes EditorControl.MarkerObiect, and
 * CurrentEditor.ObiectGrid is then pointed at the marker.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Drawing;
using System.Windows.Forms;

namespace Cleaner
{
    public partial class ObjectPalete : Form
    {
        /// <summary>
        /// Rebuilds ElList with the ElLoad_lt_p entries. The first string of each pair must equal a
        /// case label in ElLoad_lt_p(string) character for character, or picking that entry builds
        /// nothing.
        /// </summary>
        void ElLoad_lt_p()
        {
            // Clearing comes before any AddListViewItem, so the entries below are the list's whole
            // content rather than an addition to the previous category.
            ClearList(ElList);
            // The lever is the only entry here whose asset goes through LoadSwitcher rather than
            // LoadControlObiect in the matching overload.
            AddListViewItem(ElList, "Przelacznik - dzwignia", "Winter_Objects.lever_1");

            // The "(z Auto)" and "(bez Auto)" groups use the same four asset keys. Only the type
            // chosen in ElLoad_lt_p(string) tells them apart: WalkingFloor for this group,
            // FloorAuto for the other.
            AddListViewItem(ElList, "Podloga jezdzaca(z Auto) snieg 2x1", "Winter_Objects.elevator_2x1");
            AddListViewItem(ElList, "Podloga jezdzaca(z Auto) snieg 3x1", "Winter_Objects.elevator_3x1");
            AddListViewItem(ElList, "Podloga jezdzaca(z Auto) lodowa 2x1", "Winter_Objects.elevatorice_2x1");
            AddListViewItem(ElList, "Podloga jezdzaca(z Auto) lodowa 3x1", "Winter_Objects.elevatorice_3x1");

            // Same assets as the group above; in the switch these labels map to FloorAuto.
            AddListViewItem(ElList, "Podloga jezdzaca(bez Auto) snieg 2x1", "Winter_Objects.elevator_2x1");
            AddListViewItem(ElList, "Podloga jezdzaca(bez Auto) snieg 3x1", "Winter_Objects.elevator_3x1");
            AddListViewItem(ElList, "Podloga jezdzaca(bez Auto) lodowa 2x1", "Winter_Objects.elevatorice_2x1");
            AddListViewItem(ElList, "Podloga jezdzaca(bez Auto) lodowa 3x1", "Winter_Objects.elevatorice_3x1");

            // These three map to TimeFloor in the switch, one per size.
            AddListViewItem(ElList, "Podloga deska znikajaca 1x1", "Winter_Objects.tile_appear_1x1");
            AddListViewItem(ElList, "Podloga deska znikajaca 2x1", "Winter_Objects.tile_appear_2x1");
            AddListViewItem(ElList, "Podloga deska znikajaca 3x1", "Winter_Objects.tile_appear_3x1");

            // These blockades are built as WalkingFloor and only become obstacles because the
            // switch then overrides their Collision.
            AddListViewItem(ElList, "Blokada snieg 1x4", "Winter_Objects.blockade_1x4");
            AddListViewItem(ElList, "Blokada lodowa 1x4", "Winter_Objects.blockadeice_1x4");
            AddListViewItem(ElList, "Blokada lodowa 2x8", "Winter_Objects.blockadeice_2x8");
        }



        /// <summary>
        /// Builds the object for one ElLoad_lt_p entry by exact display text. The text is passed on
        /// to the loader together with the asset key. An unmatched string leaves _ObjectToAdd null,
        /// so the shared tail skips both the marker and the property grid.
        /// </summary>
        void ElLoad_lt_p(string _Element)
        {
            // Starts as null so that a string matching no case is recognised by the check after
            // the switch.
            IDrawAbleComponent _ObjectToAdd = null;

            switch (_Element)
            {
                // Goes through LoadSwitcher, which takes no runtime type, unlike the floor cases
                // below.
                case "Przelacznik - dzwignia":
                    _ObjectToAdd = LoadSwitcher("Winter_Objects.lever_1", _Element);
                    break;
                // The "(z Auto)" labels are created as WalkingFloor; the "(bez Auto)" labels
                // further down use FloorAuto with the same asset keys.
                case "Podloga jezdzaca(z Auto) snieg 2x1":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.elevator_2x1", _Element, typeof(WalkingFloor));
                    break;
                case "Podloga jezdzaca(z Auto) snieg 3x1":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.elevator_3x1", _Element, typeof(WalkingFloor));
                    break;
                case "Podloga jezdzaca(z Auto) lodowa 2x1":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.elevatorice_2x1", _Element, typeof(WalkingFloor));
                    break;
                case "Podloga jezdzaca(z Auto) lodowa 3x1":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.elevatorice_3x1", _Element, typeof(WalkingFloor));
                    break;
                // From here the same four assets are passed with typeof(FloorAuto); the asset key
                // and label are the only other inputs.
                case "Podloga jezdzaca(bez Auto) snieg 2x1":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.elevator_2x1", _Element, typeof(FloorAuto));
                    break;
                case "Podloga jezdzaca(bez Auto) snieg 3x1":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.elevator_3x1", _Element, typeof(FloorAuto));
                    break;
                case "Podloga jezdzaca(bez Auto) lodowa 2x1":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.elevatorice_2x1", _Element, typeof(FloorAuto));
                    break;
                case "Podloga jezdzaca(bez Auto) lodowa 3x1":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.elevatorice_3x1", _Element, typeof(FloorAuto));
                    break;
                // The three plank sizes differ only in asset key; all of them are TimeFloor.
                case "Podloga deska znikajaca 1x1":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.tile_appear_1x1", _Element, typeof(TimeFloor));
                    break;
                case "Podloga deska znikajaca 2x1":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.tile_appear_2x1", _Element, typeof(TimeFloor));
                    break;
                case "Podloga deska znikajaca 3x1":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.tile_appear_3x1", _Element, typeof(TimeFloor));
                    break;

                // The loader returns a WalkingFloor, and its Collision is then overwritten with
                // Impassable. The as-cast requires the returned object to implement
                // IControlObiect; otherwise it yields null and the assignment throws a
                // NullReferenceException.
                case "Blokada snieg 1x4":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.blockade_1x4", _Element, typeof(WalkingFloor));
                    (_ObjectToAdd as IControlObiect).Collision = ECollisionType.Impassable;
                    break;
                // Same pattern as the snow blockade: WalkingFloor with Collision forced to
                // Impassable after loading.
                case "Blokada lodowa 1x4":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.blockadeice_1x4", _Element, typeof(WalkingFloor));
                    (_ObjectToAdd as IControlObiect).Collision = ECollisionType.Impassable;
                    break;
                // The only 2x8 blockade. Apart from the asset key and label it follows the same
                // pattern.
                case "Blokada lodowa 2x8":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.blockadeice_2x8", _Element, typeof(WalkingFloor));
                    (_ObjectToAdd as IControlObiect).Collision = ECollisionType.Impassable;
                    break;
            }
            // Skips the tail for unmatched strings, so a stray label leaves the current marker and
            // the grid selection as they were.
            if (_ObjectToAdd != null)
            {
                // The marker is replaced only when AdSetMarkMode() returns true; a false result
                // discards the freshly built object.
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = _ObjectToAdd;
                }

                // The grid is given the marker, not _ObjectToAdd. When AdSetMarkMode() returned
                // false, the grid re-shows whatever marker was already set. Assigning the marker
                // first is what makes the grid show the new object in the true case.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        void ElLoad_lt_e() //Zagrozenia
        {
            ClearList(ElList);

            // The "Delay" and plain blade groups below share asset keys, for example obstacle_1
            // appears in both. In ElLoad_lt_e(string) the "Delay" labels become DelayDayFloor and
            // the plain labels become WalkingFloorDie.
            AddListViewItem(ElList, "Delay zykle ostrze (pion) 1x3", "Winter_Objects.obstacle_1");
            AddListViewItem(ElList, "Delay zykle ostrze (pion) 1x2", "Winter_Objects.obstacle_2");
            AddListViewItem(ElList, "Delay zykle ostrze (poziom) 3x1", "Winter_Objects.obstacle_h_1");
            AddListViewItem(ElList, "Delay zykle ostrze (poziom) 2x1", "Winter_Objects.obstacle_h_2");

            AddListViewItem(ElList, "Delay lodowe ostrze (pion) 1x4", "Winter_Objects.obstacle_3");
            AddListViewItem(ElList, "Delay lodowe ostrze (pion) 1x3", "Winter_Objects.obstacle_4");
            AddListViewItem(ElList, "Delay lodowe ostrze (pion) 1x2", "Winter_Objects.obstacle_5");
            AddListViewItem(ElList, "Delay lodowe ostrze (poziom) 4x1", "Winter_Objects.obstacle_h_3");
            AddListViewItem(ElList, "Delay lodowe ostrze (poziom) 3x1", "Winter_Objects.obstacle_h_4");
            AddListViewItem(ElList, "Delay lodowe ostrze (poziom) 2x1", "Winter_Objects.obstacle_h_5");

            // These rotating entries also get RotationEnabled and a RotationSpeed of 0.09f in the
            // switch.
            AddListViewItem(ElList, "Delay Obrotowe lodowe ostrze 1x1", "Winter_Objects.rotateobstacle_1x1");
            AddListViewItem(ElList, "Delay Obrotowe lodowe ostrze 2x2", "Winter_Objects.rotateobstacle_2x2");
            AddListViewItem(ElList, "Delay Obrotowe lodowe ostrze 4x4", "Winter_Objects.rotateobstacle_4x4");

            // Note the asset keys: rotate_obstacle_* (with underscore) here versus
            // rotateobstacle_* in the three entries above; both families are matched separately in
            // the switch.
            AddListViewItem(ElList, "Delay Obrotowe lodowe ostrze 2x2 (pila)", "Winter_Objects.rotate_obstacle_2x2");
            AddListViewItem(ElList, "Delay Obrotowe lodowe ostrze 3x3", "Winter_Objects.rotate_obstacle_3x3");

            // Plain counterparts of the "Delay" blades above, with identical asset keys.
            AddListViewItem(ElList, "zykle ostrze (pion) 1x3", "Winter_Objects.obstacle_1");
            AddListViewItem(ElList, "zykle ostrze (pion) 1x2", "Winter_Objects.obstacle_2");
            AddListViewItem(ElList, "zykle ostrze (poziom) 3x1", "Winter_Objects.obstacle_h_1");
            AddListViewItem(ElList, "zykle ostrze (poziom) 2x1", "Winter_Objects.obstacle_h_2");

            AddListViewItem(ElList, "lodowe ostrze (pion) 1x4", "Winter_Objects.obstacle_3");
            AddListViewItem(ElList, "lodowe ostrze (pion) 1x3", "Winter_Objects.obstacle_4");
            AddListViewItem(ElList, "lodowe ostrze (pion) 1x2", "Winter_Objects.obstacle_5");
            AddListViewItem(ElList, "lodowe ostrze (poziom) 4x1", "Winter_Objects.obstacle_h_3");
            AddListViewItem(ElList, "lodowe ostrze (poziom) 3x1", "Winter_Objects.obstacle_h_4");
            AddListViewItem(ElList, "lodowe ostrze (poziom) 2x1", "Winter_Objects.obstacle_h_5");


            // The two thorn sizes go through LoadControlObiectDieObiect, and the three totems go
            // through LoadControlObiectTotem, each with its own flag pair.
            AddListViewItem(ElList, "Kolce zabijajace 1x1", "Winter_Objects.thorn");
            AddListViewItem(ElList, "Totem Smierci", "Winter_Objects.totem_2");
            AddListViewItem(ElList, "Totem Zycia", "Winter_Objects.totem_1");

            AddListViewItem(ElList, "Kolce zabijajace 2x2", "Winter_Objects.thorn_2x2");

            // Ladders are loaded as tiles with ECollisionType.Wall rather than as control objects.
            AddListViewItem(ElList, "Drabina drewno 1", "Winter_Objects.ladder_1");
            AddListViewItem(ElList, "Drabina drewno 2", "Winter_Objects.ladder_2");
            AddListViewItem(ElList, "Drabina drewno 3", "Winter_Objects.ladder_3");

            AddListViewItem(ElList, "Drabina lodowa 1", "Winter_Objects.ladderice_1");
            AddListViewItem(ElList, "Drabina lodowa 2", "Winter_Objects.ladderice_2");
            AddListViewItem(ElList, "Drabina lodowa 3", "Winter_Objects.ladderice_3");

            // Both horizontal cannons share h_cannon_1, and both vertical ones share v_cannon_1.
            // Facing comes only from the sprite effect and the vectors chosen per label in the
            // switch.
            AddListViewItem(ElList, "Dzialo poziome Prawe", "Winter_Objects.h_cannon_1");
            AddListViewItem(ElList, "Dzialo poziome Lewe", "Winter_Objects.h_cannon_1");

            AddListViewItem(ElList, "Dzialo pionowe Dol", "Winter_Objects.v_cannon_1");
            AddListViewItem(ElList, "Dzialo pionowe Gora", "Winter_Objects.v_cannon_1");

            // The label is matched literally in the switch, spelling included, and maps to
            // WychodzaceKolce.
            AddListViewItem(ElList, "Wychodzace kolce Dealy", "Winter_Objects.thorn_appear");

            // Loaded with the totem loader using flags false and true, the only totem with the
            // second flag set.
            AddListViewItem(ElList, "Totem Swiatow", "Winter_Objects.totem_worlds_winter");
        }

        /// <summary>
        /// Builds the object for one ElLoad_lt_e entry. The switch sections share one scope in C#,
        /// which is why every section that needs a typed local declares one under a different name.
        /// The shared tail then installs the marker and grid selection as in ElLoad_lt_p(string).
        /// </summary>
        void ElLoad_lt_e(string _Element)
        {
            IDrawAbleComponent _ObjectToAdd = null;

            switch (_Element)
            {
                // The loader result is cast straight to DelayDayFloor. That cast throws
                // InvalidCastException if LoadControlObiect returns another type, so the typeof
                // argument and the cast must stay in step.
                case "Delay Obrotowe lodowe ostrze 2x2 (pila)":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.rotate_obstacle_2x2", _Element, typeof(DelayDayFloor));
                    DelayDayFloor _DelayDayFloor = (DelayDayFloor)_ObjectToAdd;
                    _DelayDayFloor.RotationEnabled = true;
                    // All five rotating blades use the same 0.09f speed; changing one leaves the
                    // others as they are.
                    _DelayDayFloor.RotationSpeed = 0.09f;
                    break;
                case "Delay Obrotowe lodowe ostrze 3x3":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.rotate_obstacle_3x3", _Element, typeof(DelayDayFloor));
                    DelayDayFloor _DelayDayFloor1 = (DelayDayFloor)_ObjectToAdd;
                    _DelayDayFloor1.RotationEnabled = true;
                    _DelayDayFloor1.RotationSpeed = 0.09f;
                    break;

                // Non-rotating "Delay" blades take the loader's defaults for DelayDayFloor without
                // further changes.
                case "Delay zykle ostrze (pion) 1x3":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.obstacle_1", _Element, typeof(DelayDayFloor));
                    break;
                case "Delay zykle ostrze (pion) 1x2":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.obstacle_2", _Element, typeof(DelayDayFloor));
                    break;
                case "Delay zykle ostrze (poziom) 3x1":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.obstacle_h_1", _Element, typeof(DelayDayFloor));
                    break;
                case "Delay zykle ostrze (poziom) 2x1":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.obstacle_h_2", _Element, typeof(DelayDayFloor));
                    break;

                // Same as the group above with the lodowe assets obstacle_3 to obstacle_5 and
                // obstacle_h_3 to obstacle_h_5.
                case "Delay lodowe ostrze (pion) 1x4":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.obstacle_3", _Element, typeof(DelayDayFloor));
                    break;
                case "Delay lodowe ostrze (pion) 1x3":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.obstacle_4", _Element, typeof(DelayDayFloor));
                    break;
                case "Delay lodowe ostrze (pion) 1x2":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.obstacle_5", _Element, typeof(DelayDayFloor));
                    break;
                case "Delay lodowe ostrze (poziom) 4x1":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.obstacle_h_3", _Element, typeof(DelayDayFloor));
                    break;
                case "Delay lodowe ostrze (poziom) 3x1":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.obstacle_h_4", _Element, typeof(DelayDayFloor));
                    break;
                case "Delay lodowe ostrze (poziom) 2x1":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.obstacle_h_5", _Element, typeof(DelayDayFloor));
                    break;

                // The three rotateobstacle_* sizes are set up exactly like the rotate_obstacle_*
                // pair at the top of the switch.
                case "Delay Obrotowe lodowe ostrze 1x1":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.rotateobstacle_1x1", _Element, typeof(DelayDayFloor));
                    // The odd spelling of this local is only a distinct name, which the shared
                    // switch scope requires.
                    DelayDayFloor _DelayDayFloo1r = (DelayDayFloor)_ObjectToAdd;
                    _DelayDayFloo1r.RotationEnabled = true;
                    _DelayDayFloo1r.RotationSpeed = 0.09f;
                    break;
                case "Delay Obrotowe lodowe ostrze 2x2":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.rotateobstacle_2x2", _Element, typeof(DelayDayFloor));
                    DelayDayFloor _DelayDay2Floor = (DelayDayFloor)_ObjectToAdd;
                    _DelayDay2Floor.RotationEnabled = true;
                    _DelayDay2Floor.RotationSpeed = 0.09f;
                    break;
                case "Delay Obrotowe lodowe ostrze 4x4":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.rotateobstacle_4x4", _Element, typeof(DelayDayFloor));
                    DelayDayFloor _DelayDay3Floor = (DelayDayFloor)_ObjectToAdd;
                    _DelayDay3Floor.RotationEnabled = true;
                    _DelayDay3Floor.RotationSpeed = 0.09f;
                    break;

                // Plain blades reuse the Delay assets but are created as WalkingFloorDie, with no
                // rotation settings.
                case "zykle ostrze (pion) 1x3":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.obstacle_1", _Element, typeof(WalkingFloorDie));
                    break;
                case "zykle ostrze (pion) 1x2":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.obstacle_2", _Element, typeof(WalkingFloorDie));
                    break;
                case "zykle ostrze (poziom) 3x1":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.obstacle_h_1", _Element, typeof(WalkingFloorDie));
                    break;
                case "zykle ostrze (poziom) 2x1":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.obstacle_h_2", _Element, typeof(WalkingFloorDie));
                    break;

                case "lodowe ostrze (pion) 1x4":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.obstacle_3", _Element, typeof(WalkingFloorDie));
                    break;
                case "lodowe ostrze (pion) 1x3":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.obstacle_4", _Element, typeof(WalkingFloorDie));
                    break;
                case "lodowe ostrze (pion) 1x2":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.obstacle_5", _Element, typeof(WalkingFloorDie));
                    break;
                case "lodowe ostrze (poziom) 4x1":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.obstacle_h_3", _Element, typeof(WalkingFloorDie));
                    break;
                case "lodowe ostrze (poziom) 3x1":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.obstacle_h_4", _Element, typeof(WalkingFloorDie));
                    break;
                case "lodowe ostrze (poziom) 2x1":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.obstacle_h_5", _Element, typeof(WalkingFloorDie));
                    break;

                // Flag pairs passed to LoadControlObiectTotem: Swiatow false/true, Smierci
                // true/false, Zycia false/false. Their meaning lives in the loader.
                case "Totem Swiatow":
                    _ObjectToAdd = LoadControlObiectTotem("Winter_Objects.totem_worlds_winter", _Element, false, true);
                    break;
                // Both thorn sizes pass false as the third argument and differ only in asset key.
                case "Kolce zabijajace 1x1":
                    _ObjectToAdd = LoadControlObiectDieObiect("Winter_Objects.thorn", _Element, false);
                    break;
                case "Kolce zabijajace 2x2":
                    _ObjectToAdd = LoadControlObiectDieObiect("Winter_Objects.thorn_2x2", _Element, false);
                    break;
                case "Totem Smierci":
                    _ObjectToAdd = LoadControlObiectTotem("Winter_Objects.totem_2", _Element, true, false);
                    break;
                case "Totem Zycia":
                    _ObjectToAdd = LoadControlObiectTotem("Winter_Objects.totem_1", _Element, false, false);
                    break;


                // Every ladder, wood and ice alike, is a tile with ECollisionType.Wall.
                case "Drabina drewno 1":
                    _ObjectToAdd = LoadTile("Winter_Objects.ladder_1", _Element, ECollisionType.Wall);
                    break;
                case "Drabina drewno 2":
                    _ObjectToAdd = LoadTile("Winter_Objects.ladder_2", _Element, ECollisionType.Wall);
                    break;
                case "Drabina drewno 3":
                    _ObjectToAdd = LoadTile("Winter_Objects.ladder_3", _Element, ECollisionType.Wall);
                    break;

                case "Drabina lodowa 1":
                    _ObjectToAdd = LoadTile("Winter_Objects.ladderice_1", _Element, ECollisionType.Wall);
                    break;
                case "Drabina lodowa 2":
                    _ObjectToAdd = LoadTile("Winter_Objects.ladderice_2", _Element, ECollisionType.Wall);
                    break;
                case "Drabina lodowa 3":
                    _ObjectToAdd = LoadTile("Winter_Objects.ladderice_3", _Element, ECollisionType.Wall);
                    break;

                // Passes DomyslnyPocisk and Wystrzal_Dzialo to the loader; the assignments below
                // then overwrite BoltType with ZimaArmata and Explosion with LodowaArmataWystrzal.
                // The object therefore ends with the winter values, while the loader still runs
                // with the defaults. The direct BoltFactory cast throws if the loader returns
                // another type.
                case "Dzialo poziome Prawe":
                    // For the right-facing cannon the sprite is unflipped, the first vector is
                    // (30, 0) and the second is the unit vector (1, 0).
                    _ObjectToAdd = LoadBoltFactory("Winter_Objects.h_cannon_1", _Element, SpriteEffects.None, new Vector2(30, 0), new Vector2(1, 0), EBoltType.DomyslnyPocisk, EExplosionType.Wystrzal_Dzialo);
                    BoltFactory rightCannon = (BoltFactory)_ObjectToAdd;
                    rightCannon.AnimationType = EAnimationType.NormalAnimation;
                    rightCannon.Explosion = EExplosionType.LodowaArmataWystrzal;
                    rightCannon.BoltType = EBoltType.ZimaArmata;
                    break;
                case "Dzialo poziome Lewe":
                    // Mirror of the right cannon: the same asset flipped horizontally, with both
                    // vectors negated to (-30, 0) and (-1, 0).
                    _ObjectToAdd = LoadBoltFactory("Winter_Objects.h_cannon_1", _Element, SpriteEffects.FlipHorizontally, new Vector2(-30, 0), new Vector2(-1, 0), EBoltType.DomyslnyPocisk, EExplosionType.Wystrzal_Dzialo);
                    BoltFactory leftCannon = (BoltFactory)_ObjectToAdd;
                    leftCannon.AnimationType = EAnimationType.NormalAnimation;
                    leftCannon.Explosion = EExplosionType.LodowaArmataWystrzal;
                    leftCannon.BoltType = EBoltType.ZimaArmata;
                    break;

                // In XNA screen coordinates y grows downward, so the downward cannon uses positive
                // y: (0, 30) and (0, 1). Its sprite is flipped vertically.
                case "Dzialo pionowe Dol":
                    _ObjectToAdd = LoadBoltFactory("Winter_Objects.v_cannon_1", _Element, SpriteEffects.FlipVertically, new Vector2(0, 30), new Vector2(0, 1), EBoltType.DomyslnyPocisk, EExplosionType.Wystrzal_Dzialo);
                    BoltFactory downCannon = (BoltFactory)_ObjectToAdd;
                    downCannon.AnimationType = EAnimationType.NormalAnimation;
                    downCannon.Explosion = EExplosionType.LodowaArmataWystrzal;
                    downCannon.BoltType = EBoltType.ZimaArmata;
                    break;
                // The upward cannon uses the unflipped v_cannon_1 sprite and negative y: (0, -30)
                // and (0, -1).
                case "Dzialo pionowe Gora":
                    _ObjectToAdd = LoadBoltFactory("Winter_Objects.v_cannon_1", _Element, SpriteEffects.None, new Vector2(0, -30), new Vector2(0, -1), EBoltType.DomyslnyPocisk, EExplosionType.Wystrzal_Dzialo);
                    BoltFactory upCannon = (BoltFactory)_ObjectToAdd;
                    upCannon.AnimationType = EAnimationType.NormalAnimation;
                    upCannon.Explosion = EExplosionType.LodowaArmataWystrzal;
                    upCannon.BoltType = EBoltType.ZimaArmata;
                    break;

                // Loaded as WychodzaceKolce with no further changes.
                case "Wychodzace kolce Dealy":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.thorn_appear", _Element, typeof(WychodzaceKolce));
                    break;
            }
            // Same tail as in ElLoad_lt_p(string): nothing happens unless a case matched.
            if (_ObjectToAdd != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = _ObjectToAdd;
                }

                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Rebuilds ElList for ElLoad_lt_i. Two entries use Forest_Objects assets: the gem and the
        /// small toxin. Their switch cases pass the same Forest_Objects keys.
        /// </summary>
        void ElLoad_lt_i()
        {
            ClearList(ElList);
            AddListViewItem(ElList, "Lodowy sopel spadajacy 1", "Winter_Objects.icicle_1");
            AddListViewItem(ElList, "Lodowy sopel spadajacy 2", "Winter_Objects.icicle_2");
            AddListViewItem(ElList, "Lodowy sopel spadajacy 3", "Winter_Objects.icicle_3");
            AddListViewItem(ElList, "Lodowy sopel spadajacy 4", "Winter_Objects.icicle_4");
            AddListViewItem(ElList, "Lodowy sopel spadajacy 5", "Winter_Objects.icicle_5");
            AddListViewItem(ElList, "Lodowy sopel spadajacy 6", "Winter_Objects.icicle_6");
            AddListViewItem(ElList, "Lodowy klucz", "Winter_Objects.key_1");
            AddListViewItem(ElList, "Krzysztalek", "Forest_Objects.gems");
            AddListViewItem(ElList, "Toxyna", "Winter_Objects.toxin");
            AddListViewItem(ElList, "Check Point", "Winter_Objects.checkpoint");
            AddListViewItem(ElList, "Drzwi", "Winter_Objects.door_1");
            AddListViewItem(ElList, "Portal", "Winter_Objects.portal_anim");
            AddListViewItem(ElList, "Koniec Levelu", "Winter_Objects.exit");
            AddListViewItem(ElList, "Mala Toksyna", "Forest_Objects.toxin_small");
            // The label "Most Kladka" pairs with tuneltree_front and "Most Przod" with
            // tuneltree_back; the switch keeps the same pairing.
            AddListViewItem(ElList, "Most Kladka", "Winter_Objects.tuneltree_front");
            AddListViewItem(ElList, "Most Przod", "Winter_Objects.tuneltree_back");
        }
        /// <summary>
        /// Builds the object for one ElLoad_lt_i entry, mostly as LoadControlObiect with a
        /// per-entry type. The shared tail follows at the end.
        /// </summary>
        void ElLoad_lt_i(string _Element)
        {
            IDrawAbleComponent _ObjectToAdd = null;

            switch (_Element)
            {
                // Created as ColidableControlObiect from the front asset.
                case "Most Kladka":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.tuneltree_front", _Element, typeof(ColidableControlObiect));
                    break;
                // The back asset goes through LoadAdditive, the only use of that loader in this
                // listing.
                case "Most Przod":
                    _ObjectToAdd = LoadAdditive("Winter_Objects.tuneltree_back", _Element);
                    break;
                // The six icicles differ only in asset key; all of them are Icicle.
                case "Lodowy sopel spadajacy 1":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.icicle_1", _Element, typeof(Icicle));
                    break;
                case "Lodowy sopel spadajacy 2":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.icicle_2", _Element, typeof(Icicle));
                    break;
                case "Lodowy sopel spadajacy 3":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.icicle_3", _Element, typeof(Icicle));
                    break;
                case "Lodowy sopel spadajacy 4":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.icicle_4", _Element, typeof(Icicle));
                    break;
                case "Lodowy sopel spadajacy 5":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.icicle_5", _Element, typeof(Icicle));
                    break;
                case "Lodowy sopel spadajacy 6":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.icicle_6", _Element, typeof(Icicle));
                    break;
                case "Lodowy klucz":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.key_1", _Element, typeof(GameKey));
                    break;
                // Uses the Forest_Objects gem asset, as listed in ElLoad_lt_i.
                case "Krzysztalek":
                    _ObjectToAdd = LoadControlObiect("Forest_Objects.gems", _Element, typeof(Gem));
                    break;
                case "Toxyna":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.toxin", _Element, typeof(Toxin));
                    break;
                case "Check Point":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.checkpoint", _Element, typeof(CheckPoint));
                    break;
                case "Drzwi":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.door_1", _Element, typeof(Door));
                    break;
                case "Portal":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.portal_anim", _Element, typeof(Teleport));
                    break;
                case "Koniec Levelu":
                    _ObjectToAdd = LoadControlObiect("Winter_Objects.exit", _Element, typeof(EndLevel));
                    break;
                // Also uses a Forest_Objects asset, created as ToxinSmall.
                case "Mala Toksyna":
                    _ObjectToAdd = LoadControlObiect("Forest_Objects.toxin_small", _Element, typeof(ToxinSmall));
                    break;
            }
            // Skipped for unmatched labels, so the marker and grid stay as they were.
            if (_ObjectToAdd != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = _ObjectToAdd;
                }

                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Only clears ElList, so this category shows an empty list.
        /// </summary>
        private void ElLoad_st_p()
        {
            ClearList(ElList);
        }

        /// <summary>
        /// The only case label adds nothing, so _ObjectToAdd stays null for every input and the
        /// tail never runs. Calling this leaves the marker and the grid unchanged.
        /// </summary>
        private void ElLoad_st_p(string _Element)
        {
            IDrawAbleComponent _ObjectToAdd = null;

            switch (_Element)
            {
                // Placeholder label; its section leaves _ObjectToAdd null.
                case "Domyslny":

                    break;

            }
            if (_ObjectToAdd != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = _ObjectToAdd;
                }

                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Clears ElList and adds no entries.
        /// </summary>
        private void ElLoad_st_e()
        {
            ClearList(ElList);
        }

        /// <summary>
        /// As with ElLoad_st_p(string), every input ends with _ObjectToAdd null, so the marker and
        /// grid are untouched.
        /// </summary>
        private void ElLoad_st_e(string _Element)
        {
            IDrawAbleComponent _ObjectToAdd = null;

            switch (_Element)
            {
                case "Domyslny":

                    break;

            }
            if (_ObjectToAdd != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = _ObjectToAdd;
                }

                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Clears ElList and adds no entries.
        /// </summary>
        private void ElLoad_st_i()
        {
            ClearList(ElList);
        }

        /// <summary>
        /// Same shape as the other st overloads; no input produces an object.
        /// </summary>
        private void ElLoad_st_i(string _Element)
        {
            IDrawAbleComponent _ObjectToAdd = null;

            switch (_Element)
            {
                case "Domyslny":

                    break;

            }
            if (_ObjectToAdd != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = _ObjectToAdd;
                }

                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Fills ElList with Swamp_Objects assets. Each display text repeats the last part of its
        /// asset key, except the lever, which reuses the Polish label from ElLoad_lt_p with the
        /// Swamp_Objects.lever asset.
        /// </summary>
        void ElLoad_b_p()
        {
            ClearList(ElList);
            AddListViewItem(ElList, "blockade_1x1", "Swamp_Objects.blockade_1x1");
            AddListViewItem(ElList, "blockade_1x2", "Swamp_Objects.blockade_1x2");
            AddListViewItem(ElList, "blockade_1x3", "Swamp_Objects.blockade_1x3");
            AddListViewItem(ElList, "blockade_1x4", "Swamp_Objects.blockade_1x4");
            AddListViewItem(ElList, "blockade_1x5", "Swamp_Objects.blockade_1x5");
            AddListViewItem(ElList, "blockade_1x6", "Swamp_Objects.blockade_1x6");
            AddListViewItem(ElList, "blockade_2x3", "Swamp_Objects.blockade_2x3");
            AddListViewItem(ElList, "blockade_2x4", "Swamp_Objects.blockade_2x4");
            AddListViewItem(ElList, "blockade_2x5", "Swamp_Objects.blockade_2x5");
            AddListViewItem(ElList, "blockade_2x6", "Swamp_Objects.blockade_2x6");
            AddListViewItem(ElList, "elevator_1x1", "Swamp_Objects.elevator_1x1");
            AddListViewItem(ElList, "elevator_2x1", "Swamp_Objects.elevator_2x1");
            AddListViewItem(ElList, "elevator_3x1", "Swamp_Objects.elevator_3x1");
            AddListViewItem(ElList, "elevator_4x1", "Swamp_Objects.elevator_4x1");
            AddListViewItem(ElList, "tile_appear_1x1", "Swamp_Objects.tile_appear_1x1");
            AddListViewItem(ElList, "tile_appear_2x1", "Swamp_Objects.tile_appear_2x1");
            AddListViewItem(ElList, "tile_appear_3x1", "Swamp_Objects.tile_appear_3x1");
            // The tile_shatter entries appear only in this list, not in the winter lists above.
            AddListViewItem(ElList, "tile_shatter_1x1", "Swamp_Objects.tile_shatter_1x1");
            AddListViewItem(ElList, "tile_shatter_2x1", "Swamp_Objects.tile_shatter_2x1");
            AddListViewItem(ElList, "tile_shatter_3x1", "Swamp_Objects.tile_shatter_3x1");
            AddListViewItem(ElList, "Przelacznik - dzwignia", "Swamp_Objects.lever");
        }

    }
}
