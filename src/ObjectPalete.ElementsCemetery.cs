/*
 * Fills the palette's ElList with three groups of placeable objects and turns a display name
 * chosen from the first two groups into a configured editor object. Each list method clears ElList
 * and adds pairs of display text and asset key. Each string overload of ElLoad_c_p and ElLoad_c_e
 * switches on that same display text, builds an object through a loader helper and sets fields
 * that depend on its type. When AdSetMarkMode() returns true, the object becomes
 * EditorControl.MarkerObiect, and the property grid is then pointed at the marker. The display
 * strings are the only link between a list method and its switch, so both must stay identical.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    public partial class ObjectPalete : Form
    {
        /// <summary>
        /// Rebuilds ElList with eighteen entries: crumbling floors, a lever, blockades, floors
        /// backed by elevator assets, and disappearing floors. The string overload of ElLoad_c_p
        /// matches the display text of each entry added here.
        /// </summary>
        void ElLoad_c_p()
        {
            // ClearList runs before any AddListViewItem call, so the list holds only this group's
            // entries rather than appending them to an earlier group's.
            ClearList(ElList);
            // The first argument is the display text that the switch in ElLoad_c_p(string)
            // matches, and the second is the asset key. For crumbling floors the sizes are written
            // in opposite orders: display "1x2" pairs with key "tile_shatter_2x1".
            AddListViewItem(ElList, "Kruszaca podloga 1x1", "Cemetery_Objects.tile_shatter_1x1");
            AddListViewItem(ElList, "Kruszaca podloga 1x2", "Cemetery_Objects.tile_shatter_2x1");
            AddListViewItem(ElList, "Kruszaca podloga 1x3", "Cemetery_Objects.tile_shatter_3x1");
            AddListViewItem(ElList, "Przelacznik - dzwignia", "Cemetery_Objects.lever_1");
            // Blockade keys keep the size order of their display text, for example "Blokada 2x3"
            // pairs with "blockade_2x3", unlike the shatter and appear entries.
            AddListViewItem(ElList, "Blokada 1x1", "Cemetery_Objects.blockade_1x1");
            AddListViewItem(ElList, "Blokada 1x2", "Cemetery_Objects.blockade_1x2");
            AddListViewItem(ElList, "Blokada 1x3", "Cemetery_Objects.blockade_1x3");
            AddListViewItem(ElList, "Blokada 1x4", "Cemetery_Objects.blockade_1x4");
            AddListViewItem(ElList, "Blokada 1x5", "Cemetery_Objects.blockade_1x5");
            AddListViewItem(ElList, "Blokada 2x3", "Cemetery_Objects.blockade_2x3");
            AddListViewItem(ElList, "Blokada 2x4", "Cemetery_Objects.blockade_2x4");
            AddListViewItem(ElList, "Blokada 2x5", "Cemetery_Objects.blockade_2x5");
            // These "Podloga" entries draw on the elevator_ assets, and the switch builds them as
            // NGWalkingFloor with no TypObiektu set.
            AddListViewItem(ElList, "Podloga 2x1", "Cemetery_Objects.elevator_2x1");
            AddListViewItem(ElList, "Podloga 3x1", "Cemetery_Objects.elevator_3x1");
            AddListViewItem(ElList, "Podloga 4x1", "Cemetery_Objects.elevator_4x1");
            // Like the crumbling floors, the display size is reversed in the key: "1x3" pairs with
            // "tile_appear_3x1".
            AddListViewItem(ElList, "Znikajaca podloga 1x1", "Cemetery_Objects.tile_appear_1x1");
            AddListViewItem(ElList, "Znikajaca podloga 1x2", "Cemetery_Objects.tile_appear_2x1");
            AddListViewItem(ElList, "Znikajaca podloga 1x3", "Cemetery_Objects.tile_appear_3x1");
        }

        /// <summary>
        /// Builds the object for one display name from the list above, passing its asset key, the
        /// display text and a Type to a loader. The blockade cases then mark the object as
        /// ENGTypObiektu.Blokada. Text that matches no case changes nothing: neither the marker nor
        /// the property grid is touched.
        /// </summary>
        void ElLoad_c_p(string _Element)
        {
            // Starting at null lets an unmatched name fall through every case and be caught by the
            // guard after the switch.
            IDrawAbleComponent Obj = null;
            // Case labels are compared exactly, including spacing and case. Renaming an entry in
            // ElLoad_c_p() without renaming its label here leaves the entry listed but unable to
            // create anything.
            switch (_Element)
            {
                case "Kruszaca podloga 1x1":
                    // The same key and Type go to LoadNGControlObiect for all three crumbling
                    // floor sizes; only the asset key changes.
                    Obj = LoadNGControlObiect("Cemetery_Objects.tile_shatter_1x1", _Element, typeof(NGFlorFly));

                    break;
                case "Kruszaca podloga 1x2":
                    Obj = LoadNGControlObiect("Cemetery_Objects.tile_shatter_2x1", _Element, typeof(NGFlorFly));
                    break;
                case "Kruszaca podloga 1x3":
                    Obj = LoadNGControlObiect("Cemetery_Objects.tile_shatter_3x1", _Element, typeof(NGFlorFly));
                    break;
                case "Przelacznik - dzwignia":
                    // The lever is the only entry in this group built as NGGameSwitch.
                    Obj = LoadNGControlObiect("Cemetery_Objects.lever_1", _Element, typeof(NGGameSwitch));
                    break;
                case "Blokada 1x1":
                    // The cast needs LoadNGControlObiect to return an instance of the Type it was
                    // given. If `as` yields null, setting TypObiektu throws a
                    // NullReferenceException. All seven blockade sizes set Blokada the same way.
                    Obj = LoadNGControlObiect("Cemetery_Objects.blockade_1x1", _Element, typeof(NGWalkingFloor));
                    (Obj as NGWalkingFloor).TypObiektu = ENGTypObiektu.Blokada;
                    break;
                case "Blokada 1x2":
                    Obj = LoadNGControlObiect("Cemetery_Objects.blockade_1x2", _Element, typeof(NGWalkingFloor));
                    (Obj as NGWalkingFloor).TypObiektu = ENGTypObiektu.Blokada;
                    break;
                case "Blokada 1x3":
                    Obj = LoadNGControlObiect("Cemetery_Objects.blockade_1x3", _Element, typeof(NGWalkingFloor));
                    (Obj as NGWalkingFloor).TypObiektu = ENGTypObiektu.Blokada;
                    break;
                case "Blokada 1x4":
                    Obj = LoadNGControlObiect("Cemetery_Objects.blockade_1x4", _Element, typeof(NGWalkingFloor));
                    (Obj as NGWalkingFloor).TypObiektu = ENGTypObiektu.Blokada;
                    break;
                case "Blokada 1x5":
                    Obj = LoadNGControlObiect("Cemetery_Objects.blockade_1x5", _Element, typeof(NGWalkingFloor));
                    (Obj as NGWalkingFloor).TypObiektu = ENGTypObiektu.Blokada;
                    break;
                case "Blokada 2x3":
                    Obj = LoadNGControlObiect("Cemetery_Objects.blockade_2x3", _Element, typeof(NGWalkingFloor));
                    (Obj as NGWalkingFloor).TypObiektu = ENGTypObiektu.Blokada;
                    break;
                case "Blokada 2x4":
                    Obj = LoadNGControlObiect("Cemetery_Objects.blockade_2x4", _Element, typeof(NGWalkingFloor));
                    (Obj as NGWalkingFloor).TypObiektu = ENGTypObiektu.Blokada;
                    break;
                case "Blokada 2x5":
                    Obj = LoadNGControlObiect("Cemetery_Objects.blockade_2x5", _Element, typeof(NGWalkingFloor));
                    (Obj as NGWalkingFloor).TypObiektu = ENGTypObiektu.Blokada;
                    break;
                case "Podloga 2x1":
                    // These floors use the same NGWalkingFloor type as the blockades but leave
                    // TypObiektu at whatever value the loader produced.
                    Obj = LoadNGControlObiect("Cemetery_Objects.elevator_2x1", _Element, typeof(NGWalkingFloor));
                    break;
                case "Podloga 3x1":
                    Obj = LoadNGControlObiect("Cemetery_Objects.elevator_3x1", _Element, typeof(NGWalkingFloor));
                    break;
                case "Podloga 4x1":
                    Obj = LoadNGControlObiect("Cemetery_Objects.elevator_4x1", _Element, typeof(NGWalkingFloor));
                    break;

                case "Znikajaca podloga 1x1":
                    // Disappearing floors go through LoadControlObiect, not LoadNGControlObiect,
                    // and are built as TimeFloor.
                    Obj = LoadControlObiect("Cemetery_Objects.tile_appear_1x1", _Element, typeof(TimeFloor));

                    break;
                case "Znikajaca podloga 1x2":
                    Obj = LoadControlObiect("Cemetery_Objects.tile_appear_2x1", _Element, typeof(TimeFloor));
                    break;
                case "Znikajaca podloga 1x3":
                    Obj = LoadControlObiect("Cemetery_Objects.tile_appear_3x1", _Element, typeof(TimeFloor));
                    break;
            }
            // Reached for every call. The marker and grid are updated only when some case produced
            // an object.
            if (Obj != null)
            {
                // Obj becomes the marker only if AdSetMarkMode() returns true.
                if (AdSetMarkMode())
                    EditorControl.MarkerObiect = Obj;
                // The grid is given EditorControl.MarkerObiect rather than Obj. When
                // AdSetMarkMode() returns false, it shows the marker that was already set, not the
                // object just built.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Rebuilds ElList with thirty-six entries: sixteen obstacles, four thorn pieces and
        /// sixteen cannon variants. The string overload of ElLoad_c_e matches each display text.
        /// </summary>
        void ElLoad_c_e()
        {
            ClearList(ElList);
            // For obstacles and thorns the display text equals the key's suffix after
            // "Cemetery_Objects.", so the case labels in ElLoad_c_e(string) read the same as the
            // keys.
            AddListViewItem(ElList, "obstaclea_2x3", "Cemetery_Objects.obstaclea_2x3");
            AddListViewItem(ElList, "obstaclea_2x4", "Cemetery_Objects.obstaclea_2x4");
            AddListViewItem(ElList, "obstaclea_2x5", "Cemetery_Objects.obstaclea_2x5");
            AddListViewItem(ElList, "obstaclea_h_3x2", "Cemetery_Objects.obstaclea_h_3x2");
            AddListViewItem(ElList, "obstaclea_h_4x2", "Cemetery_Objects.obstaclea_h_4x2");
            AddListViewItem(ElList, "obstaclea_h_5x2", "Cemetery_Objects.obstaclea_h_5x2");
            AddListViewItem(ElList, "obstacleb_1x2", "Cemetery_Objects.obstacleb_1x2");
            AddListViewItem(ElList, "obstacleb_1x3", "Cemetery_Objects.obstacleb_1x3");
            AddListViewItem(ElList, "obstacleb_1x4", "Cemetery_Objects.obstacleb_1x4");
            AddListViewItem(ElList, "obstacleb_h_2x1", "Cemetery_Objects.obstacleb_h_2x1");
            AddListViewItem(ElList, "obstacleb_h_3x1", "Cemetery_Objects.obstacleb_h_3x1");
            AddListViewItem(ElList, "obstacleb_h_4x1", "Cemetery_Objects.obstacleb_h_4x1");
            AddListViewItem(ElList, "rotateobstacle_1x1", "Cemetery_Objects.rotateobstacle_1x1");
            AddListViewItem(ElList, "rotateobstacle_2x2", "Cemetery_Objects.rotateobstacle_2x2");
            AddListViewItem(ElList, "rotateobstacle_3x3", "Cemetery_Objects.rotateobstacle_3x3");
            AddListViewItem(ElList, "rotateobstacle_4x4", "Cemetery_Objects.rotateobstacle_4x4");
            AddListViewItem(ElList, "thorn_1", "Cemetery_Objects.thorn_1");
            AddListViewItem(ElList, "thorn_2", "Cemetery_Objects.thorn_2");
            AddListViewItem(ElList, "thorn_2x2", "Cemetery_Objects.thorn_2x2");
            AddListViewItem(ElList, "thorn_left_2x2", "Cemetery_Objects.thorn_left_2x2");
            // Each direction pair shares one asset key: "Dzialo  Prawe 1" and "Dzialo  Lewe 1"
            // both use h_cannon_1. The handler tells them apart by flip and vectors, not by asset.
            // The two spaces in the horizontal names must match the case labels.
            AddListViewItem(ElList, "Dzialo  Prawe 1", "Cemetery_Objects.h_cannon_1");
            AddListViewItem(ElList, "Dzialo  Lewe 1", "Cemetery_Objects.h_cannon_1");
            // Vertical cannons share v_cannon_1 in the same way. These names have a single space,
            // unlike the horizontal ones.
            AddListViewItem(ElList, "Dzialo Dolne 1", "Cemetery_Objects.v_cannon_1");
            AddListViewItem(ElList, "Dzialo Gorne 1", "Cemetery_Objects.v_cannon_1");
            AddListViewItem(ElList, "Dzialo  Prawe 2", "Cemetery_Objects.h_cannon_2");
            AddListViewItem(ElList, "Dzialo  Lewe 2", "Cemetery_Objects.h_cannon_2");
            AddListViewItem(ElList, "Dzialo Dolne 2", "Cemetery_Objects.v_cannon_2");
            AddListViewItem(ElList, "Dzialo Gorne 2", "Cemetery_Objects.v_cannon_2");
            // The "M" prefix marks variants 3 and 4, which the handler gives smaller offsets and a
            // projectile scale of 0.8.
            AddListViewItem(ElList, "M Dzialo  Prawe 3", "Cemetery_Objects.h_cannon_3");
            AddListViewItem(ElList, "M Dzialo  Lewe 3", "Cemetery_Objects.h_cannon_3");
            AddListViewItem(ElList, "M Dzialo Dolne 3", "Cemetery_Objects.v_cannon_3");
            AddListViewItem(ElList, "M Dzialo Gorne 3", "Cemetery_Objects.v_cannon_3");
            AddListViewItem(ElList, "M Dzialo  Prawe 4", "Cemetery_Objects.h_cannon_4");
            AddListViewItem(ElList, "M Dzialo  Lewe 4", "Cemetery_Objects.h_cannon_4");
            AddListViewItem(ElList, "M Dzialo Dolne 4", "Cemetery_Objects.v_cannon_4");
            AddListViewItem(ElList, "M Dzialo Gorne 4", "Cemetery_Objects.v_cannon_4");
        }

        /// <summary>
        /// Builds the object for one display name from the ElLoad_c_e() list. Obstacles become
        /// NGWalkingFloor typed as Zabijacz, thorns go through LoadControlObiectDieObiect, and
        /// cannons become NGBoltFactory with flip, two vectors, projectile look, explosion type,
        /// animation type and sound. The closing marker and grid steps match ElLoad_c_p(string).
        /// </summary>
        void ElLoad_c_e(string _Element)
        {
            IDrawAbleComponent Obj = null;
            switch (_Element)
            {
                case "obstaclea_2x3":
                    // All sixteen obstaclea, obstacleb and rotateobstacle cases set Zabijacz. Like
                    // the blockades, each cast depends on the loader returning an NGWalkingFloor.
                    Obj = LoadNGControlObiect("Cemetery_Objects.obstaclea_2x3", _Element, typeof(NGWalkingFloor));
                    (Obj as NGWalkingFloor).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "obstaclea_2x4":
                    Obj = LoadNGControlObiect("Cemetery_Objects.obstaclea_2x4", _Element, typeof(NGWalkingFloor));
                    (Obj as NGWalkingFloor).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "obstaclea_2x5":
                    Obj = LoadNGControlObiect("Cemetery_Objects.obstaclea_2x5", _Element, typeof(NGWalkingFloor));
                    (Obj as NGWalkingFloor).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "obstaclea_h_3x2":
                    Obj = LoadNGControlObiect("Cemetery_Objects.obstaclea_h_3x2", _Element, typeof(NGWalkingFloor));
                    (Obj as NGWalkingFloor).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "obstaclea_h_4x2":
                    Obj = LoadNGControlObiect("Cemetery_Objects.obstaclea_h_4x2", _Element, typeof(NGWalkingFloor));
                    (Obj as NGWalkingFloor).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "obstaclea_h_5x2":
                    Obj = LoadNGControlObiect("Cemetery_Objects.obstaclea_h_5x2", _Element, typeof(NGWalkingFloor));
                    (Obj as NGWalkingFloor).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "obstacleb_1x2":
                    Obj = LoadNGControlObiect("Cemetery_Objects.obstacleb_1x2", _Element, typeof(NGWalkingFloor));
                    (Obj as NGWalkingFloor).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "obstacleb_1x3":
                    Obj = LoadNGControlObiect("Cemetery_Objects.obstacleb_1x3", _Element, typeof(NGWalkingFloor));
                    (Obj as NGWalkingFloor).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "obstacleb_1x4":
                    Obj = LoadNGControlObiect("Cemetery_Objects.obstacleb_1x4", _Element, typeof(NGWalkingFloor));
                    (Obj as NGWalkingFloor).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "obstacleb_h_2x1":
                    Obj = LoadNGControlObiect("Cemetery_Objects.obstacleb_h_2x1", _Element, typeof(NGWalkingFloor));
                    (Obj as NGWalkingFloor).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "obstacleb_h_3x1":
                    Obj = LoadNGControlObiect("Cemetery_Objects.obstacleb_h_3x1", _Element, typeof(NGWalkingFloor));
                    (Obj as NGWalkingFloor).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "obstacleb_h_4x1":
                    Obj = LoadNGControlObiect("Cemetery_Objects.obstacleb_h_4x1", _Element, typeof(NGWalkingFloor));
                    (Obj as NGWalkingFloor).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "rotateobstacle_1x1":
                    Obj = LoadNGControlObiect("Cemetery_Objects.rotateobstacle_1x1", _Element, typeof(NGWalkingFloor));
                    (Obj as NGWalkingFloor).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "rotateobstacle_2x2":
                    Obj = LoadNGControlObiect("Cemetery_Objects.rotateobstacle_2x2", _Element, typeof(NGWalkingFloor));
                    (Obj as NGWalkingFloor).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "rotateobstacle_3x3":
                    Obj = LoadNGControlObiect("Cemetery_Objects.rotateobstacle_3x3", _Element, typeof(NGWalkingFloor));
                    (Obj as NGWalkingFloor).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "rotateobstacle_4x4":
                    Obj = LoadNGControlObiect("Cemetery_Objects.rotateobstacle_4x4", _Element, typeof(NGWalkingFloor));
                    (Obj as NGWalkingFloor).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "thorn_1":
                    // All four thorn cases pass false as the third argument and set nothing
                    // afterwards.
                    Obj = LoadControlObiectDieObiect("Cemetery_Objects.thorn_1", _Element, false);
                    break;
                case "thorn_2":
                    Obj = LoadControlObiectDieObiect("Cemetery_Objects.thorn_2", _Element, false);
                    break;
                case "thorn_2x2":
                    Obj = LoadControlObiectDieObiect("Cemetery_Objects.thorn_2x2", _Element, false);
                    break;
                case "thorn_left_2x2":
                    Obj = LoadControlObiectDieObiect("Cemetery_Objects.thorn_left_2x2", _Element, false);
                    break;
                case "Dzialo  Prawe 1":
                    // Arguments after the display text: SpriteEffects, two Vector2 values,
                    // projectile look and explosion type. For "Prawe 1" they are None, (20, 6) and
                    // (1, 0). TypAnimacji and FireSound are set afterwards on the returned object,
                    // so the cast again relies on the loader returning an NGBoltFactory.
                    Obj = LoadNGBoltFactory("Cemetery_Objects.h_cannon_1", _Element, SpriteEffects.None,
                                new Vector2(20, 6), new Vector2(1, 0), ENGWygladPocisku.Dzialo_Podziemia_Male_Ognisty, EExplosionType.Dzialo_Podziemia_Fire);
                    (Obj as NGBoltFactory).TypAnimacji = EAnimationType.NormalAnimation;
                    (Obj as NGBoltFactory).FireSound = ESoundType.cannon_skull;
                    break;
                case "Dzialo  Lewe 1":
                    // The left cannon mirrors the right one: FlipHorizontally, and the x of both
                    // vectors is negated, (20, 6) becoming (-20, 6) and (1, 0) becoming (-1, 0).
                    // The y value 6 stays the same.
                    Obj = LoadNGBoltFactory("Cemetery_Objects.h_cannon_1", _Element, SpriteEffects.FlipHorizontally,
                        new Vector2(-20, 6), new Vector2(-1, 0), ENGWygladPocisku.Dzialo_Podziemia_Male_Ognisty, EExplosionType.Dzialo_Podziemia_Fire);
                    (Obj as NGBoltFactory).TypAnimacji = EAnimationType.NormalAnimation;
                    (Obj as NGBoltFactory).FireSound = ESoundType.cannon_skull;
                    break;
                case "Dzialo Dolne 1":
                    // Vertical cannons swap axes: the first vector's fixed component moves to x =
                    // 9. "Dolne" uses no flip with negative y, (9, -18) and (0, -1).
                    Obj = LoadNGBoltFactory("Cemetery_Objects.v_cannon_1", _Element, SpriteEffects.None,
                        new Vector2(9, -18), new Vector2(0, -1), ENGWygladPocisku.Dzialo_Podziemia_Male_Ognisty, EExplosionType.Dzialo_Podziemia_Fire);
                    (Obj as NGBoltFactory).TypAnimacji = EAnimationType.NormalAnimation;
                    (Obj as NGBoltFactory).FireSound = ESoundType.cannon_skull;
                    break;
                case "Dzialo Gorne 1":
                    // "Gorne" flips vertically and negates only the y values, giving (9, 18) and
                    // (0, 1). The pattern matches the horizontal pair.
                    Obj = LoadNGBoltFactory("Cemetery_Objects.v_cannon_1", _Element, SpriteEffects.FlipVertically,
                        new Vector2(9, 18), new Vector2(0, 1), ENGWygladPocisku.Dzialo_Podziemia_Male_Ognisty, EExplosionType.Dzialo_Podziemia_Fire);
                    (Obj as NGBoltFactory).TypAnimacji = EAnimationType.NormalAnimation;
                    (Obj as NGBoltFactory).FireSound = ESoundType.cannon_skull;
                    break;

                // Variant 2 repeats variant 1's flips and vectors exactly. It changes only the
                // asset key (h_cannon_2 and v_cannon_2) and the projectile look, which becomes
                // Dzialo_Podziemia_Male_Wodne. The explosion stays Dzialo_Podziemia_Fire.
                case "Dzialo  Prawe 2":
                    Obj = LoadNGBoltFactory("Cemetery_Objects.h_cannon_2", _Element, SpriteEffects.None,
                                new Vector2(20, 6), new Vector2(1, 0), ENGWygladPocisku.Dzialo_Podziemia_Male_Wodne, EExplosionType.Dzialo_Podziemia_Fire);
                    (Obj as NGBoltFactory).TypAnimacji = EAnimationType.NormalAnimation;
                    (Obj as NGBoltFactory).FireSound = ESoundType.cannon_skull;
                    break;
                case "Dzialo  Lewe 2":
                    Obj = LoadNGBoltFactory("Cemetery_Objects.h_cannon_2", _Element, SpriteEffects.FlipHorizontally,
                        new Vector2(-20, 6), new Vector2(-1, 0), ENGWygladPocisku.Dzialo_Podziemia_Male_Wodne, EExplosionType.Dzialo_Podziemia_Fire);
                    (Obj as NGBoltFactory).TypAnimacji = EAnimationType.NormalAnimation;
                    (Obj as NGBoltFactory).FireSound = ESoundType.cannon_skull;
                    break;
                case "Dzialo Dolne 2":
                    Obj = LoadNGBoltFactory("Cemetery_Objects.v_cannon_2", _Element, SpriteEffects.None,
                        new Vector2(9, -18), new Vector2(0, -1), ENGWygladPocisku.Dzialo_Podziemia_Male_Wodne, EExplosionType.Dzialo_Podziemia_Fire);
                    (Obj as NGBoltFactory).TypAnimacji = EAnimationType.NormalAnimation;
                    (Obj as NGBoltFactory).FireSound = ESoundType.cannon_skull;
                    break;
                case "Dzialo Gorne 2":
                    Obj = LoadNGBoltFactory("Cemetery_Objects.v_cannon_2", _Element, SpriteEffects.FlipVertically,
                        new Vector2(9, 18), new Vector2(0, 1), ENGWygladPocisku.Dzialo_Podziemia_Male_Wodne, EExplosionType.Dzialo_Podziemia_Fire);
                    (Obj as NGBoltFactory).TypAnimacji = EAnimationType.NormalAnimation;
                    (Obj as NGBoltFactory).FireSound = ESoundType.cannon_skull;
                    break;

                case "M Dzialo  Prawe 3":
                    // The "M" variants shrink the first vector, for example (20, 6) becomes (12,
                    // 4) here and (9, 18) becomes (4, 12) vertically. The direction vectors are
                    // unchanged. They also set SkalaPocisku to 0.8f, which only these eight cases
                    // assign.
                    Obj = LoadNGBoltFactory("Cemetery_Objects.h_cannon_3", _Element, SpriteEffects.None,
                                new Vector2(12, 4), new Vector2(1, 0), ENGWygladPocisku.Dzialo_Podziemia_Male_Ognisty, EExplosionType.Dzialo_Podziemia_Fire);
                    (Obj as NGBoltFactory).TypAnimacji = EAnimationType.NormalAnimation;
                    (Obj as NGBoltFactory).FireSound = ESoundType.cannon_skull;
                    (Obj as NGBoltFactory).SkalaPocisku = 0.8f;
                    break;
                case "M Dzialo  Lewe 3":
                    Obj = LoadNGBoltFactory("Cemetery_Objects.h_cannon_3", _Element, SpriteEffects.FlipHorizontally,
                        new Vector2(-12, 4), new Vector2(-1, 0), ENGWygladPocisku.Dzialo_Podziemia_Male_Ognisty, EExplosionType.Dzialo_Podziemia_Fire);
                    (Obj as NGBoltFactory).TypAnimacji = EAnimationType.NormalAnimation;
                    (Obj as NGBoltFactory).FireSound = ESoundType.cannon_skull;
                    (Obj as NGBoltFactory).SkalaPocisku = 0.8f;
                    break;
                case "M Dzialo Dolne 3":
                    Obj = LoadNGBoltFactory("Cemetery_Objects.v_cannon_3", _Element, SpriteEffects.None,
                        new Vector2(4, -12), new Vector2(0, -1), ENGWygladPocisku.Dzialo_Podziemia_Male_Ognisty, EExplosionType.Dzialo_Podziemia_Fire);
                    (Obj as NGBoltFactory).TypAnimacji = EAnimationType.NormalAnimation;
                    (Obj as NGBoltFactory).FireSound = ESoundType.cannon_skull;
                    (Obj as NGBoltFactory).SkalaPocisku = 0.8f;
                    break;
                case "M Dzialo Gorne 3":
                    Obj = LoadNGBoltFactory("Cemetery_Objects.v_cannon_3", _Element, SpriteEffects.FlipVertically,
                        new Vector2(4, 12), new Vector2(0, 1), ENGWygladPocisku.Dzialo_Podziemia_Male_Ognisty, EExplosionType.Dzialo_Podziemia_Fire);
                    (Obj as NGBoltFactory).TypAnimacji = EAnimationType.NormalAnimation;
                    (Obj as NGBoltFactory).FireSound = ESoundType.cannon_skull;
                    (Obj as NGBoltFactory).SkalaPocisku = 0.8f;
                    break;

                // Variant 4 pairs the smaller offsets and 0.8f scale of variant 3 with the Wodne
                // projectile look of variant 2.
                case "M Dzialo  Prawe 4":
                    Obj = LoadNGBoltFactory("Cemetery_Objects.h_cannon_4", _Element, SpriteEffects.None,
                                new Vector2(12, 4), new Vector2(1, 0), ENGWygladPocisku.Dzialo_Podziemia_Male_Wodne, EExplosionType.Dzialo_Podziemia_Fire);
                    (Obj as NGBoltFactory).TypAnimacji = EAnimationType.NormalAnimation;
                    (Obj as NGBoltFactory).FireSound = ESoundType.cannon_skull;
                    (Obj as NGBoltFactory).SkalaPocisku = 0.8f;
                    break;
                case "M Dzialo  Lewe 4":
                    Obj = LoadNGBoltFactory("Cemetery_Objects.h_cannon_4", _Element, SpriteEffects.FlipHorizontally,
                        new Vector2(-12, 4), new Vector2(-1, 0), ENGWygladPocisku.Dzialo_Podziemia_Male_Wodne, EExplosionType.Dzialo_Podziemia_Fire);
                    (Obj as NGBoltFactory).TypAnimacji = EAnimationType.NormalAnimation;
                    (Obj as NGBoltFactory).FireSound = ESoundType.cannon_skull;
                    (Obj as NGBoltFactory).SkalaPocisku = 0.8f;
                    break;
                case "M Dzialo Dolne 4":
                    Obj = LoadNGBoltFactory("Cemetery_Objects.v_cannon_4", _Element, SpriteEffects.None,
                        new Vector2(4, -12), new Vector2(0, -1), ENGWygladPocisku.Dzialo_Podziemia_Male_Wodne, EExplosionType.Dzialo_Podziemia_Fire);
                    (Obj as NGBoltFactory).TypAnimacji = EAnimationType.NormalAnimation;
                    (Obj as NGBoltFactory).FireSound = ESoundType.cannon_skull;
                    (Obj as NGBoltFactory).SkalaPocisku = 0.8f;
                    break;
                case "M Dzialo Gorne 4":
                    Obj = LoadNGBoltFactory("Cemetery_Objects.v_cannon_4", _Element, SpriteEffects.FlipVertically,
                        new Vector2(4, 12), new Vector2(0, 1), ENGWygladPocisku.Dzialo_Podziemia_Male_Wodne, EExplosionType.Dzialo_Podziemia_Fire);
                    (Obj as NGBoltFactory).TypAnimacji = EAnimationType.NormalAnimation;
                    (Obj as NGBoltFactory).FireSound = ESoundType.cannon_skull;
                    (Obj as NGBoltFactory).SkalaPocisku = 0.8f;
                    break;


            }
            // Same tail as in ElLoad_c_p(string): nothing happens for an unmatched name.
            if (Obj != null)
            {
                if (AdSetMarkMode())
                    EditorControl.MarkerObiect = Obj;
                // As above, the grid shows EditorControl.MarkerObiect, which is the previous
                // marker when AdSetMarkMode() returned false.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Rebuilds ElList with twenty-five entries: thorns, falling bones, projectiles, pickups,
        /// doors, portals, totems, ladders and a bounce object.
        /// </summary>
        void ElLoad_c_i()
        {
            ClearList(ElList);
            // The two "1x1" thorn entries have no size in their keys (thorn_appear,
            // thorn_left_appear), while the 2x2 entries do.
            AddListViewItem(ElList, "Wychodzace kolce 1x1", "Cemetery_Objects.thorn_appear");
            AddListViewItem(ElList, "Wychodzace kolce boczne 1x1", "Cemetery_Objects.thorn_left_appear");
            // This display text has two spaces before "2x2". Any code that matches the name must
            // use the same spacing.
            AddListViewItem(ElList, "Wychodzace kolce  2x2", "Cemetery_Objects.thorn_appear_2x2");
            AddListViewItem(ElList, "Wychodzace kolce boczne 2x2", "Cemetery_Objects.thorn_left_appear_2x2");
            AddListViewItem(ElList, "Kosc spadajaca 1", "Cemetery_Objects.bone_fall_1");
            AddListViewItem(ElList, "Kosc spadajaca 2", "Cemetery_Objects.bone_fall_2");
            AddListViewItem(ElList, "Kosc spadajaca 3", "Cemetery_Objects.bone_fall_3");
            // Display names and keys do not follow one numbering: "Pocisk_3" pairs with
            // spectre_bolt_1, not a bullet_3 key.
            AddListViewItem(ElList, "Pocisk_1", "Cemetery_Objects.bullet_1");
            AddListViewItem(ElList, "Pocisk_2", "Cemetery_Objects.bullet_2");
            AddListViewItem(ElList, "Pocisk_3", "Cemetery_Objects.spectre_bolt_1");
            AddListViewItem(ElList, "Zloty klucz", "Cemetery_Objects.key_1");
            // This group mixes prefixes: this entry and the small toxin and totem entries use
            // "Forest_Objects." keys, while the rest use "Cemetery_Objects.".
            AddListViewItem(ElList, "Krzysztalek", "Forest_Objects.gems");
            AddListViewItem(ElList, "Toxyna", "Cemetery_Objects.toxin");
            AddListViewItem(ElList, "Check Point", "Cemetery_Objects.checkpoint");
            AddListViewItem(ElList, "Drzwi", "Cemetery_Objects.door_1");
            AddListViewItem(ElList, "Portal", "Cemetery_Objects.portal_anim");
            AddListViewItem(ElList, "Koniec Levelu", "Cemetery_Objects.exit");
            AddListViewItem(ElList, "Mala Toksyna", "Forest_Objects.toxin_small");
            // "Totem Smierci" pairs with totem_2 and "Totem Zycia" with totem_1, so the key
            // numbers do not follow the order of the list.
            AddListViewItem(ElList, "Totem Smierci", "Forest_Objects.totem_2");
            AddListViewItem(ElList, "Totem Zycia", "Forest_Objects.totem_1");
            AddListViewItem(ElList, "Totem Swiatow", "Forest_Objects.totem_worlds");
            AddListViewItem(ElList, "Drabina drewno 1", "Cemetery_Objects.ladder_1");
            AddListViewItem(ElList, "Drabina drewno 2", "Cemetery_Objects.ladder_2");
            AddListViewItem(ElList, "Drabina drewno 3", "Cemetery_Objects.ladder_3");
            AddListViewItem(ElList, "Kula odbijajaca", "Cemetery_Objects.trampoline_1");
        }
    }
}
