/*
 * Turns picks in the palette's effect and element lists into editor objects. EfCombo's index picks
 * a family of presets. EfRefreshList fills EfList through that family's loader with no arguments,
 * and a click on an item sends the item's text to EfCreateObiect, which calls the same family's
 * string-taking loader. In the family at index 8, screen-wide particles go straight into
 * EditorControl.EditedObiects on the selected layer. Point-style particles and textures instead
 * become EditorControl.MarkerObiect, and CurrentEditor.ObiectGrid shows that object. The element
 * section follows the same list-then-create pattern for a lever and moving or vanishing floors.
 */
using System;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    public partial class ObjectPalete : Form
    {
        #region "GENEROWANIE OBIEKTU NA PODSTAWIE FILTRÓW"
        /// <summary>
        /// Builds the particle preset whose menu text is _Element. It works in one of two ways:
        /// screen-wide presets (ScreenParticle, TimeScreenParticle) are added to the scene at once
        /// and leave Type null, while point-style presets set Type and go through the marker logic
        /// after the switch. Text that matches no case leaves Type null, so nothing happens.
        /// </summary>
        private void EfLoad_r_n(string _Element)
        {                         //   _Element ,                    50,   0.0,    0,02.0, 09,        0.0,   0.0,             4.8, 5, 130.200, 240.320, -700.700,       0.0,
            // Stays null for every case that adds its object directly, which is what makes the
            // marker block below skip those presets.
            IDrawAbleComponent Type = null;
            switch (_Element)
            {
                // Case labels must match the item text exactly, including spaces and Polish
                // diacritics, or the switch falls through silently.
                case "Menu: Screen lawa":
                    // The numeric settings are passed as strings in the format the particle
                    // constructors take, such as "130.200" or "0,02.0,09". Copy an existing preset
                    // when adding a new one, because that format is set by the constructors, not
                    // here.
                    ScreenParticle Screen_P1 = new ScreenParticle("Effects.fire_01", 50, "0.0", "0,02.0,09", "0.0", "0.0", "4.8,5", "130.200", "240.320", "-700.700", "0.0", Color.FromNonPremultiplied(255, 255, 255, 255), _Element, EBlendState.Additive, new Vector2(645, -94));
                    // The layer is assigned before the object is added, so it lands on whichever
                    // layer the editor has selected at the moment of the click.
                    Screen_P1.SceneLayer = EditorControl.SelectedLayer;
                    // Screen-wide effects skip the marker step entirely: they join the edited
                    // objects as soon as the item is clicked.
                    EditorControl.EditedObiects.AddObiect(Screen_P1);
                    // The particle view is refreshed after each direct add so the new screen
                    // effect shows without any other action.
                    CurrentEditor.ParticleRefresh();
                    break;
                case "TimeScreen: Efekt sniegu":
                    // TimeScreenParticle takes the same arguments as ScreenParticle plus one more
                    // trailing string, here "15.25".
                    TimeScreenParticle TimeScreen_P1 = new TimeScreenParticle("Effects.fire_01", 50, "0.0", "0,02.0,09", "0.0", "0.0", "4.8,5", "130.200", "240.320", "-700.700", "0.0", Color.FromNonPremultiplied(255, 255, 255, 255), _Element, EBlendState.Additive, new Vector2(645, -94), "15.25");
                    TimeScreen_P1.SceneLayer = EditorControl.SelectedLayer;
                    EditorControl.EditedObiects.AddObiect(TimeScreen_P1);
                    CurrentEditor.ParticleRefresh();
                    break;
                case "Menu: Point dym":
                    // Point-style presets are placed at GetPosition() and only stored in Type;
                    // they reach the scene later through the marker, not here.
                    Type = new PointParticle("Effects.fog_01", 50, "0.0", "0,02.0,09", "0.0", "0.0", "4.8,5", "130.200", "240.320", "-700.700", "0.0", Color.FromNonPremultiplied(255, 255, 255, 255), _Element, EBlendState.Additive, GetPosition());
                    break;
                case "TimePoint: Dymc":
                    // Gets exactly the same arguments as the "TimePoint: Dym" case below, so both
                    // menu texts produce identical objects.
                    Type = new TimePointParticle("Effects.fog_01", 50, "0.0", "0,1.0,3", "0.0", "0.0", "2.4,5", "50.100", "85.95", "0.0", "0.0", Color.FromNonPremultiplied(255, 255, 255, 255), _Element, EBlendState.Additive, GetPosition(), "3.55");
                    break;
                case "Screen: Liście brzozy":
                    // From here on, several presets pass a fixed name literal instead of _Element,
                    // such as "Screen: Liscie brzozy". The object's stored name can therefore
                    // differ from the list text that created it.
                    ScreenParticle Screen_P2 = new ScreenParticle("Effects.l_04", 20, "1.5", "0,7.0,9", "40.50", "0.0", "8.8,5", "130.200", "240.320", "-1000.700", "0.0", Color.FromNonPremultiplied(255, 150, 150, 255), "Screen: Liscie brzozy", EBlendState.AlphaBlending, new Vector2(640, -94));
                    Screen_P2.SceneLayer = EditorControl.SelectedLayer;
                    EditorControl.EditedObiects.AddObiect(Screen_P2);
                    CurrentEditor.ParticleRefresh();
                    break;
                case "Screen: Śnieg1":
                    // Color.FromNonPremultiplied scales RGB by alpha, so (255, 255, 255, 120)
                    // becomes (120, 120, 120, 120). That dims the Additive snow as well as making
                    // it translucent.
                    ScreenParticle Screen_P3 = new ScreenParticle("Particles.snieg.png_3", 150, "0.5", "0,3.0,5", "0.0", "0.0", "8.8,5", "200.300", "220.320", "-700.700", "0.0", Color.FromNonPremultiplied(255, 255, 255, 120), "Screen: snieg1", EBlendState.Additive, new Vector2(645, -94));
                    Screen_P3.SceneLayer = EditorControl.SelectedLayer;
                    EditorControl.EditedObiects.AddObiect(Screen_P3);
                    CurrentEditor.ParticleRefresh();
                    break;
                case "Screen: Śnieg2":
                    ScreenParticle Screen_P4 = new ScreenParticle("Particles.snow2.png_4", 150, "0.5", "0,5.0,9", "0.0", "0.0", "4.8,5", "200.300", "230.310", "-700.700", "0.0", Color.FromNonPremultiplied(255, 255, 255, 120), "Screen: snieg2", EBlendState.Additive, new Vector2(645, -94));
                    Screen_P4.SceneLayer = EditorControl.SelectedLayer;
                    EditorControl.EditedObiects.AddObiect(Screen_P4);
                    CurrentEditor.ParticleRefresh();
                    break;
                case "Screen: Śnieg3":
                    ScreenParticle Screen_P5 = new ScreenParticle("Particles.snow3.png_5", 150, "0.5", "0,8.1,2", "0.0", "0.0", "8.8,5", "200.300", "240.300", "-700.700", "0.0", Color.FromNonPremultiplied(255, 255, 255, 120), "Screen: snieg3", EBlendState.Additive, new Vector2(645, -94));
                    Screen_P5.SceneLayer = EditorControl.SelectedLayer;
                    EditorControl.EditedObiects.AddObiect(Screen_P5);
                    CurrentEditor.ParticleRefresh();
                    break;
                case "Screen: Śnieg4":
                    ScreenParticle Screen_P6 = new ScreenParticle("Particles.snow4.png_6", 150, "0.3", "0,5.0,9", "0.0", "0.0", "8.8,5", "250.350", "250.290", "-700.700", "0.0", Color.FromNonPremultiplied(255, 255, 255, 120), "Menu: Screen snieg4", EBlendState.Additive, new Vector2(645, -94));
                    Screen_P6.SceneLayer = EditorControl.SelectedLayer;
                    EditorControl.EditedObiects.AddObiect(Screen_P6);
                    CurrentEditor.ParticleRefresh();
                    break;
                case "Screen: Bańki lecące w dół i wybuchające":
                    ScreenParticle Screen_P7 = new ScreenParticle("Particles.bubble1", 25, "0.0", "0,5.1", "0.0", "0.0", "3.10", "80.130", "240.320", "-700.700", "0.0", Color.FromNonPremultiplied(255, 255, 255, 125), "Screen: banki wybuchajace", EBlendState.Additive, new Vector2(645, -94));
                    Screen_P7.SceneLayer = EditorControl.SelectedLayer;
                    EditorControl.EditedObiects.AddObiect(Screen_P7);
                    CurrentEditor.ParticleRefresh();
                    break;
                case "Screen: Liście grabu":
                    ScreenParticle Screen_P8 = new ScreenParticle("Effects.l_03", 20, "1.6", "0,7.0,9", "10.200", "0.0", "7.8,5", "220.300", "240.320", "-1100.700", "0.0", Color.FromNonPremultiplied(200, 160, 200, 255), "Screen: liscie grabu", EBlendState.AlphaBlending, new Vector2(645, -94));
                    Screen_P8.SceneLayer = EditorControl.SelectedLayer;
                    EditorControl.EditedObiects.AddObiect(Screen_P8);
                    CurrentEditor.ParticleRefresh();
                    break;
                case "Screen: Liście debu":
                    ScreenParticle Screen_P9 = new ScreenParticle("Effects.l_8", 50, "1.10", "0,8.1", "30.50", "0.0", "8.8,5", "130.300", "240.320", "-1000.700", "0.0", Color.FromNonPremultiplied(255, 150, 150, 255), "Screen: liscie debu", EBlendState.AlphaBlending, new Vector2(645, -94));
                    Screen_P9.SceneLayer = EditorControl.SelectedLayer;
                    EditorControl.EditedObiects.AddObiect(Screen_P9);
                    CurrentEditor.ParticleRefresh();
                    break;
                case "Screen: Liście klonu":
                    ScreenParticle Screen_P10 = new ScreenParticle("Effects.l_01", 50, "2.6", "0,8.1", "30.60", "0.0", "8.8,5", "130.200", "240.320", "-1000.700", "0.0", Color.FromNonPremultiplied(255, 180, 255, 255), "Screen: liscie klonu", EBlendState.AlphaBlending, new Vector2(645, -94));
                    Screen_P10.SceneLayer = EditorControl.SelectedLayer;
                    EditorControl.EditedObiects.AddObiect(Screen_P10);
                    CurrentEditor.ParticleRefresh();
                    break;
                case "Screen: Wiatr w lewo":
                    // This screen preset starts at (-300, 360) rather than the (645, -94) or (640,
                    // -94) the other screen presets use, and it has a non-zero last range
                    // ("-400.400").
                    ScreenParticle Screen_P11 = new ScreenParticle("Particles.wind", 50, "0.0", "7.9", "0.0", "0.0", "8.8,5", "500.700", "0.0", "0.0", "-400.400", Color.FromNonPremultiplied(255, 255, 255, 255), "Screen: wiatr prawo", EBlendState.Additive, new Vector2(-300, 360));
                    Screen_P11.SceneLayer = EditorControl.SelectedLayer;
                    EditorControl.EditedObiects.AddObiect(Screen_P11);
                    CurrentEditor.ParticleRefresh();
                    break;
                case "Screen: Deszcz1":
                    ScreenParticle Screen_P12 = new ScreenParticle("Particles.rain4.png_0", 500, "0.0", "0,9.1,1", "0.0", "0.0", "4.8,5", "400.600", "270.270", "-700.700", "0.0", Color.FromNonPremultiplied(125, 125, 125, 125), "Screen: deszcz1", EBlendState.AlphaBlending, new Vector2(645, -94));
                    Screen_P12.SceneLayer = EditorControl.SelectedLayer;
                    EditorControl.EditedObiects.AddObiect(Screen_P12);
                    CurrentEditor.ParticleRefresh();
                    break;
                case "Screen: Deszcz2":
                    ScreenParticle Screen_P13 = new ScreenParticle("Particles.rain3.png_1", 400, "0.0", "0,9.1,2", "0.0", "0.0", "4.8,5", "400.600", "270.270", "-700.700", "0.0", Color.FromNonPremultiplied(255, 255, 255, 255), "Screen: deszcz2", EBlendState.Additive, new Vector2(645, -94));
                    Screen_P13.SceneLayer = EditorControl.SelectedLayer;
                    EditorControl.EditedObiects.AddObiect(Screen_P13);
                    CurrentEditor.ParticleRefresh();
                    break;
                case "Point: Iskry1":
                    // The two spark presets differ only in the ninth argument ("-90.90" against
                    // "-10.10"). The name stored here is the literal "Poin: Iskry1", not the case
                    // text.
                    Type = new PointParticle("Effects.fire_01", 10, "0.0", "0,005.0,01", "-50.50", "0.0", "1.1,5", "130.200", "75.105", "-90.90", "0.0", Color.FromNonPremultiplied(255, 255, 255, 255), "Poin: Iskry1", EBlendState.Additive, GetPosition());
                    break;
                case "Point: Iskry2":
                    Type = new PointParticle("Effects.fire_01", 10, "0.0", "0,005.0,01", "-50.50", "0.0", "1.1,5", "130.200", "75.105", "-10.10", "0.0", Color.FromNonPremultiplied(255, 255, 255, 255), "Point: Iskry2", EBlendState.Additive, GetPosition());
                    break;
                case "Point: Dym szeroki":
                    Type = new PointParticle("Effects.fog_01", 6, "0.0", "0,08.0,3", "0.0", "0.0", "1.2,5", "2.14", "85.95", "-70.70", "-20.20", Color.FromNonPremultiplied(255, 255, 255, 255), "Point: Dym szeroki", EBlendState.AlphaBlending, GetPosition());
                    break;
                case "Point: Dym zwykły":
                    Type = new PointParticle("Effects.fog_01", 50, "0.0", "0,08.0,3", "0.0", "0.0", "1.2,5", "70.100", "85.95", "0.0", "0.0", Color.FromNonPremultiplied(252, 213, 158, 255), "Point: Dym zwykły", EBlendState.AlphaBlending, GetPosition());
                    break;
                case "Point: Dym z ciasta":
                    Type = new PointParticle("Effects.fog_01", 25, "0.0", "0,1.0,25", "0.0", "0.0", "1.2", "70.100", "80.100", "0.0", "0.0", Color.FromNonPremultiplied(252, 213, 158, 255), "Point: Dym z ciasta", EBlendState.AlphaBlending, GetPosition());
                    break;
                case "Point: Kropla spadająca":
                    Type = new PointParticle("Particles.rain4.png_4", 2, "0.0", "1.1,3", "0.0", "0.0", "4.8,5", "600.700", "270.270", "0.0", "0.0", Color.FromNonPremultiplied(255, 255, 255, 255), "Point: Kropla spadająca", EBlendState.Additive, GetPosition());
                    break;
                case "Point: Bańki unoszące się w górę":
                    Type = new PointParticle("Particles.bubble1", 3, "0.0", "0,3.0,4", "0.0", "0.0", "1,6.3,6", "10.20", "80.100", "-30.30", "0.0", Color.FromNonPremultiplied(255, 255, 255, 120), "Point: banki unoszace", EBlendState.Additive, GetPosition());
                    break;
                case "Point: Miejscowa mgła":
                    Type = new PointParticle("Particles.wind", 2, "0.0", "1,1.2", "0.0", "0.0", "2.4", "3.8", "240.320", "-20.20", "0.0", Color.FromNonPremultiplied(255, 255, 255, 255), "Miejscowa mgła", EBlendState.Additive, GetPosition());
                    break;
                case "Point: Śnieg z chmury1":
                    Type = new PointParticle("Particles.snow5.png_6", 30, "1.5", "0,2.0,7", "0.0", "0.0", "3.4,5", "50.100", "260.280", "-100.100", "0.0", Color.FromNonPremultiplied(255, 255, 255, 120), "Point: snieg z chmurki", EBlendState.Additive, GetPosition());
                    break;
                case "Point: Śnieg z chmury2":
                    Type = new PointParticle("Particles.snieg.png_9", 30, "1.5", "0,2.0,4", "0.0", "0.0", "3.4,5", "50.100", "260.280", "-100.100", "0.0", Color.FromNonPremultiplied(255, 255, 255, 120), "Point: snieg z chmurki", EBlendState.Additive, GetPosition());
                    break;
                case "Point: Dym rozchodzący się na boki powoli – efekt mgły":
                    Type = new PointParticle("Particles.wind3", 10, "0.0", "1.1", "0.0", "0.0", "4.8,5", "13.20", "0.360", "-100.100", "0.0", Color.FromNonPremultiplied(255, 255, 255, 255), "Point: dym", EBlendState.Additive, GetPosition());
                    break;
                case "Point: Dym unoszący się powoli do góry – efekt mgły":
                    Type = new PointParticle("Particles.wind3", 10, "0.0", "0,7.0,9", "0.0", "0.0", "4.8,5", "13.20", "90.90", "-100.100", "0.0", Color.FromNonPremultiplied(255, 255, 255, 255), "Point: dym mgla", EBlendState.Additive, GetPosition());
                    break;
                case "TimePoint: Dym":
                    Type = new TimePointParticle("Effects.fog_01", 50, "0.0", "0,1.0,3", "0.0", "0.0", "2.4,5", "50.100", "85.95", "0.0", "0.0", Color.FromNonPremultiplied(255, 255, 255, 255), _Element, EBlendState.Additive, GetPosition(), "3.55");
                    break;
                case "Explosion Particle":
                    // This preset is created at the fixed position (285, 4514) instead of
                    // GetPosition(), so it does not appear where the other point presets do.
                    Type = new ExplosionParticle("Particles.wind4", 5, "0.0", "0,1.0,12", "0.0", "0.0", "0,1.0,3", "0.0", "180.360", "-20.20", "0.0", Color.FromNonPremultiplied(148, 125, 92, 150), "Dym z zapalki", EBlendState.AlphaBlending, new Vector2(285, 4514));
                    break;
            }

            // Only point-style presets reach this block; screen presets were already added and
            // left Type null.
            if (Type != null)
            {
                // AdSetMarkMode() decides whether the new object replaces the marker. When it
                // returns false the marker keeps its old value, and the grid below shows that old
                // object.
                if (AdSetMarkMode())
                    if (EditorControl.SelectedType == ESceneState.BgSelected)
                    {
                        // NewObiect keeps the reference to the object as first created. Both ID
                        // checks below therefore test the original object even after Type has been
                        // replaced by a converted one.
                        IObiect NewObiect = (IObiect)Type;
                        // The ID checks run one after the other, not as a choice of one. For ID 7
                        // the first check converts and stores the result, and the second check's
                        // else stores the same converted object again. For ID 10 the first else
                        // stores the unconverted object, and the second check then replaces it
                        // with the converted one.
                        if (NewObiect.ID == 7)                                    // ID PointParticle
                        {
                            // Conversion happens only when the background is the selected scene
                            // target; with any other selection the particle is used as created.
                            Type = ((PointParticle)Type).ConvertParticle();
                            EditorControl.MarkerObiect = Type;
                        }
                        else EditorControl.MarkerObiect = Type;

                        // Type may already hold a converted PointParticle here, but the test reads
                        // NewObiect.ID, so the cast below runs only when the original object had
                        // ID 10.
                        if (NewObiect.ID == 10)                                    // ID TimePointParticle
                        {
                            // The cast assumes that ID 10 always means a TimePointParticle; an
                            // object with that ID of another class would throw here.
                            Type = ((TimePointParticle)Type).ConvertParticle();
                            EditorControl.MarkerObiect = Type;
                        }
                        else EditorControl.MarkerObiect = Type;
                    }
                    else
                        EditorControl.MarkerObiect = Type;

                // The grid is always pointed at the current marker, whether or not it changed
                // above, so a preset refused by AdSetMarkMode() still refreshes the grid with the
                // previous marker.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }
        /// <summary>
        /// Fills EfList for family 9. The first text of each item is what EfLoad_tp_n(string)
        /// switches on, so a new texture needs a matching entry here and a matching case there.
        /// </summary>
        private void EfLoad_tp_n()
        {
            // The list is cleared first, so switching families replaces the items instead of
            // adding to them.
            ClearList(EfList);
            // The second argument is the texture key shown for the item; creation does not read it
            // back from the list but repeats the same key in the switch below.
            AddListViewItem(EfList, "bubble", "Particles.bubble");
            AddListViewItem(EfList, "bubble1", "Particles.bubble1");
            AddListViewItem(EfList, "fire", "Particles.fire");
            AddListViewItem(EfList, "fire1", "Particles.fire1");
            AddListViewItem(EfList, "rain", "Particles.rain");
            AddListViewItem(EfList, "rain1", "Particles.rain1");
            AddListViewItem(EfList, "smoke", "Particles.smoke");
            AddListViewItem(EfList, "smoke1", "Particles.smoke1");
            AddListViewItem(EfList, "smoke2", "Particles.smoke2");
            AddListViewItem(EfList, "snow", "Particles.snow");
            AddListViewItem(EfList, "snow1", "Particles.snow1");
            AddListViewItem(EfList, "water", "Particles.water");
            AddListViewItem(EfList, "wind1", "Particles.wind1");
            AddListViewItem(EfList, "wind3", "Particles.wind3");
            AddListViewItem(EfList, "wind4", "Particles.wind4");
            AddListViewItem(EfList, "wind5", "Particles.wind5");
            AddListViewItem(EfList, "wind6", "Particles.wind6");
            AddListViewItem(EfList, "wind7", "Particles.wind7");
            AddListViewItem(EfList, "wind8", "Particles.wind8");
            AddListViewItem(EfList, "wind9", "Particles.wind9");
            AddListViewItem(EfList, "fire2", "Particles.fire2");
            AddListViewItem(EfList, "fire3", "Particles.fire3");
            AddListViewItem(EfList, "fire4", "Particles.fire4");
            AddListViewItem(EfList, "fire5", "Particles.fire5");
            AddListViewItem(EfList, "rain2", "Particles.rain2");
            AddListViewItem(EfList, "rain3", "Particles.rain3");
            AddListViewItem(EfList, "rain4", "Particles.rain4");
            AddListViewItem(EfList, "rain5", "Particles.rain5");
            AddListViewItem(EfList, "rain6", "Particles.rain6");
            AddListViewItem(EfList, "smoke3", "Particles.smoke3");
            AddListViewItem(EfList, "snieg", "Particles.snieg");
            AddListViewItem(EfList, "snow2", "Particles.snow2");
            AddListViewItem(EfList, "snow3", "Particles.snow3");
            AddListViewItem(EfList, "snow4", "Particles.snow4");
            AddListViewItem(EfList, "snow5", "Particles.snow5");
            AddListViewItem(EfList, "Gwiazdka", "Particles.star");
            AddListViewItem(EfList, "Lawa 1", "Effects.lava_1");
            AddListViewItem(EfList, "Lawa 2", "Effects.lava_2");
            // The display text and the texture key differ here, so the switch below must use the
            // display text ("Textura Particli Kamien") as its case label, not the key.
            AddListViewItem(EfList, "Textura Particli Kamien", "Cavern_Additives.stone_particle");
            AddListViewItem(EfList, "Textura Particli Water_1", "Cavern_Additives.water_1");
            AddListViewItem(EfList, "Textura Particli Water_2", "Cavern_Additives.water_2");
            AddListViewItem(EfList, "Textura Particli Water_3", "Cavern_Additives.water_3");
            AddListViewItem(EfList, "Textura Particli Water_4", "Particles.water_4");
            AddListViewItem(EfList, "Textura Particli Water_5", "Particles.water_5");
            AddListViewItem(EfList, "Textura Particli Water_6", "Particles.water_6");
            AddListViewItem(EfList, "f1", "Effects.f1");
            AddListViewItem(EfList, "f2", "Effects.f2");

            // These two leaf textures come from the Swamp_Additives set, unlike the Particles,
            // Effects and Cavern_Additives keys above.
            AddListViewItem(EfList, "leaf_1", "Swamp_Additives.leaf_1");
            AddListViewItem(EfList, "leaf_2", "Swamp_Additives.leaf_2");
        }
        /// <summary>
        /// Creates a textured additive object for a family 9 item: each case hands a texture key
        /// and the item text to LoadAdditive. Unknown text leaves Type null and does nothing.
        /// </summary>
        private void EfLoad_tp_n(string _Element)
        {
            // Every case here goes through the marker; unlike the particle loader, none adds to
            // the scene directly and none is converted.
            IDrawAbleComponent Type = null;
            switch (_Element)
            {
                case "leaf_1":
                    // Keys reuse the same names as in the parameterless list so that a listed item
                    // and its created object use the same texture.
                    Type = LoadAdditive("Swamp_Additives.leaf_1", _Element);
                    break;
                case "leaf_2":
                    Type = LoadAdditive("Swamp_Additives.leaf_2", _Element);
                    break;
                case "f1":
                    Type = LoadAdditive("Effects.f1", _Element);
                    break;
                case "f2":
                    Type = LoadAdditive("Effects.f2", _Element);
                    break;
                case "Textura Particli Kamien":
                    Type = LoadAdditive("Cavern_Additives.stone_particle", _Element);
                    break;
                case "Textura Particli Water_1":
                    Type = LoadAdditive("Cavern_Additives.water_1", _Element);
                    break;
                case "Textura Particli Water_2":
                    Type = LoadAdditive("Cavern_Additives.water_2", _Element);
                    break;
                case "Textura Particli Water_3":
                    Type = LoadAdditive("Cavern_Additives.water_3", _Element);
                    break;
                case "Textura Particli Water_4":
                    Type = LoadAdditive("Particles.water_4", _Element);
                    break;
                case "Textura Particli Water_5":
                    Type = LoadAdditive("Particles.water_5", _Element);
                    break;
                case "Textura Particli Water_6":
                    Type = LoadAdditive("Particles.water_6", _Element);
                    break;
                case "Lawa 1":
                    Type = LoadAdditive("Effects.lava_1", _Element);
                    break;
                case "Lawa 2":
                    Type = LoadAdditive("Effects.lava_2", _Element);
                    break;
                case "bubble":
                    Type = LoadAdditive("Particles.bubble", _Element);
                    break;
                case "bubble1":
                    Type = LoadAdditive("Particles.bubble1", _Element);
                    break;
                case "fire":
                    Type = LoadAdditive("Particles.fire", _Element);
                    break;
                case "fire1":
                    Type = LoadAdditive("Particles.fire1", _Element);
                    break;
                case "rain":
                    Type = LoadAdditive("Particles.rain", _Element);
                    break;
                case "rain1":
                    Type = LoadAdditive("Particles.rain1", _Element);
                    break;
                case "smoke":
                    Type = LoadAdditive("Particles.smoke", _Element);
                    break;
                case "smoke1":
                    Type = LoadAdditive("Particles.smoke1", _Element);
                    break;
                case "smoke2":
                    Type = LoadAdditive("Particles.smoke2", _Element);
                    break;
                case "snow":
                    Type = LoadAdditive("Particles.snow", _Element);
                    break;
                case "snow1":
                    Type = LoadAdditive("Particles.snow1", _Element);
                    break;
                case "water":
                    Type = LoadAdditive("Particles.water", _Element);
                    break;
                case "wind":
                    Type = LoadAdditive("Particles.wind", _Element);
                    break;
                case "wind1":
                    Type = LoadAdditive("Particles.wind1", _Element);
                    break;
                case "wind3":
                    Type = LoadAdditive("Particles.wind3", _Element);
                    break;
                case "wind4":
                    Type = LoadAdditive("Particles.wind4", _Element);
                    break;
                case "wind5":
                    Type = LoadAdditive("Particles.wind5", _Element);
                    break;
                case "wind6":
                    Type = LoadAdditive("Particles.wind6", _Element);
                    break;
                case "wind7":
                    Type = LoadAdditive("Particles.wind7", _Element);
                    break;
                case "wind8":
                    Type = LoadAdditive("Particles.wind8", _Element);
                    break;
                case "wind9":
                    Type = LoadAdditive("Particles.wind9", _Element);
                    break;
                case "fire2":
                    Type = LoadAdditive("Particles.fire2", _Element);
                    break;
                case "fire3":
                    Type = LoadAdditive("Particles.fire3", _Element);
                    break;
                case "fire4":
                    Type = LoadAdditive("Particles.fire4", _Element);
                    break;
                case "fire5":
                    Type = LoadAdditive("Particles.fire5", _Element);
                    break;
                case "rain2":
                    Type = LoadAdditive("Particles.rain2", _Element);
                    break;
                case "rain3":
                    Type = LoadAdditive("Particles.rain3", _Element);
                    break;
                case "rain4":
                    Type = LoadAdditive("Particles.rain4", _Element);
                    break;
                case "rain5":
                    Type = LoadAdditive("Particles.rain5", _Element);
                    break;
                case "rain6":
                    Type = LoadAdditive("Particles.rain6", _Element);
                    break;
                case "smoke3":
                    Type = LoadAdditive("Particles.smoke3", _Element);
                    break;
                case "snieg":
                    Type = LoadAdditive("Particles.snieg", _Element);
                    break;
                case "snow2":
                    Type = LoadAdditive("Particles.snow2", _Element);
                    break;
                case "snow3":
                    Type = LoadAdditive("Particles.snow3", _Element);
                    break;
                case "snow4":
                    Type = LoadAdditive("Particles.snow4", _Element);
                    break;
                case "snow5":
                    Type = LoadAdditive("Particles.snow5", _Element);
                    break;
                case "Gwiazdka":
                    Type = LoadAdditive("Particles.star", _Element);
                    break;
            }
            // A null Type means the text matched no case, and the grid is left as it was.
            if (Type != null)
            {
                // As in the particle loader, the marker changes only when AdSetMarkMode() allows
                // it.
                if (AdSetMarkMode())
                    EditorControl.MarkerObiect = Type;

                // The grid shows the marker even when it was not replaced, so it may show an older
                // object.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;

            }
        }
        /// <summary>
        /// Routes a clicked item's text to the creating loader of the family chosen in EfCombo. The
        /// index to loader mapping must stay identical to EfRefreshList, or items would be created
        /// by a loader other than the one that listed them.
        /// </summary>
        public void EfCreateObiect(string _Element)
        {
            // SelectedIndex is turned into a string so it can be matched against "0" to "9". With
            // no selection it is -1, which gives "-1" and ends in the default branch.
            string _ListType = EfCombo.SelectedIndex.ToString();

            // The default label comes first but is only taken when no case matches, so its
            // position does not change which branch runs.
            switch (_ListType)
            {
                default:
                    break;
                case "0":
                    EfLoad_cl_n(_Element);
                    break;
                case "1":
                    EfLoad_zl_n(_Element);
                    break;
                case "2":
                    EfLoad_lt_n(_Element);
                    break;
                case "3":
                    EfLoad_st_n(_Element);
                    break;
                case "4":
                    EfLoad_b_n(_Element);
                    break;
                case "5":
                    EfLoad_gp_n(_Element);
                    break;
                case "6":
                    EfLoad_c_n(_Element);
                    break;
                case "7":
                    EfLoad_wd_n(_Element);
                    break;
                case "8":
                    // Index 8 is the particle preset family implemented above, and index 9 is the
                    // texture family.
                    EfLoad_r_n(_Element);
                    break;
                case "9":
                    EfLoad_tp_n(_Element);
                    break;
            }
        }
        /// <summary>
        /// Refills EfList for the family chosen in EfCombo by calling that family's parameterless
        /// loader; an index outside 0 to 9 leaves the list as it is.
        /// </summary>
        public void EfRefreshList()
        {
            // Uses the same string conversion of SelectedIndex as EfCreateObiect, so both methods
            // resolve the same index to the same family.
            string _ListType = EfCombo.SelectedIndex.ToString();

            switch (_ListType)
            {
                default:
                    break;
                case "0":
                    EfLoad_cl_n();
                    break;
                case "1":
                    EfLoad_zl_n();
                    break;
                case "2":
                    EfLoad_lt_n();
                    break;
                case "3":
                    EfLoad_st_n();
                    break;
                case "4":
                    EfLoad_b_n();
                    break;
                case "5":
                    EfLoad_gp_n();
                    break;
                case "6":
                    EfLoad_c_n();
                    break;
                case "7":
                    EfLoad_wd_n();
                    break;
                case "8":
                    EfLoad_r_n();
                    break;
                case "9":
                    EfLoad_tp_n();
                    break;
            }
        }
        /// <summary>
        /// Changing the family in EfCombo rebuilds the list at once, so the visible items always
        /// belong to the current family.
        /// </summary>
        private void EfCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            EfRefreshList();
        }
        /// <summary>
        /// Takes MouseEventArgs, so it runs on a mouse event rather than the list's selection
        /// change event. It creates an object from whichever item is selected at that moment.
        /// </summary>
        private void EfList_SelectedIndexChanged_1(object sender, MouseEventArgs e)
        {
            // Any exception while creating an object is caught and ignored, so the user sees no
            // message. Steps completed before the throw, such as a direct scene add, are not
            // undone.
            try
            {
                // A click on empty space leaves no item selected; this guard skips creation then.
                if (EfList.SelectedItems.Count > 0)
                {
                    // Only the first selected item is used, and its visible text is the key that
                    // the loaders' switch statements match.
                    EfCreateObiect(EfList.SelectedItems[0].Text);
                }
            }
            catch { }
        }
        #endregion


        #region "ELEMENTOWE"
        /// <summary>
        /// Fills ElList with the lever and floor presets; the first text of each item must match a
        /// case in ElLoad_cl_p(string).
        /// </summary>
        private void ElLoad_cl_p()
        {                //Przyciski i Switche
            // Clearing first keeps the list from collecting duplicate items when it is refilled.
            ClearList(ElList);
            AddListViewItem(ElList, "Przelaczkik - dzwignia", "Forest_Objects.lever_1");
            AddListViewItem(ElList, "Podloga jezdzaca z trawa 2x1", "Forest_Objects.elevator_2x1");
            AddListViewItem(ElList, "Podloga jezdzaca deska 3x1", "Forest_Objects.elevator_3x1");
            AddListViewItem(ElList, "Podloga (deska) znikajaca 2x1", "Forest_Objects.tile_appear_2x1");
            AddListViewItem(ElList, "Podloga (deska) znikajaca 3x1", "Forest_Objects.tile_appear_3x1");
            // The switch floors reuse the same textures as the moving floors above, so only the
            // item text tells the two kinds apart when an object is created.
            AddListViewItem(ElList, "Podloga Switch z trawa 2x1", "Forest_Objects.elevator_2x1");
            AddListViewItem(ElList, "Podloga Switch deska 3x1", "Forest_Objects.elevator_3x1");
        }
        /// <summary>
        /// Creates the lever or floor object for the given item text and makes it the marker when
        /// AdSetMarkMode() allows it; unknown text does nothing.
        /// </summary>
        private void ElLoad_cl_p(string _Element)
        {
            IDrawAbleComponent Type = null;
            switch (_Element)
            {
                case "Przelaczkik - dzwignia":
                    // The lever is the only entry built by LoadSwitcher; every floor goes through
                    // LoadControlObiect instead.
                    Type = LoadSwitcher("Forest_Objects.lever_1", _Element);
                    break;
                case "Podloga jezdzaca z trawa 2x1":
                    // The Type argument picks the class that LoadControlObiect builds:
                    // WalkingFloor here, then TimeFloor and FloorAuto below, each paired with a
                    // texture key.
                    Type = LoadControlObiect("Forest_Objects.elevator_2x1", _Element, typeof(WalkingFloor));
                    break;
                case "Podloga jezdzaca deska 3x1":
                    Type = LoadControlObiect("Forest_Objects.elevator_3x1", _Element, typeof(WalkingFloor));
                    break;
                case "Podloga (deska) znikajaca 2x1":
                    // The vanishing floors use their own tile_appear textures, unlike the switch
                    // floors, which share textures with the moving ones.
                    Type = LoadControlObiect("Forest_Objects.tile_appear_2x1", _Element, typeof(TimeFloor));
                    break;
                case "Podloga (deska) znikajaca 3x1":
                    Type = LoadControlObiect("Forest_Objects.tile_appear_3x1", _Element, typeof(TimeFloor));
                    break;
                case "Podloga Switch z trawa 2x1":
                    // Same texture as the moving 2x1 floor, but built as FloorAuto, so the same
                    // picture gives different behavior.
                    Type = LoadControlObiect("Forest_Objects.elevator_2x1", _Element, typeof(FloorAuto));
                    break;
                case "Podloga Switch deska 3x1":
                    Type = LoadControlObiect("Forest_Objects.elevator_3x1", _Element, typeof(FloorAuto));
                    break;
            }

            // Null means the item text matched no case, and nothing below runs.
            if (Type != null)
            {
                // Without permission from AdSetMarkMode() the new object is dropped and the
                // earlier marker stays.
                if (AdSetMarkMode())
                    EditorControl.MarkerObiect = Type;

                // The grid is refreshed with the marker in either case, matching the other loaders
                // in this class.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }
        #endregion
    }
}
