/*
 * Fills the palette's ElList with placeable entries and, when one is picked, builds the matching
 * editor object. Each parameterless ElLoad_* method clears ElList and adds a fixed set of entries.
 * Each ElLoad_* overload taking a string maps an entry name to a loader call (LoadNGControlObiect,
 * LoadControlObiect, LoadNGBoltFactory, LoadTile, LoadAdditive and others) and then adjusts fields
 * on the result. All three string overloads end the same way: a non-null result may become
 * EditorControl.MarkerObiect if AdSetMarkMode() allows, and the editor's ObiectGrid is then
 * pointed at the marker. Switch labels match by exact, case-sensitive string comparison, so a name
 * must equal its label character for character, spaces included.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Xna.Framework;

namespace Cleaner
{
    public partial class ObjectPalete : Form
    {
        #region Elementy listy

        /// <summary>
        /// Replaces the list contents with a lever, blockades, elevators and two groups of floor
        /// tiles, all with Cavern_Objects keys. ClearList runs first so that entries from a
        /// previously shown group are not left mixed in with these.
        /// </summary>
        private void ElLoad_gp_p()
        {
            ClearList(ElList);

            AddListViewItem(ElList, "Przelacznik - dzwignia", "Cavern_Objects.lever");

            AddListViewItem(ElList, "blockade_1x1", "Cavern_Objects.blockade_1x1");
            AddListViewItem(ElList, "blockade_1x4", "Cavern_Objects.blockade_1x4");
            AddListViewItem(ElList, "blockade_1x5", "Cavern_Objects.blockade_1x5");

            AddListViewItem(ElList, "blockade_2x4", "Cavern_Objects.blockade_2x4");
            AddListViewItem(ElList, "blockade_2x5", "Cavern_Objects.blockade_2x5");

            AddListViewItem(ElList, "blockadea_1x3", "Cavern_Objects.blockadea_1x3");
            AddListViewItem(ElList, "blockadea_2x4", "Cavern_Objects.blockadea_2x4");

            // The elevator entries run from the single key up to a 10x2 size, and the size is
            // carried only in the key text.
            AddListViewItem(ElList, "elevator", "Cavern_Objects.elevator");
            AddListViewItem(ElList, "elevator_2x1", "Cavern_Objects.elevator_2x1");
            AddListViewItem(ElList, "elevator_3x1", "Cavern_Objects.elevator_3x1");
            AddListViewItem(ElList, "elevator_4x1", "Cavern_Objects.elevator_4x1");
            AddListViewItem(ElList, "elevator_10x2", "Cavern_Objects.elevator_10x2");

            // The appear-tile entries are added as 1x1, 2x1, 3x1, while the shatter group below
            // adds 2x1 before 1x1; the list gets them in the order of these calls.
            AddListViewItem(ElList, "Znikajaca podloga 1x1", "Cavern_Objects.tile_appear_1x1");
            AddListViewItem(ElList, "Znikajaca podloga 2x1", "Cavern_Objects.tile_appear_2x1");
            AddListViewItem(ElList, "Znikajaca podloga 3x1", "Cavern_Objects.tile_appear_3x1");

            AddListViewItem(ElList, "Kruszaca podloga 2x1", "Cavern_Objects.tile_shatter_2x1");
            AddListViewItem(ElList, "Kruszaca podloga 1x1", "Cavern_Objects.tile_shatter_1x1");
            AddListViewItem(ElList, "Kruszaca podloga 3x1", "Cavern_Objects.tile_shatter_3x1");
        }

        /// <summary>
        /// Turns a picked entry name into an editor object for the lever, shattering and appearing
        /// tiles, elevators or blockades, all loaded from Swamp_Objects keys. A name that matches
        /// no case leaves element1 null, so the method returns without touching the marker or the
        /// grid.
        /// </summary>
        private void ElLoad_b_p(string _Element)
        {
            // Starts as null so that the check after the switch can tell whether any case matched.
            IDrawAbleComponent element1 = null;

            switch (_Element)
            {
                #region Control Objects

                // The lever is built as an NGGameSwitch through the NG loader, and the picked name
                // is passed on unchanged as the second argument.
                case "Przelacznik - dzwignia":
                    element1 = LoadNGControlObiect("Swamp_Objects.lever", _Element, typeof(NGGameSwitch));
                    break;
                    #region tile_shatter

                // Shattering tiles in all three sizes share the NGFlorFly type, and only the size
                // suffix of the resource key differs.
                case "tile_shatter_1x1":
                    element1 = LoadNGControlObiect("Swamp_Objects.tile_shatter_1x1", _Element, typeof(NGFlorFly));
                    break;

                case "tile_shatter_2x1":
                    element1 = LoadNGControlObiect("Swamp_Objects.tile_shatter_2x1", _Element, typeof(NGFlorFly));
                    break;

                case "tile_shatter_3x1":
                    element1 = LoadNGControlObiect("Swamp_Objects.tile_shatter_3x1", _Element, typeof(NGFlorFly));
                    break;
                    #endregion

                    #region tile_appear

                // Appearing tiles go through the non-NG LoadControlObiect with the TimeFloor type,
                // unlike the neighbouring groups, which use LoadNGControlObiect.
                case "tile_appear_1x1":
                    element1 = LoadControlObiect("Swamp_Objects.tile_appear_1x1", _Element, typeof(TimeFloor));
                    break;

                case "tile_appear_2x1":
                    element1 = LoadControlObiect("Swamp_Objects.tile_appear_2x1", _Element, typeof(TimeFloor));
                    break;

                case "tile_appear_3x1":
                    element1 = LoadControlObiect("Swamp_Objects.tile_appear_3x1", _Element, typeof(TimeFloor));
                    break;
                    #endregion

                    #region Elevator

                // Each elevator size is an NGWalkingFloor with no further settings, which is the
                // only thing that sets it apart from the blockade cases below that use the same
                // type.
                case "elevator_1x1":
                    element1 = LoadNGControlObiect("Swamp_Objects.elevator_1x1",_Element, typeof(NGWalkingFloor));
                    break;
                case "elevator_2x1":
                    element1 = LoadNGControlObiect("Swamp_Objects.elevator_2x1",_Element, typeof(NGWalkingFloor));
                    break;
                case "elevator_3x1":
                    element1 = LoadNGControlObiect("Swamp_Objects.elevator_3x1",_Element, typeof(NGWalkingFloor));
                    break;
                case "elevator_4x1":
                    element1 = LoadNGControlObiect("Swamp_Objects.elevator_4x1",_Element, typeof(NGWalkingFloor));
                    break;
                    #endregion

                    #region blockade
                // A blockade is the same NGWalkingFloor as an elevator, told apart only by setting
                // TypObiektu to Blokada after loading. The explicit cast relies on the loader
                // returning an NGWalkingFloor for the type passed in. Any other type would throw
                // InvalidCastException here, and a null would throw when the field is set.
                case "blockade_1x1":
                    element1 = LoadNGControlObiect("Swamp_Objects.blockade_1x1", _Element, typeof(NGWalkingFloor));
                    // The locals temp1 to temp10 all have different names because every case of a
                    // C# switch shares one declaration space, so reusing a name in a later case
                    // would not compile.
                    NGWalkingFloor temp1 = (NGWalkingFloor)element1;
                    temp1.TypObiektu = ENGTypObiektu.Blokada;
                    break;
                case "blockade_1x2":
                    element1 = LoadNGControlObiect("Swamp_Objects.blockade_1x2", _Element, typeof(NGWalkingFloor));
                    NGWalkingFloor temp2 = (NGWalkingFloor)element1;
                    temp2.TypObiektu = ENGTypObiektu.Blokada;
                    break;
                case "blockade_1x3":
                    element1 = LoadNGControlObiect("Swamp_Objects.blockade_1x3", _Element, typeof(NGWalkingFloor));
                    NGWalkingFloor temp3 = (NGWalkingFloor)element1;
                    temp3.TypObiektu = ENGTypObiektu.Blokada;
                    break;
                case "blockade_1x4":
                    element1 = LoadNGControlObiect("Swamp_Objects.blockade_1x4", _Element, typeof(NGWalkingFloor));
                    NGWalkingFloor temp4 = (NGWalkingFloor)element1;
                    temp4.TypObiektu = ENGTypObiektu.Blokada;
                    break;
                case "blockade_1x5":
                    element1 = LoadNGControlObiect("Swamp_Objects.blockade_1x5", _Element, typeof(NGWalkingFloor));
                    NGWalkingFloor temp5 = (NGWalkingFloor)element1;
                    temp5.TypObiektu = ENGTypObiektu.Blokada;
                    break;
                case "blockade_1x6":
                    element1 = LoadNGControlObiect("Swamp_Objects.blockade_1x6", _Element, typeof(NGWalkingFloor));
                    NGWalkingFloor temp6 = (NGWalkingFloor)element1;
                    temp6.TypObiektu = ENGTypObiektu.Blokada;
                    break;
                // The wider blockades, 2x3 to 2x6, follow the same two steps as the 1xN ones, and
                // only the key changes.
                case "blockade_2x3":
                    element1 = LoadNGControlObiect("Swamp_Objects.blockade_2x3", _Element, typeof(NGWalkingFloor));
                    NGWalkingFloor temp7 = (NGWalkingFloor)element1;
                    temp7.TypObiektu = ENGTypObiektu.Blokada;
                    break;
                case "blockade_2x4":
                    element1 = LoadNGControlObiect("Swamp_Objects.blockade_2x4", _Element, typeof(NGWalkingFloor));
                    NGWalkingFloor temp8 = (NGWalkingFloor)element1;
                    temp8.TypObiektu = ENGTypObiektu.Blokada;
                    break;
                case "blockade_2x5":
                    element1 = LoadNGControlObiect("Swamp_Objects.blockade_2x5", _Element, typeof(NGWalkingFloor));
                    NGWalkingFloor temp9 = (NGWalkingFloor)element1;
                    temp9.TypObiektu = ENGTypObiektu.Blokada;
                    break;
                case "blockade_2x6":
                    element1 = LoadNGControlObiect("Swamp_Objects.blockade_2x6", _Element, typeof(NGWalkingFloor));
                    NGWalkingFloor temp10 = (NGWalkingFloor)element1;
                    temp10.TypObiektu = ENGTypObiektu.Blokada;
                    break;
                    #endregion

                #endregion
            }

            // Runs only when a case above produced an object; unmatched names reach this point
            // with null and skip it.
            if (element1 != null)
            {
                // AdSetMarkMode() decides whether the new object replaces the current marker, and
                // its result is used here only as a condition.
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = element1;
                }

                // The grid is given EditorControl.MarkerObiect rather than element1. When
                // AdSetMarkMode() returns false, the grid therefore shows whatever marker was
                // already set, not the object just built.
                CurrentEditor.ObiectGrid.SelectedObject =
                        EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Fills ElList with hazard entries (fixed obstacles, rotating obstacles, static spikes and
        /// cannons), all keyed to Swamp_Objects. Each entry text here equals a case label in
        /// ElLoad_b_e(string), so renaming one side needs the same change on the other.
        /// </summary>
        private void ElLoad_b_e()
        {
            ClearList(ElList);

            // Obstacles come first, then rotating obstacles, spikes, the two cannon groups and
            // finally the _h obstacle variants, in the order of these calls.
            AddListViewItem(ElList, "obstaclea_3x3", "Swamp_Objects.obstaclea_3x3");
            AddListViewItem(ElList, "obstaclea_3x4", "Swamp_Objects.obstaclea_3x4");
            AddListViewItem(ElList, "obstaclea_3x5", "Swamp_Objects.obstaclea_3x5");
            AddListViewItem(ElList, "obstacleb_1x2", "Swamp_Objects.obstacleb_1x2");
            AddListViewItem(ElList, "obstacleb_1x3", "Swamp_Objects.obstacleb_1x3");
            AddListViewItem(ElList, "obstacleb_1x4", "Swamp_Objects.obstacleb_1x4");
            
            AddListViewItem(ElList, "rotateobstacle_1x1", "Swamp_Objects.rotateobstacle_1x1");
            AddListViewItem(ElList, "rotateobstacle_2x2", "Swamp_Objects.rotateobstacle_2x2");
            AddListViewItem(ElList, "rotateobstacle_3x3", "Swamp_Objects.rotateobstacle_3x3");
            AddListViewItem(ElList, "rotateobstacle_4x4", "Swamp_Objects.rotateobstacle_4x4");
            
            // 'Kolec Pionowy 40x40' maps to thorn_2 and 'Kolec Poziomy 40x40' to thorn_1, so the
            // entry order does not follow the key numbers.
            AddListViewItem(ElList, "Kolec Pionowy 40x40", "Swamp_Objects.thorn_2");
            AddListViewItem(ElList, "Kolec Poziomy 40x40", "Swamp_Objects.thorn_1");
            
            // The 80x80 spikes use the thorn_left_2x2 and thorn_2x2 keys.
            AddListViewItem(ElList, "Kolec Pionowy 80x80", "Swamp_Objects.thorn_left_2x2");
            AddListViewItem(ElList, "Kolec Poziomy 80x80", "Swamp_Objects.thorn_2x2");
            
            // The left and right cannons share the h_cannon_1 key, and the lower and upper ones
            // share v_cannon_1. The direction is applied only later, in ElLoad_b_e(string), based
            // on the entry name. The double space in 'Dzialo  Prawe' and 'Dzialo  Lewe' must stay,
            // because the switch compares names exactly.
            AddListViewItem(ElList, "Dzialo  Prawe", "Swamp_Objects.h_cannon_1");
            AddListViewItem(ElList, "Dzialo  Lewe", "Swamp_Objects.h_cannon_1");
            AddListViewItem(ElList, "Dzialo Dolne", "Swamp_Objects.v_cannon_1");
            AddListViewItem(ElList, "Dzialo Gorne", "Swamp_Objects.v_cannon_1");
            
            // The DzialoM entries mirror the four above, using the h_cannon_2 and v_cannon_2 keys.
            AddListViewItem(ElList, "DzialoM  Prawe", "Swamp_Objects.h_cannon_2");
            AddListViewItem(ElList, "DzialoM  Lewe", "Swamp_Objects.h_cannon_2");
            AddListViewItem(ElList, "DzialoM Dolne", "Swamp_Objects.v_cannon_2");
            AddListViewItem(ElList, "DzialoM Gorne", "Swamp_Objects.v_cannon_2");

            AddListViewItem(ElList, "obstaclea_h_4x3", "Swamp_Objects.obstaclea_h_4x3");
            AddListViewItem(ElList, "obstaclea_h_5x3", "Swamp_Objects.obstaclea_h_5x3");
            AddListViewItem(ElList, "obstacleb_h_2x1", "Swamp_Objects.obstacleb_h_2x1");
            AddListViewItem(ElList, "obstacleb_h_3x1", "Swamp_Objects.obstacleb_h_3x1");
            AddListViewItem(ElList, "obstacleb_h_4x1", "Swamp_Objects.obstacleb_h_4x1");
        }

        /// <summary>
        /// Builds the hazard picked from the list filled by ElLoad_b_e(). Obstacles and rotating
        /// obstacles become NGWalkingFloor objects with TypObiektu set to Zabijacz. Spikes come
        /// from LoadControlObiectDieObiect. Cannons come from LoadNGBoltFactory with a flip, two
        /// vectors, a projectile look and an explosion, and then get sound, animation and
        /// projectile settings.
        /// </summary>
        private void ElLoad_b_e(string _Element)
        {
            IDrawAbleComponent element2 = null;

            switch (_Element)
            {
                    #region Environment Objects
                    // The _h obstacle variants are the same NGWalkingFloor as the plain obstacles
                    // further down, marked Zabijacz rather than the Blokada used in
                    // ElLoad_b_p(string).
                    case "obstaclea_h_4x3":
                        element2 = LoadNGControlObiect("Swamp_Objects.obstaclea_h_4x3", _Element, typeof(NGWalkingFloor));
                        NGWalkingFloor Tn1 = (NGWalkingFloor)element2;
                        Tn1.TypObiektu = ENGTypObiektu.Zabijacz;
                        break;
                    case "obstaclea_h_5x3":
                        element2 = LoadNGControlObiect("Swamp_Objects.obstaclea_h_5x3", _Element, typeof(NGWalkingFloor));
                        NGWalkingFloor Tn2 = (NGWalkingFloor)element2;
                        Tn2.TypObiektu = ENGTypObiektu.Zabijacz;
                        break;
                    case "obstacleb_h_2x1":
                        element2 = LoadNGControlObiect("Swamp_Objects.obstacleb_h_2x1", _Element, typeof(NGWalkingFloor));
                        NGWalkingFloor Tn3 = (NGWalkingFloor)element2;
                        Tn3.TypObiektu = ENGTypObiektu.Zabijacz;
                        break;
                    case "obstacleb_h_3x1":
                        element2 = LoadNGControlObiect("Swamp_Objects.obstacleb_h_3x1", _Element, typeof(NGWalkingFloor));
                        NGWalkingFloor Tn4 = (NGWalkingFloor)element2;
                        Tn4.TypObiektu = ENGTypObiektu.Zabijacz;
                        break;
                    case "obstacleb_h_4x1":
                        element2 = LoadNGControlObiect("Swamp_Objects.obstacleb_h_4x1", _Element, typeof(NGWalkingFloor));
                        NGWalkingFloor Tn5 = (NGWalkingFloor)element2;
                        Tn5.TypObiektu = ENGTypObiektu.Zabijacz;
                        break;

                    // The large right cannon has no sprite flip, a first vector of (27, 0) and a
                    // second of (1, 0). The other three directions reuse these numbers with signs
                    // and axes changed; for example, left is (-27, 0) and (-1, 0) with
                    // FlipHorizontally.
                    case "Dzialo  Prawe":
                        element2 = LoadNGBoltFactory("Swamp_Objects.h_cannon_1", _Element,
                            Microsoft.Xna.Framework.Graphics.SpriteEffects.None, new Microsoft.Xna.Framework.Vector2(27, 0),
                            new Microsoft.Xna.Framework.Vector2(1, 0), ENGWygladPocisku.Dzialo_Podziemia, EExplosionType.Dzialo_Podziemia_Fire);
                        // The cast assumes LoadNGBoltFactory returns an NGBoltFactory, and the
                        // settings below are applied to that same object.
                        NGBoltFactory tBoltR1 = (NGBoltFactory)element2;
                        tBoltR1.FireSound = ESoundType.shooting_plant;
                        tBoltR1.TypAnimacji = EAnimationType.NormalAnimation;

                        // WygladPocisku is set here to Dzialo_Podzemia_Obrotowe_Ognisty, a
                        // different value from the Dzialo_Podziemia passed to the loader.
                        // RodzajExplozji is set to the same explosion that was passed.
                        tBoltR1.WygladPocisku = ENGWygladPocisku.Dzialo_Podzemia_Obrotowe_Ognisty;
                        tBoltR1.RodzajExplozji = EExplosionType.Dzialo_Podziemia_Fire;

                        break;

                    // Mirrors the right cannon on the x axis, with FlipHorizontally and both x
                    // components negated.
                    case "Dzialo  Lewe":
                        element2 = LoadNGBoltFactory("Swamp_Objects.h_cannon_1", _Element,
                            Microsoft.Xna.Framework.Graphics.SpriteEffects.FlipHorizontally, new Microsoft.Xna.Framework.Vector2(-27, 0),
                            new Microsoft.Xna.Framework.Vector2(-1, 0), ENGWygladPocisku.Dzialo_Podziemia, 
                            EExplosionType.Dzialo_Podziemia_Fire);

                        // Same follow-up settings as the right cannon, so changing one cannon's
                        // settings usually means repeating the change in the other seven cannon
                        // cases.
                        NGBoltFactory tBoltL1 = (NGBoltFactory)element2;
                        tBoltL1.FireSound = ESoundType.shooting_plant;
                        tBoltL1.TypAnimacji = EAnimationType.NormalAnimation;

                        tBoltL1.WygladPocisku = ENGWygladPocisku.Dzialo_Podzemia_Obrotowe_Ognisty;
                        tBoltL1.RodzajExplozji = EExplosionType.Dzialo_Podziemia_Fire;                        
                        break;

                    // The lower large cannon has no flip and negative y, (0, -27) and (0, -1).
                    case "Dzialo Dolne":
                        element2 = LoadNGBoltFactory("Swamp_Objects.v_cannon_1", _Element,
                            Microsoft.Xna.Framework.Graphics.SpriteEffects.None, new Microsoft.Xna.Framework.Vector2(0, -27),
                            new Microsoft.Xna.Framework.Vector2(0, -1), ENGWygladPocisku.Dzialo_Podziemia, EExplosionType.Dzialo_Podziemia_Fire);

                        NGBoltFactory tBoltD1 = (NGBoltFactory)element2;
                        tBoltD1.FireSound = ESoundType.shooting_plant;
                        tBoltD1.TypAnimacji = EAnimationType.NormalAnimation;
                        tBoltD1.WygladPocisku = ENGWygladPocisku.Dzialo_Podzemia_Obrotowe_Ognisty;
                        tBoltD1.RodzajExplozji = EExplosionType.Dzialo_Podziemia_Fire; 

                        break;

                    // FlipVertically pairs with positive y here, (0, 27) and (0, 1), the vertical
                    // mirror of the case above.
                    case "Dzialo Gorne":
                        element2 = LoadNGBoltFactory("Swamp_Objects.v_cannon_1", _Element,
                            Microsoft.Xna.Framework.Graphics.SpriteEffects.FlipVertically, new Microsoft.Xna.Framework.Vector2(0, 27),
                            new Microsoft.Xna.Framework.Vector2(0, 1), ENGWygladPocisku.Dzialo_Podziemia, 
                            EExplosionType.Dzialo_Podziemia_Fire);

                        NGBoltFactory tBoltU1 = (NGBoltFactory)element2;
                        tBoltU1.FireSound = ESoundType.shooting_plant;
                        tBoltU1.TypAnimacji = EAnimationType.NormalAnimation;

                        tBoltU1.WygladPocisku = ENGWygladPocisku.Dzialo_Podzemia_Obrotowe_Ognisty;
                        tBoltU1.RodzajExplozji = EExplosionType.Dzialo_Podziemia_Fire; 

                        break;

                    // Small cannons follow the same direction scheme with 12 in place of 27, e.g.
                    // (12, 0) and (1, 0) for right. They pass the Dzialo_Podziemia_Male look and
                    // the Dzialo_Podziemia_Male_Fire explosion to the loader.
                    case "DzialoM  Prawe":
                        element2 = LoadNGBoltFactory("Swamp_Objects.h_cannon_2", _Element,
                            Microsoft.Xna.Framework.Graphics.SpriteEffects.None, new Microsoft.Xna.Framework.Vector2(12, 0),
                            new Microsoft.Xna.Framework.Vector2(1, 0), ENGWygladPocisku.Dzialo_Podziemia_Male,
                                    EExplosionType.Dzialo_Podziemia_Male_Fire);

                        NGBoltFactory tBoltRM1 = (NGBoltFactory)element2;
                        tBoltRM1.FireSound = ESoundType.shooting_plant;
                        tBoltRM1.TypAnimacji = EAnimationType.NormalAnimation;

                        // Here too the projectile look is replaced after loading, this time with
                        // Dzialo_Podziemia_Male_Ognisty.
                        tBoltRM1.WygladPocisku = ENGWygladPocisku.Dzialo_Podziemia_Male_Ognisty;
                        tBoltRM1.RodzajExplozji = EExplosionType.Dzialo_Podziemia_Male_Fire; 

                        break;

                    // Small left cannon: FlipHorizontally with (-12, 0) and (-1, 0).
                    case "DzialoM  Lewe":
                        element2 = LoadNGBoltFactory("Swamp_Objects.h_cannon_2", _Element,
                            Microsoft.Xna.Framework.Graphics.SpriteEffects.FlipHorizontally, new Microsoft.Xna.Framework.Vector2(-12, 0),
                            new Microsoft.Xna.Framework.Vector2(-1, 0), ENGWygladPocisku.Dzialo_Podziemia_Male,
                                    EExplosionType.Dzialo_Podziemia_Male_Fire);

                        NGBoltFactory tBoltLM1 = (NGBoltFactory)element2;
                        tBoltLM1.FireSound = ESoundType.shooting_plant;
                        tBoltLM1.TypAnimacji = EAnimationType.NormalAnimation;

                        tBoltLM1.WygladPocisku = ENGWygladPocisku.Dzialo_Podziemia_Male_Ognisty;
                        tBoltLM1.RodzajExplozji = EExplosionType.Dzialo_Podziemia_Male_Fire;
                        break;

                    // Small lower cannon with no flip: (0, -12) and (0, -1).
                    case "DzialoM Dolne":
                        element2 = LoadNGBoltFactory("Swamp_Objects.v_cannon_2", _Element,
                            Microsoft.Xna.Framework.Graphics.SpriteEffects.None, new Microsoft.Xna.Framework.Vector2(0, -12),
                            new Microsoft.Xna.Framework.Vector2(0, -1), ENGWygladPocisku.Dzialo_Podziemia_Male,
                                    EExplosionType.Dzialo_Podziemia_Male_Fire);

                        NGBoltFactory tBoltDM1 = (NGBoltFactory)element2;
                        tBoltDM1.FireSound = ESoundType.shooting_plant;
                        tBoltDM1.TypAnimacji = EAnimationType.NormalAnimation;

                        tBoltDM1.WygladPocisku = ENGWygladPocisku.Dzialo_Podziemia_Male_Ognisty;
                        tBoltDM1.RodzajExplozji = EExplosionType.Dzialo_Podziemia_Male_Fire;
                        break;

                    // FlipVertically with (0, 12) and (0, 1), the vertical mirror of the small
                    // case above.
                    case "DzialoM Gorne":
                        element2 = LoadNGBoltFactory("Swamp_Objects.v_cannon_2", _Element,
                            Microsoft.Xna.Framework.Graphics.SpriteEffects.FlipVertically, new Microsoft.Xna.Framework.Vector2(0, 12),
                            new Microsoft.Xna.Framework.Vector2(0, 1), ENGWygladPocisku.Dzialo_Podziemia_Male,
                                    EExplosionType.Dzialo_Podziemia_Male_Fire);

                        NGBoltFactory tBoltUM1 = (NGBoltFactory)element2;
                        tBoltUM1.FireSound = ESoundType.shooting_plant;
                        tBoltUM1.TypAnimacji = EAnimationType.NormalAnimation;

                        tBoltUM1.WygladPocisku = ENGWygladPocisku.Dzialo_Podziemia_Male_Ognisty;
                        tBoltUM1.RodzajExplozji = EExplosionType.Dzialo_Podziemia_Male_Fire;
                        break;
                
                    // All four static spike cases call LoadControlObiectDieObiect with false as
                    // the last argument, and no fields are changed afterwards.
                    case "Kolec Pionowy 40x40":
                   
                        element2 = LoadControlObiectDieObiect("Swamp_Objects.thorn_2", _Element,false);
                        break;

                    case "Kolec Poziomy 40x40":
                   
                        element2 = LoadControlObiectDieObiect("Swamp_Objects.thorn_1", _Element,false);
                        break;

                    case "Kolec Pionowy 80x80":
                   
                        element2 = LoadControlObiectDieObiect("Swamp_Objects.thorn_left_2x2", _Element,false);
                        break;

                    case "Kolec Poziomy 80x80":
                   
                        element2 = LoadControlObiectDieObiect("Swamp_Objects.thorn_2x2", _Element,false);
                        break;
                
                    #region obrotowa kiepdła

                    // Rotating obstacles of every size get the same NGWalkingFloor type and
                    // Zabijacz setting as the plain obstacles; only the key varies.
                    case "rotateobstacle_1x1":

                        element2 = LoadNGControlObiect("Swamp_Objects.rotateobstacle_1x1", _Element, typeof(NGWalkingFloor));
                        NGWalkingFloor temp11 = (NGWalkingFloor)element2;
                        temp11.TypObiektu = ENGTypObiektu.Zabijacz;
                        break;
                    case "rotateobstacle_2x2":
                        element2 = LoadNGControlObiect("Swamp_Objects.rotateobstacle_2x2", _Element, typeof(NGWalkingFloor));
                        NGWalkingFloor temp15 = (NGWalkingFloor)element2;
                        temp15.TypObiektu = ENGTypObiektu.Zabijacz;
                        break;
                    case "rotateobstacle_3x3":
                        element2 = LoadNGControlObiect("Swamp_Objects.rotateobstacle_3x3", _Element, typeof(NGWalkingFloor));
                        NGWalkingFloor temp17 = (NGWalkingFloor)element2;
                        temp17.TypObiektu = ENGTypObiektu.Zabijacz;
                        break;
                    case "rotateobstacle_4x4":
                        element2 = LoadNGControlObiect("Swamp_Objects.rotateobstacle_4x4", _Element, typeof(NGWalkingFloor));
                        NGWalkingFloor temp18 = (NGWalkingFloor)element2;
                        temp18.TypObiektu = ENGTypObiektu.Zabijacz;
                        break;
                        #endregion
                
                    #region Obstacle
                    // The three obstaclea sizes and the three obstacleb sizes all load as
                    // NGWalkingFloor and are marked Zabijacz the same way.
                    case "obstaclea_3x3":
                        element2 = LoadNGControlObiect("Swamp_Objects.obstaclea_3x3", _Element, typeof(NGWalkingFloor));
                        NGWalkingFloor tempOs1 = (NGWalkingFloor)element2;
                        tempOs1.TypObiektu = ENGTypObiektu.Zabijacz;
                        break;

                    case "obstaclea_3x4":
                        element2 = LoadNGControlObiect("Swamp_Objects.obstaclea_3x4", _Element, typeof(NGWalkingFloor));
                        NGWalkingFloor tempOs2 = (NGWalkingFloor)element2;
                        tempOs2.TypObiektu = ENGTypObiektu.Zabijacz;
                        break;

                    case "obstaclea_3x5":
                        element2 = LoadNGControlObiect("Swamp_Objects.obstaclea_3x5", _Element, typeof(NGWalkingFloor));
                        NGWalkingFloor tempOs3 = (NGWalkingFloor)element2;
                        tempOs3.TypObiektu = ENGTypObiektu.Zabijacz;
                         break;

                    case "obstacleb_1x2":
                        element2 = LoadNGControlObiect("Swamp_Objects.obstacleb_1x2", _Element, typeof(NGWalkingFloor));
                        NGWalkingFloor tempOs4 = (NGWalkingFloor)element2;
                        tempOs4.TypObiektu = ENGTypObiektu.Zabijacz;
                        break;

                    case "obstacleb_1x3":
                        element2 = LoadNGControlObiect("Swamp_Objects.obstacleb_1x3", _Element, typeof(NGWalkingFloor));
                        NGWalkingFloor tempOs5 = (NGWalkingFloor)element2;
                        tempOs5.TypObiektu = ENGTypObiektu.Zabijacz;
                         break;
                    case "obstacleb_1x4":
                        element2 = LoadNGControlObiect("Swamp_Objects.obstacleb_1x4", _Element, typeof(NGWalkingFloor));
                        NGWalkingFloor tempOs6 = (NGWalkingFloor)element2;
                        tempOs6.TypObiektu = ENGTypObiektu.Zabijacz;
                        break;
                        #endregion


                #endregion
            }

            // Same closing steps as in ElLoad_b_p(string): the marker is updated only if
            // AdSetMarkMode() allows, and the grid is then pointed at the marker.
            if (element2 != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = element2;
                }

                CurrentEditor.ObiectGrid.SelectedObject =
                        EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Fills ElList with pickups and interactive pieces: fruit_fall pieces, totems,
        /// thorn_appear spikes, a key, gems, toxins, a checkpoint, a door, a portal, the level
        /// exit, ladders, two bouncing pieces and four bolt entries. The keys come from three
        /// prefixes: most use Swamp_Objects, but the totems, gems and small toxin use
        /// Forest_Objects and 'Toxyna' uses Cavern_Objects.
        /// </summary>
        private void ElLoad_b_i()
        {
            ClearList(ElList);

            // These three fruit_fall entries are the ones ElLoad_b_i(string) turns into NGIcicle
            // objects.
            AddListViewItem(ElList, "Kamien spadajacy 1", "Swamp_Objects.fruit_fall_1");
            AddListViewItem(ElList, "Kamien spadajacy 2", "Swamp_Objects.fruit_fall_2");
            AddListViewItem(ElList, "Kamien spadajacy 3", "Swamp_Objects.fruit_fall_3");
            
            AddListViewItem(ElList, "Totem Smierci", "Forest_Objects.totem_2");
            AddListViewItem(ElList, "Totem Zycia", "Forest_Objects.totem_1");
            AddListViewItem(ElList, "Totem Swiatow", "Forest_Objects.totem_worlds");
            
            // The four 'Wychodzace kolce' entries differ in key only: two thorn_appear and two
            // thorn_left_appear, each in a plain and a 2x2 form.
            AddListViewItem(ElList, "Wychodzace kolce Dolne", "Swamp_Objects.thorn_appear");
            AddListViewItem(ElList, "Wychodzace kolce Boczne", "Swamp_Objects.thorn_left_appear");
            AddListViewItem(ElList, "Wychodzace kolce DUze Dolne", "Swamp_Objects.thorn_appear_2x2");
            AddListViewItem(ElList, "Wychodzace kolce Duze Boczne", "Swamp_Objects.thorn_left_appear_2x2");

            AddListViewItem(ElList, "Zloty klucz", "Swamp_Objects.key_1");
            AddListViewItem(ElList, "Krzysztalek", "Forest_Objects.gems");
            AddListViewItem(ElList, "Toxyna", "Cavern_Objects.toxin");

            AddListViewItem(ElList, "Check Point", "Swamp_Objects.checkpoint");

            AddListViewItem(ElList, "Drzwi", "Swamp_Objects.door_1");
            AddListViewItem(ElList, "Portal", "Swamp_Objects.portal_anim");
            AddListViewItem(ElList, "Koniec Levelu", "Swamp_Objects.exit");

            AddListViewItem(ElList, "Mala Toksyna", "Forest_Objects.toxin_small");


            // There are two ladder kinds, ladder_N and laddergreen_N, each with three numbered
            // keys.
            AddListViewItem(ElList, "Drabina drewno 1", "Swamp_Objects.ladder_1");
            AddListViewItem(ElList, "Drabina drewno 2", "Swamp_Objects.ladder_2");
            AddListViewItem(ElList, "Drabina drewno 3", "Swamp_Objects.ladder_3");

            AddListViewItem(ElList, "Drabina liana 1", "Swamp_Objects.laddergreen_1");
            AddListViewItem(ElList, "Drabina liana 2", "Swamp_Objects.laddergreen_2");
            AddListViewItem(ElList, "Drabina liana 3", "Swamp_Objects.laddergreen_3");

            AddListViewItem(ElList, "Grzyb Odbijajacy", "Swamp_Objects.trampoline_1");
            AddListViewItem(ElList, "Banka odbijajaca", "Swamp_Objects.buble_stand");

            // These four entries use the key suffix as their display text, which equals the first
            // four case labels of ElLoad_b_i(string).
            AddListViewItem(ElList, "mucky_bolt_1", "Swamp_Objects.mucky_bolt_1");
            AddListViewItem(ElList, "mucky_bolt_2", "Swamp_Objects.mucky_bolt_2");
            AddListViewItem(ElList, "mushy_bolt", "Swamp_Objects.mushy_bolt");
            AddListViewItem(ElList, "treen_bolt", "Swamp_Objects.treen_bolt");
            
        }

        
        /// <summary>
        /// Builds the object for an entry from ElLoad_b_i(). Bolts go through LoadAdditive and
        /// ladders through LoadTile. Most other pieces go through LoadControlObiect with a concrete
        /// type, and totems through LoadControlObiectTotem. The three fruit_fall pieces go through
        /// LoadNGControlObiect as NGIcicle, with sound and explosion set afterwards.
        /// </summary>
        private void ElLoad_b_i(string _Element)
        {
            IDrawAbleComponent element3 = null;

            switch (_Element)
            {
                // The bolt cases pass only a key and the name, with no type or collision argument.
                case "mucky_bolt_1":
                    element3 = LoadAdditive("Swamp_Objects.mucky_bolt_1", _Element);
                    break;

                case "mucky_bolt_2":
                    element3 = LoadAdditive("Swamp_Objects.mucky_bolt_2", _Element);
                    break;

                case "mushy_bolt":
                    element3 = LoadAdditive("Swamp_Objects.mushy_bolt", _Element);
                    break;

                case "treen_bolt":
                    element3 = LoadAdditive("Swamp_Objects.treen_bolt", _Element);
                    break;                
                #region Control Objects

                // 'Banka odbijajaca' is built as a Banka and 'Grzyb Odbijajacy' as a GameJumper,
                // both through the non-NG loader.
                case "Banka odbijajaca":

                    element3 = LoadControlObiect("Swamp_Objects.buble_", _Element, typeof(Banka));
                    break;

                case "Grzyb Odbijajacy":

                    element3 = LoadControlObiect("Swamp_Objects.trampoline_1", _Element, typeof(GameJumper));
                    break;
                    #region Drabiny

                // Every ladder, ladder_N or laddergreen_N, is loaded as a tile with
                // ECollisionType.Wall, and the numbered key is the only difference between cases.
                case "Drabina drewno 1":

                    element3 = LoadTile("Swamp_Objects.ladder_1", _Element, ECollisionType.Wall);
                    break;

                case "Drabina drewno 2":

                    element3 = LoadTile("Swamp_Objects.ladder_2", _Element, ECollisionType.Wall);
                    break;

                case "Drabina drewno 3":

                    element3 = LoadTile("Swamp_Objects.ladder_3", _Element, ECollisionType.Wall);
                    break;

                case "Drabina liana 1":

                    element3 = LoadTile("Swamp_Objects.laddergreen_1", _Element, ECollisionType.Wall);
                    break;

                case "Drabina liana 2":

                    element3 = LoadTile("Swamp_Objects.laddergreen_2", _Element, ECollisionType.Wall);
                    break;

                case "Drabina liana 3":

                    element3 = LoadTile("Swamp_Objects.laddergreen_3", _Element, ECollisionType.Wall);
                    break;
                    #endregion

                // The small toxin, gems and toxin use Forest_Objects and Cavern_Objects keys even
                // in this loader, the same keys ElLoad_b_i() lists for them.
                case "Mala Toksyna":

                    element3 = LoadControlObiect("Forest_Objects.toxin_small", _Element, typeof(ToxinSmall));
                    break;

                case "Zloty klucz":

                    element3 = LoadControlObiect("Swamp_Objects.key_1", _Element, typeof(GameKey));
                    break;

                case "Krzysztalek":

                    element3 = LoadControlObiect("Forest_Objects.gems", _Element, typeof(Gem));
                    break;

                case "Toxyna":

                    element3 = LoadControlObiect("Cavern_Objects.toxin", _Element, typeof(Toxin));
                    break;

                case "Check Point":

                    element3 = LoadControlObiect("Swamp_Objects.checkpoint", _Element, typeof(CheckPoint));
                    break;

                case "Drzwi":

                    element3 = LoadControlObiect("Swamp_Objects.door_1", _Element, typeof(Door));
                    break;

                case "Portal":

                    element3 = LoadControlObiect("Swamp_Objects.portal_anim", _Element, typeof(Teleport));
                    break;

                case "Koniec Levelu":

                    element3 = LoadControlObiect("Swamp_Objects.exit", _Element, typeof(EndLevel));
                    break;
                    #region Wychodzace kolce
                // All four 'Wychodzace kolce' cases share the WychodzaceKolce type and differ only
                // in key.
                case "Wychodzace kolce Dolne":
                    element3 = LoadControlObiect("Swamp_Objects.thorn_appear", _Element, typeof(WychodzaceKolce));
                    break;
                case "Wychodzace kolce Boczne":
                    element3 = LoadControlObiect("Swamp_Objects.thorn_left_appear", _Element, typeof(WychodzaceKolce));
                    break;
                case "Wychodzace kolce DUze Dolne":
                    element3 = LoadControlObiect("Swamp_Objects.thorn_appear_2x2", _Element, typeof(WychodzaceKolce));
                    break;
                case "Wychodzace kolce Duze Boczne":
                    element3 = LoadControlObiect("Swamp_Objects.thorn_left_appear_2x2", _Element, typeof(WychodzaceKolce));
                    break;
                    #endregion
                    #region Totemy

                // The two booleans tell the three totems apart: (false, true) for totem_worlds,
                // (true, false) for totem_2 and (false, false) for totem_1. No case here passes
                // (true, true).
                case "Totem Swiatow":

                    element3 = LoadControlObiectTotem("Forest_Objects.totem_worlds", _Element, false, true);
                    break;

                case "Totem Smierci":

                    element3 = LoadControlObiectTotem("Forest_Objects.totem_2", _Element, true, false);
                    break;

                case "Totem Zycia":

                    element3 = LoadControlObiectTotem("Forest_Objects.totem_1", _Element, false, false);
                    break;                
                #endregion
                #endregion
                    #region Namiastki NG
                // Each fruit_fall piece is built as an NGIcicle. IcicleSound is then set to
                // Kamien_Spadajacy and Explosion to spadajacy_kamien_bagna, the same values for
                // all three sizes.
                case "Kamien spadajacy 1":
                    element3 = LoadNGControlObiect("Swamp_Objects.fruit_fall_1", _Element, typeof(NGIcicle));
                    NGIcicle tIcicle1 = (NGIcicle)element3;
                    tIcicle1.IcicleSound = ESoundType.Kamien_Spadajacy;
                    tIcicle1.Explosion = EExplosionType.spadajacy_kamien_bagna;
                    break;

                case "Kamien spadajacy 2":
                    element3 = LoadNGControlObiect("Swamp_Objects.fruit_fall_2", _Element, typeof(NGIcicle));
                    NGIcicle tIcicle2 = (NGIcicle)element3;
                    tIcicle2.IcicleSound = ESoundType.Kamien_Spadajacy;
                    tIcicle2.Explosion = EExplosionType.spadajacy_kamien_bagna;
                    break;

                case "Kamien spadajacy 3":
                    element3 = LoadNGControlObiect("Swamp_Objects.fruit_fall_3", _Element, typeof(NGIcicle));
                    NGIcicle tIcicle3 = (NGIcicle)element3;
                    tIcicle3.IcicleSound = ESoundType.Kamien_Spadajacy;
                    tIcicle3.Explosion = EExplosionType.spadajacy_kamien_bagna;
                    break;
                #endregion
            }

            // Same closing steps as the other two loaders; for a name with no case, element3 stays
            // null and neither the marker nor the grid changes.
            if (element3 != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = element3;
                }

                CurrentEditor.ObiectGrid.SelectedObject =
                        EditorControl.MarkerObiect;
            }
        }
        #endregion
    }
}
