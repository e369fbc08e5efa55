/*
 * Turns a chosen effect label into a configured particle for the forest set. The switch maps each
 * label to a PointParticle, TimePointParticle or PointLightParticle built from fixed arguments.
 * The one screen entry is instead created and added to EditorControl.EditedObiects on the selected
 * layer at once. Any point object that was built then goes through mark mode, where a background
 * selection replaces it with its ConvertParticle() result. It ends up as
 * EditorControl.MarkerObiect and in CurrentEditor.ObiectGrid.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Color = Microsoft.Xna.Framework.Color;

namespace Cleaner
{
    partial class ObjectPalete : Form
    {
        /// <summary>
        /// Labels that match no case leave DrawObiect null, so the call has no effect.
        /// </summary>
        private void EfLoad_cl_n(string _Element)
        {
            IDrawAbleComponent DrawObiect = null;

            // Matching is ordinal and case-sensitive, so each case string must equal the list
            // label exactly. Most cases pass _Element through as the thirteenth constructor
            // argument, so the label text reaches the object unchanged.
            switch (_Element)
            {
                // 27 * 15 + 6 gives 411, so the last argument is (411, 1559). This case shares
                // texture, second argument and most strings with the two torch cases below, and
                // differs in the fourth and eighth strings.
                case "Swiaczka":
                    DrawObiect = new PointParticle(
                        "Particles.fire2",
                        20,
                        "0.0",
                        "0,09.0,1",
                        "0.0",
                        "0.0",
                        "1.1,5",
                        "13.40",
                        "85.95",
                        "0.0",
                        "0.0",
                        Color.FromNonPremultiplied(255, 255, 255, 255),
                        _Element,
                        EBlendState.Additive,
                        new Vector2(27 * 15 + 6, 1559)
                        );
                    break;
                // Differs from Pochodnia Zapalka only in its fourth string and position. 13 * 15 +
                // 12 gives the X value 207.
                case "Pochodnia Krysztal":
                    DrawObiect = new PointParticle(
                        "Particles.fire2",
                        20,
                        "0.0",
                        "0,3.0,4",
                        "0.0",
                        "0.0",
                        "1.1,5",
                        "13.70",
                        "85.95",
                        "0.0",
                        "0.0",
                        Color.FromNonPremultiplied(255, 255, 255, 255),
                        _Element,
                        EBlendState.Additive,
                        new Vector2(13 * 15 + 12, 1516)
                        );
                    break;
                // Uses a literal X of 104, where the two fire cases above compute theirs.
                case "Pochodnia Zapalka":
                    DrawObiect = new PointParticle(
                        "Particles.fire2",
                        20,
                        "0.0",
                        "0,2.0,3",
                        "0.0",
                        "0.0",
                        "1.1,5",
                        "13.70",
                        "85.95",
                        "0.0",
                        "0.0",
                        Color.FromNonPremultiplied(255, 255, 255, 255),
                        _Element,
                        EBlendState.Additive,
                        new Vector2(104, 1530)
                        );
                    break;

                // Totem Martwy and Totem Zywy share every argument except color and position. The
                // purple (194, 113, 249) is also used by Podloga zabijajaca martwego and Ozdoba
                // mrocznego totemu.
                case "Totem Martwy":
                    DrawObiect = new PointParticle(
                        "Particles.rain",
                        10,
                        "0.0",
                        "0,5.1",
                        "0.0",
                        "0.0",
                        "1.1,5",
                        "30.100",
                        "85.95",
                        "-50.50",
                        "0.0",
                        Color.FromNonPremultiplied(194, 113, 249, 255),
                        _Element,
                        EBlendState.Additive,
                        new Vector2(438, 1424)
                        );
                    break;
                // With alpha 255, FromNonPremultiplied leaves the channels unchanged, so this is
                // plain white.
                case "Totem Zywy":
                    DrawObiect = new PointParticle(
                        "Particles.rain",
                        10,
                        "0.0",
                        "0,5.1",
                        "0.0",
                        "0.0",
                        "1.1,5",
                        "30.100",
                        "85.95",
                        "-50.50",
                        "0.0",
                        Color.FromNonPremultiplied(255, 255, 255, 255),
                        _Element,
                        EBlendState.Additive,
                        new Vector2(313, 1461)
                        );
                    break;

                // Portal and Ozdoba portalu differ only in the fourth string and the position.
                // Both use a second argument of 2 and the ninth string 0.360, which the two Kulki
                // bunczita cases also use.
                case "Portal":
                    DrawObiect = new PointParticle(
                        "Particles.wind4",
                        2,
                        "0,9.4,9",
                        "0,6.1",
                        "0.0",
                        "0.0",
                        "2.4,5",
                        "0.0",
                        "0.360",
                        "0.0",
                        "0.0",
                        Color.FromNonPremultiplied(107, 218, 250, 255),
                        _Element,
                        EBlendState.Additive,
                        new Vector2(812, 1374)
                        );
                    break;
                // Like the totems, this pair differs only in color and position. This one uses
                // (255, 253, 253, 255) and martwego uses the purple.
                case "Podloga zabijajaca":
                    DrawObiect = new PointParticle(
                        "Particles.wind6",
                        10,
                        "0.0",
                        "0,3.0,4",
                        "0.0",
                        "0.0",
                        "2.3,5",
                        "0.0",
                        "85.95",
                        "-50.50",
                        "-10.10",
                        Color.FromNonPremultiplied(255, 253, 253, 255),
                        _Element,
                        EBlendState.Additive,
                        new Vector2(991, 1544)
                        );
                    break;
                case "Podloga zabijajaca martwego":
                    DrawObiect = new PointParticle(
                        "Particles.wind6",
                        10,
                        "0.0",
                        "0,3.0,4",
                        "0.0",
                        "0.0",
                        "2.3,5",
                        "0.0",
                        "85.95",
                        "-50.50",
                        "-10.10",
                        Color.FromNonPremultiplied(194, 113, 249, 255),
                        _Element,
                        EBlendState.Additive,
                        new Vector2(775, 1546)
                        );
                    break;

                // Uses AlphaBlending and a key from the Menu group, not from Particles or Effects.
                case "Pajeczyna":
                    DrawObiect = new PointParticle(
                        "Menu.web1",
                        3,
                        "0.0",
                        "0,6.1",
                        "0.0",
                        "0.0",
                        "4.8,5",
                        "0.0",
                        "85.95",
                        "-50.50",
                        "-50.50",
                        Color.FromNonPremultiplied(255, 255, 255, 255),
                        _Element,
                        EBlendState.AlphaBlending,
                        new Vector2(935, 1749)
                        );
                    break;

                // Passes the fixed text Ozdoba kwiatow (magiczny pylek) as the thirteenth argument
                // instead of _Element, as the Autumn Efekt dynia odbijajaca case does. The two
                // cases differ in a few strings, color and position.
                case "Efekt grzyb odbijajacy":
                    DrawObiect = new PointParticle(
                        "Effects.light_01",
                        10,
                        "0.0",
                        "0,03.0,08",
                        "0.0",
                        "0.0",
                        "0,7.1,5",
                        "70.100",
                        "89.91",
                        "-35.35",
                        "0.0",
                        Color.FromNonPremultiplied(147, 147, 73, 230),
                        "Ozdoba kwiatow (magiczny pylek)",
                        EBlendState.Additive,
                        new Vector2(8770, 4823)
                        );
                    break;

                // FromNonPremultiplied scales each channel by alpha / 255, so with alpha 150 the
                // red 252 becomes about 148 and the green 213 about 125. Dym z zapalki uses the
                // same color and differs only in the fourth and seventh strings and the position.
                case "Dym z krysztalowej pochodni":
                    DrawObiect = new PointParticle(
                        "Effects.fog_01",
                        10,
                        "0.0",
                        "0,1.0,25",
                        "0.0",
                        "0.0",
                        "1.1,3",
                        "70.100",
                        "86.94",
                        "0.0",
                        "0.0",
                        Color.FromNonPremultiplied(252, 213, 158, 150),
                        _Element,
                        EBlendState.AlphaBlending,
                        new Vector2(1213, 4313)
                        );
                    break;
                // Its fifth string, -50.50, is nonzero, unlike the smoke and fire cases around it.
                // Its label ends in pochodnii while the smoke case above ends in pochodni, and
                // each must match its list entry exactly.
                case "Iskry z krysztalowej pochodnii":
                    DrawObiect = new PointParticle(
                        "Effects.fire_01",
                        6,
                        "0.0",
                        "0,005.0,01",
                        "-50.50",
                        "0.0",
                        "1.1,5",
                        "130.200",
                        "88.92",
                        "-10.10",
                        "0.0",
                        Color.FromNonPremultiplied(255, 255, 255, 255),
                        _Element,
                        EBlendState.Additive,
                        new Vector2(1332, 4224)
                        );
                    break;
                // The two fire cases share texture, second argument 40 and color (252, 213, 158,
                // 255). They differ in the fourth, seventh and tenth strings and in position. The
                // two smoke cases use the same RGB at alpha 150.
                case "Ogien z krysztalowej pochodnii":
                    DrawObiect = new PointParticle(
                        "Particles.fire2",
                        40,
                        "0.0",
                        "0,1.0,2",
                        "0.0",
                        "0.0",
                        "0,7.0,9",
                        "70.100",
                        "87.92",
                        "-10.10",
                        "0.0",
                        Color.FromNonPremultiplied(252, 213, 158, 255),
                        _Element,
                        EBlendState.Additive,
                        new Vector2(1171, 4314)
                        );
                    break;

                // Shares texture, blend and color with the crystal torch smoke. Only the fourth
                // and seventh strings and the position differ.
                case "Dym z zapalki":
                    DrawObiect = new PointParticle(
                        "Effects.fog_01",
                        10,
                        "0.0",
                        "0,1.0,12",
                        "0.0",
                        "0.0",
                        "0,7.0,85",
                        "70.100",
                        "86.94",
                        "0.0",
                        "0.0",
                        Color.FromNonPremultiplied(252, 213, 158, 150),
                        _Element,
                        EBlendState.AlphaBlending,
                        new Vector2(1305, 4334)
                        );
                    break;
                // Its tenth string is -5.5, where the crystal torch fire has -10.10.
                case "Ogien z zapalki":
                    DrawObiect = new PointParticle(
                        "Particles.fire2",
                        40,
                        "0.0",
                        "0,1.0,12",
                        "0.0",
                        "0.0",
                        "0,6.0,7",
                        "70.100",
                        "87.92",
                        "-5.5",
                        "0.0",
                        Color.FromNonPremultiplied(252, 213, 158, 255),
                        _Element,
                        EBlendState.Additive,
                        new Vector2(1412, 4376)
                        );
                    break;

                // The two totem decorations share every string and the second argument 15, and
                // differ only in color and position. The purple here matches Totem Martwy.
                case "Ozdoba mrocznego totemu":
                    DrawObiect = new PointParticle(
                        "Particles.rain",
                        15,
                        "0.0",
                        "0,5.2",
                        "0.0",
                        "0.0",
                        "0,7.1",
                        "100.200",
                        "85.95",
                        "-45.45",
                        "0.0",
                        Color.FromNonPremultiplied(194, 113, 249, 255),
                        _Element,
                        EBlendState.Additive,
                        new Vector2(1757, 4376)
                        );
                    break;
                // The label has a capital A in OzdobA. Because the switch is case-sensitive, the
                // list entry needs the same capitalization or this case never runs.
                case "OzdobA kamiennego totemu":
                    DrawObiect = new PointParticle(
                        "Particles.rain",
                        15,
                        "0.0",
                        "0,5.2",
                        "0.0",
                        "0.0",
                        "0,7.1",
                        "100.200",
                        "85.95",
                        "-45.45",
                        "0.0",
                        Color.FromNonPremultiplied(224, 213, 65, 255),
                        _Element,
                        EBlendState.Additive,
                        new Vector2(2405, 4352)
                        );
                    break;
                // Its second argument is 19, against 10 for both smoke cases that use the same fog
                // texture.
                case "Toksyczny dym":
                    DrawObiect = new PointParticle(
                        "Effects.fog_01",
                        19,
                        "0.0",
                        "0,1.0,25",
                        "0.0",
                        "0.0",
                        "0,75.1,2",
                        "70.100",
                        "80.100",
                        "0.0",
                        "0.0",
                        Color.FromNonPremultiplied(51, 175, 37, 255),
                        _Element,
                        EBlendState.AlphaBlending,
                        new Vector2(2617, 4115)
                        );
                    break;
                // One of the few cases with a nonzero third string, here 0.5.
                case "Ozdoba aktywowanego checkpointa":
                    DrawObiect = new PointParticle(
                        "Particles.rain",
                        15,
                        "0.5",
                        "0,8.1",
                        "0.0",
                        "0.0",
                        "1,5.2",
                        "30.100",
                        "87.93",
                        "-30.30",
                        "0.0",
                        Color.FromNonPremultiplied(255, 255, 0, 255),
                        _Element,
                        EBlendState.Additive,
                        new Vector2(2621, 3542)
                        );
                    break;
                // TimePointParticle takes a sixteenth argument, 2.5, after the position. The two
                // leaf cases differ only in texture key and position.
                case "Spadajacy zwykly lisc":
                    DrawObiect = new TimePointParticle(
                        "Effects.l_07",
                        1,
                        "0.3,8",
                        "0,5.0,6",
                        "0.0",
                        "0.0",
                        "6.8,5",
                        "50.70",
                        "256.285",
                        "-15.15",
                        "0.0",
                        Color.FromNonPremultiplied(255, 255, 255, 255),
                        _Element,
                        EBlendState.AlphaBlending,
                        new Vector2(1026, 3787),
                        "2.5"
                        );

                    break;
                // Identical to the plain leaf case except for texture Effects.l_01 and position
                // (977, 3639).
                case "Spadajacy lisc klonu":
                    DrawObiect = new TimePointParticle(
                        "Effects.l_01",
                        1,
                        "0.3,8",
                        "0,5.0,6",
                        "0.0",
                        "0.0",
                        "6.8,5",
                        "50.70",
                        "256.285",
                        "-15.15",
                        "0.0",
                        Color.FromNonPremultiplied(255, 255, 255, 255),
                        _Element,
                        EBlendState.AlphaBlending,
                        new Vector2(977, 3639),
                        "2.5"
                        );

                    break;
                // This case and Ozdoba kwiatow differ in the ninth string (265.285 against 85.95),
                // color and position.
                case "Ozdoba trampoliny (magiczny pylek)":
                    DrawObiect = new PointParticle(
                        "Effects.fire_01",
                        10,
                        "0.0",
                        "0,005.0,01",
                        "0.0",
                        "0.0",
                        "3.3,5",
                        "13.20",
                        "265.285",
                        "-35.35",
                        "0.0",
                        Color.FromNonPremultiplied(255, 255, 255, 255),
                        _Element,
                        EBlendState.Additive,
                        new Vector2(3512, 4385)
                        );
                    break;
                case "Ozdoba kwiatow (magiczny pylek)":
                    DrawObiect = new PointParticle(
                        "Effects.fire_01",
                        10,
                        "0.0",
                        "0,005.0,01",
                        "0.0",
                        "0.0",
                        "3.3,5",
                        "13.20",
                        "85.95",
                        "-35.35",
                        "0.0",
                        Color.FromNonPremultiplied(79, 177, 210, 255),
                        _Element,
                        EBlendState.Additive,
                        new Vector2(4048, 4108)
                        );
                    break;
                // Sets both a nonzero third string (0.2) and a nonzero fifth string (-50.50).
                case "Efekt na mrocznych kolcach":
                    DrawObiect = new PointParticle(
                        "Particles.fire2",
                        30,
                        "0.2",
                        "0,3.0,1",
                        "-50.50",
                        "0.0",
                        "0,8.1",
                        "5.10",
                        "75.105",
                        "-100.100",
                        "0.0",
                        Color.FromNonPremultiplied(34, 79, 96, 255),
                        _Element,
                        EBlendState.Additive,
                        new Vector2(5274, 2895)
                        );
                    break;
                // As with Portal, only the fourth string and the position differ, and this one
                // sits at X 5758.
                case "Ozdoba portalu":
                    DrawObiect = new PointParticle(
                        "Particles.wind4",
                        2,
                        "0,9.4,9",
                        "0,3.0,6",
                        "0.0",
                        "0.0",
                        "2.4,5",
                        "0.0",
                        "0.360",
                        "0.0",
                        "0.0",
                        Color.FromNonPremultiplied(107, 218, 250, 255),
                        _Element,
                        EBlendState.Additive,
                        new Vector2(5758, 1376)
                        );
                    break;
                // A third TimePointParticle with the same trailing 2.5 as the leaves, but with
                // Additive where the leaves use AlphaBlending.
                case "Banka unoszaca sie do gory":
                    DrawObiect = new TimePointParticle(
                        "Particles.bubble1",
                        1,
                        "0.0",
                        "0,6.0,8",
                        "0.0",
                        "0.0",
                        "2.4,5",
                        "50.100",
                        "85.95",
                        "0.0",
                        "0.0",
                        Color.FromNonPremultiplied(255, 255, 255, 255),
                        _Element,
                        EBlendState.Additive,
                        new Vector2(779, 4328),
                        "2.5"
                        );
                    break;

                // Passes Poin: Iskry1 as the thirteenth argument instead of _Element. The X
                // position 1 * 150 + 8 evaluates to 158.
                case "Kulki swiecace":
                    DrawObiect = new PointParticle(
                        "Effects.light_01",
                        10,
                        "0.0",
                        "0,05.0,1",
                        "-10.10",
                        "-10.10",
                        "4.6,5",
                        "20.50",
                        "75.105",
                        "-110.110",
                        "0.0",
                        Color.FromNonPremultiplied(255, 255, 255, 255),
                        "Poin: Iskry1",
                        EBlendState.Additive,
                        new Vector2(1 * 150 + 8, 4526)
                        );
                    break;
                // Passes Point: Dym szeroki instead of _Element, a label that also appears in the
                // preset list.
                case "Kulki bunczita":
                    DrawObiect = new PointParticle(
                        "Effects.light_01",
                        20,
                        "0.0",
                        "0,03.0,08",
                        "0.30",
                        "0.10",
                        "1.4",
                        "2.30",
                        "0.360",
                        "-150.150",
                        "-100.100",
                        Color.FromNonPremultiplied(240, 138, 0, 255),
                        "Point: Dym szeroki",
                        EBlendState.Additive,
                        new Vector2(847, 1514)
                        );
                    break;
                // Builds the same particle as Kulki bunczita, with all fifteen trailing arguments
                // identical, including position (847, 1514). Three extra arguments come first: the
                // key again, 1f and Color.White. Keeping the pair alike means editing both.
                case "Kulki bunczita Light":
                    DrawObiect = new PointLightParticle(
                        "Effects.light_01",
                        1f,
                        Color.White,
                        "Effects.light_01",
                        20,
                        "0.0",
                        "0,03.0,08",
                        "0.30",
                        "0.10",
                        "1.4",
                        "2.30",
                        "0.360",
                        "-150.150",
                        "-100.100",
                        Color.FromNonPremultiplied(240, 138, 0, 255),
                        "Point: Dym szeroki",
                        EBlendState.Additive,
                        new Vector2(847, 1514)
                        );
                    break;

                // Variables declared in a case share the whole switch's scope, so a second screen
                // case would need a name other than a1. Like the Autumn screen cases, this one is
                // added to EditedObiects on the selected layer at once and leaves DrawObiect null.
                case "Screen - Padajacy deszcz":
                    ScreenParticle a1 = new ScreenParticle("Particles.rain4.png_0", 250, "0.0", "0,9.1,1", "0.0", "0.0", "4.8,5", "400.600", "270.270", "-700.700", "0.0", Color.FromNonPremultiplied(61, 61, 61, 250), "Screen: deszcz1", EBlendState.Additive, new Vector2(645, -94));
                    a1.SceneLayer = EditorControl.SelectedLayer;
                    EditorControl.EditedObiects.AddObiect(a1);
                    CurrentEditor.ParticleRefresh();
                    break;
            }
            // Reached only by point cases, because the screen case and unknown labels leave
            // DrawObiect null.
            if (DrawObiect != null)
            {

                // Outside mark mode, MarkerObiect keeps its earlier value, and the grid below
                // shows that value instead of the new object.
                if (AdSetMarkMode())
                {
                    if (EditorControl.SelectedType == ESceneState.BgSelected)
                    {
                        // Every object reaching this branch must implement IObiect. ID 7 objects
                        // must be PointParticle and ID 10 objects TimePointParticle, or the casts
                        // throw InvalidCastException.
                        IObiect tempObiect = ((IObiect)DrawObiect);
                        // tempObiect still points at the original after DrawObiect is replaced, so
                        // the second test reads the original ID. Trace: ID 7 converts and sets the
                        // marker, then the ID 10 test fails and its else re-sets the same
                        // converted object. ID 10 first sets the original as marker, then replaces
                        // it with the converted one. Any other ID ends with the original.
                        if (tempObiect.ID == 7)
                        {
                            DrawObiect = ((PointParticle)DrawObiect).ConvertParticle();
                            EditorControl.MarkerObiect = DrawObiect;
                        }
                        else
                        {
                            EditorControl.MarkerObiect = DrawObiect;
                        }

                        if (tempObiect.ID == 10)
                        {
                            DrawObiect = ((TimePointParticle)DrawObiect).ConvertParticle();
                            EditorControl.MarkerObiect = DrawObiect;
                        }
                        else
                        {
                            EditorControl.MarkerObiect = DrawObiect;
                        }

                    }
                    else EditorControl.MarkerObiect = DrawObiect;
                }
                // Shows the marker in the property grid whenever a point object was built, even
                // when mark mode was not entered.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }
    }
}
