/*
 * Builds the cavern entries of the object palette and turns a picked entry into an object the
 * editor can place. The parameterless methods clear ElList and refill it with pairs of display
 * name and resource key. The overloads that take a name switch on that exact text and create one
 * component through the shared loaders (LoadNGControlObiect, LoadControlObiect, LoadNGBoltFactory,
 * LoadAdditive, LoadTile, LoadControlObiectTotem, LoadControlObiectDieObiect). Each then sets
 * extra properties on the new component. The result becomes EditorControl.MarkerObiect when
 * AdSetMarkMode() allows it, and the current editor's property grid is then pointed at that
 * marker.
 */
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace Cleaner
{
    public partial class ObjectPalete : Form
    {

        #region Grupy Elementow
        #region General Palete



        /// <summary>
        /// Creates the component for a name from the general group. _Element is matched by exact,
        /// case-sensitive comparison, and it is also passed to the loader. A name with no case
        /// leaves the component null, so the method returns without touching the marker or the
        /// grid.
        /// </summary>
        private void ElLoad_gp_p(string _Element)
        {
            // Starts as null so that the check after the switch can tell a matched name from an
            // unmatched one.
            IDrawAbleComponent drawAbleComponent = null;
            // The case labels are literal display texts. Renaming an entry in its list without
            // renaming its case here makes picking it a silent no-op.
            switch (_Element)
            {
                // The three shatter tiles differ only in resource key. All of them load as
                // NGFlorFly through the NG loader.
                case "Kruszaca podloga 2x1":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.tile_shatter_2x1", _Element, typeof(NGFlorFly));
                    break;
                case "Kruszaca podloga 1x1":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.tile_shatter_1x1", _Element, typeof(NGFlorFly));
                    break;
                case "Kruszaca podloga 3x1":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.tile_shatter_3x1", _Element, typeof(NGFlorFly));
                    break;
                // The lever gets no extra settings after loading. Any configuration it needs comes
                // from the loader and from later edits in the property grid.
                case "Przelacznik - dzwignia":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.lever", _Element, typeof(NGGameSwitch));
                    break;
                // This blockade case, like each one below it, loads an NGWalkingFloor and then
                // marks it ENGTypObiektu.Blokada. The cast assumes that LoadNGControlObiect
                // returned an instance of the requested type. If it did not, the cast throws
                // before the marker is set. If it returned null, the property assignment throws
                // before the marker is set.
                case "blockade_1x1":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.blockade_1x1", _Element, typeof(NGWalkingFloor));
                    ((NGWalkingFloor)drawAbleComponent).TypObiektu = ENGTypObiektu.Blokada;
                    break;
                case "blockade_1x4":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.blockade_1x4", _Element, typeof(NGWalkingFloor));
                    ((NGWalkingFloor)drawAbleComponent).TypObiektu = ENGTypObiektu.Blokada;
                    break;
                case "blockade_1x5":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.blockade_1x5", _Element, typeof(NGWalkingFloor));
                    ((NGWalkingFloor)drawAbleComponent).TypObiektu = ENGTypObiektu.Blokada;
                    break;
                case "blockade_2x4":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.blockade_2x4", _Element, typeof(NGWalkingFloor));
                    ((NGWalkingFloor)drawAbleComponent).TypObiektu = ENGTypObiektu.Blokada;
                    break;
                case "blockade_2x5":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.blockade_2x5", _Element, typeof(NGWalkingFloor));
                    ((NGWalkingFloor)drawAbleComponent).TypObiektu = ENGTypObiektu.Blokada;
                    break;
                case "blockadea_1x3":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.blockadea_1x3", _Element, typeof(NGWalkingFloor));
                    ((NGWalkingFloor)drawAbleComponent).TypObiektu = ENGTypObiektu.Blokada;
                    break;
                case "blockadea_2x4":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.blockadea_2x4", _Element, typeof(NGWalkingFloor));
                    ((NGWalkingFloor)drawAbleComponent).TypObiektu = ENGTypObiektu.Blokada;
                    break;

                   

                 // The elevators load as the same NGWalkingFloor type as the blockades, but no
                 // TypObiektu is assigned here. Whatever value the loader or the type leaves in
                 // place is kept.
                 case "elevator":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.elevator", _Element, typeof(NGWalkingFloor));
                    break;
                case "elevator_2x1":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.elevator_2x1", _Element, typeof(NGWalkingFloor));
                    break;
                case "elevator_3x1":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.elevator_3x1", _Element, typeof(NGWalkingFloor));
                    break;
                case "elevator_4x1":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.elevator_4x1", _Element, typeof(NGWalkingFloor));
                    break;
                case "elevator_10x2":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.elevator_10x2", _Element, typeof(NGWalkingFloor));
                    break;

                // The tile_appear tiles use LoadControlObiect rather than the NG loader and create
                // TimeFloor objects. Either loader is acceptable here, because the result is only
                // handled through IDrawAbleComponent.
                case "Znikajaca podloga 1x1":
                    drawAbleComponent = LoadControlObiect("Cavern_Objects.tile_appear_1x1", _Element, typeof(TimeFloor));
                    break;
                case "Znikajaca podloga 2x1":
                    drawAbleComponent = LoadControlObiect("Cavern_Objects.tile_appear_2x1", _Element, typeof(TimeFloor));
                    break;
                case "Znikajaca podloga 3x1":
                    drawAbleComponent = LoadControlObiect("Cavern_Objects.tile_appear_3x1", _Element, typeof(TimeFloor));
                    break;

            }
            // Only a component that was actually created may replace the marker. The null check
            // keeps the previous marker and grid selection when the name was not matched.
            if (drawAbleComponent != null)
            {
                // AdSetMarkMode() gates the replacement. When it returns false, the new component
                // is dropped and EditorControl.MarkerObiect keeps its old value.
                if (AdSetMarkMode())
                { EditorControl.MarkerObiect = drawAbleComponent; }
                // The grid is pointed at the marker, not at the new component. If AdSetMarkMode()
                // returned false, the grid therefore shows the previously marked object again.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;

            }
        }


        /// <summary>
        /// Fills the palette list for the enemy-style group. The names added here are the keys that
        /// ElLoad_gp_e(string) switches on.
        /// </summary>
        private void ElLoad_gp_e()
        {
            // The list is cleared first so that switching groups replaces the entries instead of
            // appending to them. Without this, calling the method twice would list every entry
            // twice.
            this.ClearList(ElList);

            // In each call, the second argument is the display text that is later passed back as
            // _Element, and the third is the resource key. The display text must match a case
            // label exactly; for this entry the label is obstaclea_1x4.
            this.AddListViewItem(ElList, "obstaclea_1x4", "Cavern_Objects.obstaclea_1x4");
            this.AddListViewItem(ElList, "obstaclea_2x4", "Cavern_Objects.obstaclea_2x4");
            this.AddListViewItem(ElList, "obstaclea_3x5", "Cavern_Objects.obstaclea_3x5");
            this.AddListViewItem(ElList, "obstaclea_h_1x4", "Cavern_Objects.obstaclea_h_1x4");
            this.AddListViewItem(ElList, "obstaclea_h_2x4", "Cavern_Objects.obstaclea_h_2x4");
            this.AddListViewItem(ElList, "obstaclea_h_3x5", "Cavern_Objects.obstaclea_h_3x5");
            this.AddListViewItem(ElList, "obstacleb_1x2", "Cavern_Objects.obstacleb_1x2");
            this.AddListViewItem(ElList, "obstacleb_1x3", "Cavern_Objects.obstacleb_1x3");
            this.AddListViewItem(ElList, "obstacleb_1x4", "Cavern_Objects.obstacleb_1x4");
            this.AddListViewItem(ElList, "obstacleb_3x1", "Cavern_Objects.obstacleb_3x1");
            this.AddListViewItem(ElList, "obstacleb_4x2", "Cavern_Objects.obstacleb_4x2");
            this.AddListViewItem(ElList, "obstacleb_h_2x1", "Cavern_Objects.obstacleb_h_2x1");
            // The rotateobstacle entries are listed as separate sizes. Each size has its own
            // resource key and its own case in the switch.
            this.AddListViewItem(ElList, "rotateobstacle_1x1", "Cavern_Objects.rotateobstacle_1x1");
            this.AddListViewItem(ElList, "rotateobstacle_2x2", "Cavern_Objects.rotateobstacle_2x2");
            this.AddListViewItem(ElList, "rotateobstacle_3x3", "Cavern_Objects.rotateobstacle_3x3");
            this.AddListViewItem(ElList, "rotateobstacle_4x4", "Cavern_Objects.rotateobstacle_4x4");
            
            // The four thorn entries are later loaded by LoadControlObiectDieObiect with false as
            // the third argument. Their display texts contain spaces and sizes, and each must
            // match its case label character for character.
            this.AddListViewItem(ElList, "Kolec Pionowy 40x40", "Cavern_Objects.thorn_1");
            this.AddListViewItem(ElList, "Kolec Poziomy 40x40", "Cavern_Objects.thorn_2");
            this.AddListViewItem(ElList, "Kolec Pionowy 80x80", "Cavern_Objects.thorn_2x2");
            this.AddListViewItem(ElList, "Kolec Poziomy 80x80", "Cavern_Objects.thorn_left_2x2");
            // The names of the two cannons on this line and the next contain two spaces after
            // Dzialo. The case labels repeat that double space, so normalising the whitespace on
            // only one side would break the match.
            this.AddListViewItem(ElList, "Dzialo  Prawe", "Cavern_Objects.h_cannon_1");
            // The left cannon shows the same h_cannon_1 resource as the right one. Only the sprite
            // flip chosen in the switch tells them apart.
            this.AddListViewItem(ElList, "Dzialo  Lewe", "Cavern_Objects.h_cannon_1");
            this.AddListViewItem(ElList, "Dzialo Dolne", "Cavern_Objects.v_cannon_1");
            this.AddListViewItem(ElList, "Dzialo Gorne", "Cavern_Objects.v_cannon_1");
            this.AddListViewItem(ElList, "DzialoM  Prawe", "Cavern_Objects.h_cannon_2");
            this.AddListViewItem(ElList, "DzialoM  Lewe", "Cavern_Objects.h_cannon_2");
            this.AddListViewItem(ElList, "DzialoM Dolne", "Cavern_Objects.v_cannon_2");
            this.AddListViewItem(ElList, "DzialoM Gorne", "Cavern_Objects.v_cannon_2");
            // The two rotating cannons use the fireball and iceball resources. They are configured
            // in the switch with automatic aiming and a static mode of operation.
            this.AddListViewItem(ElList, "Dzialo Obrotowe", "Cavern_Objects.fireball");
            this.AddListViewItem(ElList, "Dzialo Obrotowe Woda", "Cavern_Objects.iceball");
        }


        /// <summary>
        /// Creates the component for a name from the enemy-style group. The same rules apply here:
        /// the match is exact, an unmatched name does nothing, and the result goes through the
        /// shared marker and grid steps at the end.
        /// </summary>
        private void ElLoad_gp_e(string _Element)
        {
            IDrawAbleComponent drawAbleComponent = null;
            switch (_Element)
            {
                // This case and every other obstacle case load an NGWalkingFloor and mark it
                // ENGTypObiektu.Zabijacz. The code relies on the NG loader returning that exact
                // type, because the cast needs it.
                case "obstaclea_1x4":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.obstaclea_1x4", _Element, typeof(NGWalkingFloor));
                    ((NGWalkingFloor)drawAbleComponent).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "obstaclea_2x4":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.obstaclea_2x4", _Element, typeof(NGWalkingFloor));
                    ((NGWalkingFloor)drawAbleComponent).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "obstaclea_3x5":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.obstaclea_3x5", _Element, typeof(NGWalkingFloor));
                    ((NGWalkingFloor)drawAbleComponent).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "obstaclea_h_1x4":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.obstaclea_h_1x4", _Element, typeof(NGWalkingFloor));
                    ((NGWalkingFloor)drawAbleComponent).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "obstaclea_h_2x4":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.obstaclea_h_2x4", _Element, typeof(NGWalkingFloor));
                    ((NGWalkingFloor)drawAbleComponent).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "obstaclea_h_3x5":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.obstaclea_h_3x5", _Element, typeof(NGWalkingFloor));
                    ((NGWalkingFloor)drawAbleComponent).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "obstacleb_1x2":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.obstacleb_1x2", _Element, typeof(NGWalkingFloor));
                    ((NGWalkingFloor)drawAbleComponent).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "obstacleb_1x3":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.obstacleb_1x3", _Element, typeof(NGWalkingFloor));
                    ((NGWalkingFloor)drawAbleComponent).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "obstacleb_1x4":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.obstacleb_1x4", _Element, typeof(NGWalkingFloor));
                    ((NGWalkingFloor)drawAbleComponent).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "obstacleb_3x1":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.obstacleb_3x1", _Element, typeof(NGWalkingFloor));
                    ((NGWalkingFloor)drawAbleComponent).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "obstacleb_4x2":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.obstacleb_4x2", _Element, typeof(NGWalkingFloor));
                    ((NGWalkingFloor)drawAbleComponent).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "obstacleb_h_2x1":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.obstacleb_h_2x1", _Element, typeof(NGWalkingFloor));
                    ((NGWalkingFloor)drawAbleComponent).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "rotateobstacle_1x1":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.rotateobstacle_1x1", _Element, typeof(NGWalkingFloor));
                    ((NGWalkingFloor)drawAbleComponent).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "rotateobstacle_2x2":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.rotateobstacle_2x2", _Element, typeof(NGWalkingFloor));
                    ((NGWalkingFloor)drawAbleComponent).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "rotateobstacle_3x3":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.rotateobstacle_3x3", _Element, typeof(NGWalkingFloor));
                    ((NGWalkingFloor)drawAbleComponent).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;
                case "rotateobstacle_4x4":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.rotateobstacle_4x4", _Element, typeof(NGWalkingFloor));
                    ((NGWalkingFloor)drawAbleComponent).TypObiektu = ENGTypObiektu.Zabijacz;
                    break;        
            

                // The thorns come from a dedicated loader rather than from the generic control
                // loaders. Each thorn passes false as the third argument.
                case "Kolec Pionowy 40x40":
                    drawAbleComponent = LoadControlObiectDieObiect("Cavern_Objects.thorn_1", _Element, false);
                    break;
                case "Kolec Poziomy 40x40":
                    drawAbleComponent = LoadControlObiectDieObiect("Cavern_Objects.thorn_2", _Element, false);
                    break;
                case "Kolec Pionowy 80x80":
                    drawAbleComponent = LoadControlObiectDieObiect("Cavern_Objects.thorn_2x2", _Element, false);
                    break;
                case "Kolec Poziomy 80x80":
                    drawAbleComponent = LoadControlObiectDieObiect("Cavern_Objects.thorn_left_2x2", _Element, false);
                    break;
                // The cannons are loaded as bolt factories from a texture key, a sprite effect,
                // two vectors, a bolt appearance and an explosion type. In this case the first
                // vector is (25, 0) and the second is (1, 0), and the sprite is not flipped.
                case "Dzialo  Prawe":
                    drawAbleComponent = LoadNGBoltFactory("Cavern_Objects.h_cannon_1", _Element, SpriteEffects.None, new Vector2(25, 0), new Vector2(1, 0), ENGWygladPocisku.Dzialo_Podziemia, EExplosionType.Dzialo_Podziemia_Fire);
                    ((NGBoltFactory)drawAbleComponent).TypAnimacji = EAnimationType.NormalAnimation;
                    break;
                // This case mirrors the right cannon. It uses the same texture with
                // FlipHorizontally, and both vectors have their x sign negated: (25, 0) becomes
                // (-25, 0) and (1, 0) becomes (-1, 0).
                case "Dzialo  Lewe":
                    drawAbleComponent = LoadNGBoltFactory("Cavern_Objects.h_cannon_1", _Element, SpriteEffects.FlipHorizontally, new Vector2(-25, 0), new Vector2(-1, 0), ENGWygladPocisku.Dzialo_Podziemia, EExplosionType.Dzialo_Podziemia_Fire);
                    ((NGBoltFactory)drawAbleComponent).TypAnimacji = EAnimationType.NormalAnimation;
                    break;
                // The vertical cannon uses v_cannon_1 without a flip. Its vectors point along
                // negative y, (0, -25) and (0, -1).
                case "Dzialo Dolne":
                    drawAbleComponent = LoadNGBoltFactory("Cavern_Objects.v_cannon_1", _Element, SpriteEffects.None, new Vector2(0, -25), new Vector2(0, -1), ENGWygladPocisku.Dzialo_Podziemia, EExplosionType.Dzialo_Podziemia_Fire);
                    ((NGBoltFactory)drawAbleComponent).TypAnimacji = EAnimationType.NormalAnimation;
                    break;
                // This case is the vertical mirror of the Dolne variant. It applies FlipVertically
                // and uses the positive y vectors (0, 25) and (0, 1).
                case "Dzialo Gorne":
                    drawAbleComponent = LoadNGBoltFactory("Cavern_Objects.v_cannon_1", _Element, SpriteEffects.FlipVertically, new Vector2(0, 25), new Vector2(0, 1), ENGWygladPocisku.Dzialo_Podziemia, EExplosionType.Dzialo_Podziemia_Fire);
                    ((NGBoltFactory)drawAbleComponent).TypAnimacji = EAnimationType.NormalAnimation;
                    break;
                // The four DzialoM variants follow the same flip and sign pattern as the cannons
                // above. They use the h_cannon_2 and v_cannon_2 textures, a first vector of length
                // 15 instead of 25, and the Male bolt appearance and explosion type.
                case "DzialoM  Prawe":
                    drawAbleComponent = LoadNGBoltFactory("Cavern_Objects.h_cannon_2", _Element, SpriteEffects.None, new Vector2(15, 0), new Vector2(1, 0), ENGWygladPocisku.Dzialo_Podziemia_Male, EExplosionType.Dzialo_Podziemia_Male_Fire);
                    ((NGBoltFactory)drawAbleComponent).TypAnimacji = EAnimationType.NormalAnimation;
                    break;
                case "DzialoM  Lewe":
                    drawAbleComponent = LoadNGBoltFactory("Cavern_Objects.h_cannon_2", _Element, SpriteEffects.FlipHorizontally, new Vector2(-15, 0), new Vector2(-1, 0), ENGWygladPocisku.Dzialo_Podziemia_Male, EExplosionType.Dzialo_Podziemia_Male_Fire);
                    ((NGBoltFactory)drawAbleComponent).TypAnimacji = EAnimationType.NormalAnimation;
                    break;
                case "DzialoM Dolne":
                    drawAbleComponent = LoadNGBoltFactory("Cavern_Objects.v_cannon_2", _Element, SpriteEffects.None, new Vector2(0, -15), new Vector2(0, -1), ENGWygladPocisku.Dzialo_Podziemia_Male, EExplosionType.Dzialo_Podziemia_Male_Fire);
                    ((NGBoltFactory)drawAbleComponent).TypAnimacji = EAnimationType.NormalAnimation;
                    break;
                case "DzialoM Gorne":
                    drawAbleComponent = LoadNGBoltFactory("Cavern_Objects.v_cannon_2", _Element, SpriteEffects.FlipVertically, new Vector2(0, 15), new Vector2(0, 1), ENGWygladPocisku.Dzialo_Podziemia_Male, EExplosionType.Dzialo_Podziemia_Male_Fire);
                    ((NGBoltFactory)drawAbleComponent).TypAnimacji = EAnimationType.NormalAnimation;
                    break;
                // After NormalAnimation is set, the rotating cannon also gets
                // ENGTypObiektu.Zabijacz, ENGFactorySposobDzialania.TrybStatyczny and
                // AutonamierzanieON. Each assignment casts again, so a non-NGBoltFactory result
                // would throw at the first cast.
                case "Dzialo Obrotowe":
                    drawAbleComponent = LoadNGBoltFactory("Cavern_Objects.fireball", _Element, SpriteEffects.None, new Vector2(10, 0), new Vector2(1, 0), ENGWygladPocisku.Dzialo_Podzemia_Obrotowe_Ognisty, EExplosionType.Dzialo_Podziemia_Fire);
                    ((NGBoltFactory)drawAbleComponent).TypAnimacji = EAnimationType.NormalAnimation;
                    ((NGBoltFactory)drawAbleComponent).TypObiektu = ENGTypObiektu.Zabijacz;
                    ((NGBoltFactory)drawAbleComponent).SposobDzialania = ENGFactorySposobDzialania.TrybStatyczny;
                    ((NGBoltFactory)drawAbleComponent).AutonamierzanieON = true;
                    break;
                // This case differs from Dzialo Obrotowe only in the texture and in the
                // ENGWygladPocisku value. It keeps the same EExplosionType.Dzialo_Podziemia_Fire
                // explosion and the same three extra settings.
                case "Dzialo Obrotowe Woda":
                    drawAbleComponent = LoadNGBoltFactory("Cavern_Objects.iceball", _Element, SpriteEffects.None, new Vector2(10, 0), new Vector2(1, 0), ENGWygladPocisku.Dzialo_Podzemia_Obrotowe_Wodne, EExplosionType.Dzialo_Podziemia_Fire);
                    ((NGBoltFactory)drawAbleComponent).TypAnimacji = EAnimationType.NormalAnimation;
                    ((NGBoltFactory)drawAbleComponent).TypObiektu = ENGTypObiektu.Zabijacz;
                    ((NGBoltFactory)drawAbleComponent).SposobDzialania = ENGFactorySposobDzialania.TrybStatyczny;
                    ((NGBoltFactory)drawAbleComponent).AutonamierzanieON = true;
                    break;
            }
            // This tail is the same as in the other overloads. A null result leaves both the
            // marker and the grid selection untouched.
            if (drawAbleComponent != null)
            {
                if (AdSetMarkMode())
                { EditorControl.MarkerObiect = drawAbleComponent; }
                // The grid shows EditorControl.MarkerObiect. That is the new component only when
                // AdSetMarkMode() returned true just before.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;

            }
        }

        #endregion
        #region Interactive Palete

        /// <summary>
        /// Fills the palette list for the interactive group. The entries mix Cavern_Objects keys
        /// with a few Forest_Objects keys, such as the totems, gems and toxin_small.
        /// </summary>
        private void ElLoad_gp_i()
        {
            this.ClearList(ElList);

            // The first three entries are the totems. ElLoad_gp_i(string) loads all three through
            // LoadControlObiectTotem, with a different pair of flags for each.
            this.AddListViewItem(ElList, "Totem Smierci", "Forest_Objects.totem_2");
            this.AddListViewItem(ElList, "Totem Zycia", "Forest_Objects.totem_1");
            this.AddListViewItem(ElList, "Totem Swiatow", "Forest_Objects.totem_worlds");
            // The ladders are loaded as plain tiles with ECollisionType.Wall, not as control
            // objects.
            this.AddListViewItem(ElList, "Drabina drewno 1", "Cavern_Objects.ladder_1");
            this.AddListViewItem(ElList, "Drabina drewno 2", "Cavern_Objects.ladder_2");
            this.AddListViewItem(ElList, "Drabina drewno 3", "Cavern_Objects.ladder_3");
            this.AddListViewItem(ElList, "Wychodzace kolce Dolne", "Cavern_Objects.thorn_appear");
            this.AddListViewItem(ElList, "Wychodzace kolce Boczne", "Cavern_Objects.thorn_left_appear");
            this.AddListViewItem(ElList, "Zloty klucz", "Cavern_Objects.key_1");
            this.AddListViewItem(ElList, "Krzysztalek", "Forest_Objects.gems");
            this.AddListViewItem(ElList, "Toxyna", "Cavern_Objects.toxin");
            this.AddListViewItem(ElList, "Check Point", "Cavern_Objects.checkpoint");
            this.AddListViewItem(ElList, "Drzwi", "Cavern_Objects.door_1");
            this.AddListViewItem(ElList, "Portal", "Cavern_Objects.portal_anim");
            this.AddListViewItem(ElList, "Koniec Levelu", "Cavern_Objects.exit");
            this.AddListViewItem(ElList, "Mala Toksyna", "Forest_Objects.toxin_small");
            this.AddListViewItem(ElList, "Ogien_dodatek_1", "Cavern_Objects.fire_coal_1");
            this.AddListViewItem(ElList, "Ogien_dodatek_2", "Cavern_Objects.fire_coal_2");
            // The Pocisk entries are numbered display names, each bound to its own bullet or bolt
            // resource. All of them load through LoadAdditive.
            this.AddListViewItem(ElList, "Pocisk_1", "Cavern_Objects.bullet_1");
            this.AddListViewItem(ElList, "Pocisk_2", "Cavern_Objects.bullet_2");
            this.AddListViewItem(ElList, "Pocisk_3", "Cavern_Objects.crystalia_bolt_1");
            this.AddListViewItem(ElList, "Pocisk_4", "Cavern_Objects.crystalia_bolt_2");
            this.AddListViewItem(ElList, "Pocisk_5", "Cavern_Objects.crystalia_bolt_3");
            this.AddListViewItem(ElList, "Pocisk_6", "Cavern_Objects.miner_bolt_1");
            this.AddListViewItem(ElList, "Pocisk_7", "Cavern_Objects.miner_crystal_bolt_1");
            this.AddListViewItem(ElList, "Pocisk_8", "Cavern_Objects.miner_crystal_bolt_2");
            this.AddListViewItem(ElList, "Pocisk_9", "Cavern_Objects.miner_crystal_bolt_3");
            this.AddListViewItem(ElList, "Pocisk_10", "Cavern_Objects.nosep_bolt_1");
            this.AddListViewItem(ElList, "Pocisk_14", "Cavern_Objects.bullet_5");
            this.AddListViewItem(ElList, "Pocisk_15", "Cavern_Objects.bullet_6");
            this.AddListViewItem(ElList, "Pocisk_16", "Cavern_Objects.bullet_iceball");
            // The four falling stones load as NGIcicle, and their sound and explosion are set in
            // the switch.
            this.AddListViewItem(ElList, "Kamien spadajacy 1", "Cavern_Objects.stone_fall_1");
            this.AddListViewItem(ElList, "Kamien spadajacy 2", "Cavern_Objects.stone_fall_2");
            this.AddListViewItem(ElList, "Kamien spadajacy 3", "Cavern_Objects.stone_fall_3");
            this.AddListViewItem(ElList, "Kamien spadajacy 4", "Cavern_Objects.stone_fall_4");
            
            // These three entries come after the stones in call order, so they are added out of
            // numeric order. The switch matches by text, so their position does not affect which
            // object is created.
            this.AddListViewItem(ElList, "Pocisk_11", "Cavern_Objects.bullet_3");
            this.AddListViewItem(ElList, "Pocisk_12", "Cavern_Objects.bullet_4");
            this.AddListViewItem(ElList, "Pocisk_13", "Cavern_Objects.bullet_fireball");
            
            
            this.AddListViewItem(ElList, "Wychodzace kolce DUze Dolne", "Cavern_Objects.thorn_appear_2x2");
            this.AddListViewItem(ElList, "Wychodzace kolce Duze Boczne", "Cavern_Objects.thorn_left_appear_2x2");
        }

        /// <summary>
        /// Creates the component for a name from the interactive group. Several loaders are used
        /// here, depending on the kind of object. The shared tail then applies the marker and grid
        /// rules.
        /// </summary>
        private void ElLoad_gp_i(string _Element)
        {
            IDrawAbleComponent drawAbleComponent = null;
            switch (_Element)
            {
                // Both large thorn_appear_2x2 variants create WychodzaceKolce objects through
                // LoadControlObiect, the same type used by the small variants further down.
                case "Wychodzace kolce DUze Dolne":
                    drawAbleComponent = LoadControlObiect("Cavern_Objects.thorn_appear_2x2", _Element, typeof(WychodzaceKolce));
                    break;
                case "Wychodzace kolce Duze Boczne":
                    drawAbleComponent = LoadControlObiect("Cavern_Objects.thorn_left_appear_2x2", _Element, typeof(WychodzaceKolce));
                    break;

                // This stone, like each one below it, loads as NGIcicle and is then given
                // ESoundType.Kamien_Spadajacy and EExplosionType.Kamien_Spadajacy_Explosion. The
                // two casts require the NG loader to return an NGIcicle.
                case "Kamien spadajacy 1":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.stone_fall_1", _Element, typeof(NGIcicle));
                    ((NGIcicle)drawAbleComponent).IcicleSound = ESoundType.Kamien_Spadajacy;
                    ((NGIcicle)drawAbleComponent).Explosion = EExplosionType.Kamien_Spadajacy_Explosion;
                    break;
                case "Kamien spadajacy 2":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.stone_fall_2", _Element, typeof(NGIcicle));
                    ((NGIcicle)drawAbleComponent).IcicleSound = ESoundType.Kamien_Spadajacy;
                    ((NGIcicle)drawAbleComponent).Explosion = EExplosionType.Kamien_Spadajacy_Explosion;
                    break;
                case "Kamien spadajacy 3":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.stone_fall_3", _Element, typeof(NGIcicle));
                    ((NGIcicle)drawAbleComponent).IcicleSound = ESoundType.Kamien_Spadajacy;
                    ((NGIcicle)drawAbleComponent).Explosion = EExplosionType.Kamien_Spadajacy_Explosion;
                    break;
                case "Kamien spadajacy 4":
                    drawAbleComponent = LoadNGControlObiect("Cavern_Objects.stone_fall_4", _Element, typeof(NGIcicle));
                    ((NGIcicle)drawAbleComponent).IcicleSound = ESoundType.Kamien_Spadajacy;
                    ((NGIcicle)drawAbleComponent).Explosion = EExplosionType.Kamien_Spadajacy_Explosion;
                    break;

                // The fire additions and every Pocisk entry go through LoadAdditive with only the
                // resource key and the name. No further properties are set on them here.
                case "Ogien_dodatek_1":
                    drawAbleComponent = LoadAdditive("Cavern_Objects.fire_coal_1", _Element);
                    break;
                case "Ogien_dodatek_2":
                    drawAbleComponent = LoadAdditive("Cavern_Objects.fire_coal_2", _Element);
                    break;
                case "Pocisk_1":
                    drawAbleComponent = LoadAdditive("Cavern_Objects.bullet_1", _Element);
                    break;
                case "Pocisk_2":
                    drawAbleComponent = LoadAdditive("Cavern_Objects.bullet_2", _Element);
                    break;
                case "Pocisk_3":
                    drawAbleComponent = LoadAdditive("Cavern_Objects.crystalia_bolt_1", _Element);
                    break;
                case "Pocisk_4":
                    drawAbleComponent = LoadAdditive("Cavern_Objects.crystalia_bolt_2", _Element);
                    break;
                case "Pocisk_5":
                    drawAbleComponent = LoadAdditive("Cavern_Objects.crystalia_bolt_3", _Element);
                    break;
                case "Pocisk_6":
                    drawAbleComponent = LoadAdditive("Cavern_Objects.miner_bolt_1", _Element);
                    break;
                case "Pocisk_7":
                    drawAbleComponent = LoadAdditive("Cavern_Objects.miner_crystal_bolt_1", _Element);
                    break;
                case "Pocisk_8":
                    drawAbleComponent = LoadAdditive("Cavern_Objects.miner_crystal_bolt_2", _Element);
                    break;
                case "Pocisk_9":
                    drawAbleComponent = LoadAdditive("Cavern_Objects.miner_crystal_bolt_3", _Element);
                    break;
                case "Pocisk_10":
                    drawAbleComponent = LoadAdditive("Cavern_Objects.nosep_bolt_1", _Element);
                    break;
                case "Pocisk_11":
                    drawAbleComponent = LoadAdditive("Cavern_Objects.bullet_3", _Element);
                    break;
                case "Pocisk_12":
                    drawAbleComponent = LoadAdditive("Cavern_Objects.bullet_4", _Element);
                    break;
                case "Pocisk_13":
                    drawAbleComponent = LoadAdditive("Cavern_Objects.bullet_fireball", _Element);
                    break;
                case "Pocisk_14":
                    drawAbleComponent = LoadAdditive("Cavern_Objects.bullet_5", _Element);
                    break;
                case "Pocisk_15":
                    drawAbleComponent = LoadAdditive("Cavern_Objects.bullet_6", _Element);
                    break;
                case "Pocisk_16":
                    drawAbleComponent = LoadAdditive("Cavern_Objects.bullet_iceball", _Element);
                    break;

                // The pickups and markers in this run each use LoadControlObiect with a distinct
                // component type. The type passed in decides what object is created for the same
                // kind of resource key.
                case "Mala Toksyna":
                    drawAbleComponent = LoadControlObiect("Forest_Objects.toxin_small", _Element, typeof(ToxinSmall));
                    break;
                case "Zloty klucz":
                    drawAbleComponent = LoadControlObiect("Cavern_Objects.key_1", _Element, typeof(GameKey));
                    break;
                case "Krzysztalek":
                    drawAbleComponent = LoadControlObiect("Forest_Objects.gems", _Element, typeof(Gem));
                    break;
                case "Toxyna":
                    drawAbleComponent = LoadControlObiect("Cavern_Objects.toxin", _Element, typeof(Toxin));
                    break;
                case "Check Point":
                    drawAbleComponent = LoadControlObiect("Cavern_Objects.checkpoint", _Element, typeof(CheckPoint));
                    break;
                case "Drzwi":
                    drawAbleComponent = LoadControlObiect("Cavern_Objects.door_1", _Element, typeof(Door));
                    break;
               // The portal animation is created as a Teleport object. Only the resource key ties
               // it to the portal_anim art.
               case "Portal":
                    drawAbleComponent = LoadControlObiect("Cavern_Objects.portal_anim", _Element, typeof(Teleport));
                    break;
                case "Koniec Levelu":
                    drawAbleComponent = LoadControlObiect("Cavern_Objects.exit", _Element, typeof(EndLevel));
                    break;
                // The totems use a dedicated loader that takes two booleans. This entry passes
                // (false, true), while Totem Smierci passes (true, false) and Totem Zycia passes
                // (false, false).
                case "Totem Swiatow":
                    drawAbleComponent = LoadControlObiectTotem("Forest_Objects.totem_worlds", _Element,false,true);
                    break;
                case "Totem Smierci":
                    // This is the only totem call with true as its first flag.
                    drawAbleComponent = LoadControlObiectTotem("Forest_Objects.totem_2", _Element, true, false);
                    break;
                case "Totem Zycia":
                    // This call has both totem flags false, unlike the other two totems.
                    drawAbleComponent = LoadControlObiectTotem("Forest_Objects.totem_1", _Element, false, false);
                    break;
                // Each ladder is created by LoadTile with ECollisionType.Wall. The three ladder
                // cases differ only in their resource key.
                case "Drabina drewno 1":
                    drawAbleComponent = LoadTile("Cavern_Objects.ladder_1", _Element, ECollisionType.Wall);
                    break;
                case "Drabina drewno 2":
                    drawAbleComponent = LoadTile("Cavern_Objects.ladder_2", _Element, ECollisionType.Wall);
                    break;
                case "Drabina drewno 3":
                    drawAbleComponent = LoadTile("Cavern_Objects.ladder_3", _Element, ECollisionType.Wall);
                    break;
                // The small thorn_appear variants share the WychodzaceKolce type with the large
                // ones, so this type covers both the bottom and the side orientation.
                case "Wychodzace kolce Dolne":
                    drawAbleComponent = LoadControlObiect("Cavern_Objects.thorn_appear", _Element, typeof(WychodzaceKolce));
                    break;
                case "Wychodzace kolce Boczne":
                    drawAbleComponent = LoadControlObiect("Cavern_Objects.thorn_left_appear", _Element, typeof(WychodzaceKolce));
                    break;

            }

            // The check is needed because unmatched names reach this point with a null component.
            // Assigning null would clear the current marker.
            if (drawAbleComponent != null)
            {
                if (AdSetMarkMode())
                { EditorControl.MarkerObiect = drawAbleComponent; }
                // The grid is set to the marker rather than to the new component. When
                // AdSetMarkMode() declined the replacement, the grid shows the object that was
                // already marked.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;

            }
        }
        #endregion
        #endregion
    }
}
