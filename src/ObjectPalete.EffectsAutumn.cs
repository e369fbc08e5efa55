/*
 * Fills the effects list with four autumn entries and turns a chosen label into a scene object.
 * The parameterless EfLoad_zl_n clears EfList and adds label and key pairs, and the string
 * overload switches on the same labels. The three screen entries are built and added straight to
 * EditorControl.EditedObiects on the selected layer. The point entry instead goes through mark
 * mode and becomes EditorControl.MarkerObiect, converted first when a background is selected, and
 * is then shown in CurrentEditor.ObiectGrid.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Color = Microsoft.Xna.Framework.Color;

namespace Cleaner
{
    partial class ObjectPalete : Form
    {
        private void EfLoad_zl_n()
        {
            // Each label added below must match a case in the string overload character for
            // character, because a C# string switch compares ordinally and case-sensitively. The
            // second argument is the same key that the case passes first to its constructor.
            ClearList(EfList);

            AddListViewItem(EfList, "Chmury Screen 1", "Mountain.cloud02");
            AddListViewItem(EfList, "Chmury Screen 2", "Mountain.cloud");
            AddListViewItem(EfList, "Chmury Screen 3", "Mountain.cloud01");
            AddListViewItem(EfList, "Efekt dynia odbijajaca", "Effects.light_01");
        }
        /// <summary>
        /// A label that matches no case leaves DrawObiect null, and the call then does nothing.
        /// </summary>
        private void EfLoad_zl_n(string _Element)
        {
            IDrawAbleComponent DrawObiect = null;

            switch (_Element)
            {

                // The three cloud cases differ only in their first string argument, and all the
                // rest, including new Vector2(-300, 360), is identical. Keeping them alike means
                // editing all three.
                case "Chmury Screen 1":
                    ScreenParticle a1 = new ScreenParticle(
                         "Mountain.cloud02",
                         5,
                         "0.0",
                         "0,5.1",
                         "0.0",
                         "0.0",
                         "8.8,5",
                         "500.700",
                         "0.0",
                         "0.0",
                         "-400.400",
                         Color.FromNonPremultiplied(255, 255, 255, 255),
                         "Screen: wiatr prawo",
                         EBlendState.AlphaBlending,
                         new Vector2(-300,360)
                         );
                    // Screen particles skip mark mode. DrawObiect stays null, the object joins the
                    // selected layer at once, and ParticleRefresh runs after the add, so nothing
                    // reaches the property grid.
                    a1.SceneLayer = EditorControl.SelectedLayer;
                    EditorControl.EditedObiects.AddObiect(a1);
                    CurrentEditor.ParticleRefresh();
                    break;
                case "Chmury Screen 2":
                    ScreenParticle a2 = new ScreenParticle(
                         "Mountain.cloud",
                         5,
                         "0.0",
                         "0,5.1",
                         "0.0",
                         "0.0",
                         "8.8,5",
                         "500.700",
                         "0.0",
                         "0.0",
                         "-400.400",
                         Color.FromNonPremultiplied(255, 255, 255, 255),
                         "Screen: wiatr prawo",
                         EBlendState.AlphaBlending,
                         new Vector2(-300, 360)
                         );
                    a2.SceneLayer = EditorControl.SelectedLayer;
                    EditorControl.EditedObiects.AddObiect(a2);
                    CurrentEditor.ParticleRefresh();
                    break;
                case "Chmury Screen 3":
                    ScreenParticle a3 = new ScreenParticle(
                         "Mountain.cloud01",
                         5,
                         "0.0",
                         "0,5.1",
                         "0.0",
                         "0.0",
                         "8.8,5",
                         "500.700",
                         "0.0",
                         "0.0",
                         "-400.400",
                         Color.FromNonPremultiplied(255, 255, 255, 255),
                         "Screen: wiatr prawo",
                         EBlendState.AlphaBlending,
                         new Vector2(-300,360)
                         );
                    a3.SceneLayer = EditorControl.SelectedLayer;
                    EditorControl.EditedObiects.AddObiect(a3);
                    CurrentEditor.ParticleRefresh();
                    break;
                case "Efekt dynia odbijajaca":
                    // Only this case assigns DrawObiect, so only it reaches the marker block
                    // below.
                    DrawObiect = new PointParticle(
                    "Effects.light_01",
                    10,
                    "0.0",
                    "0,05.0,1",
                    "0.0",
                    "0.0",
                    "0,7.1,5",
                    "130.200",
                    "89.91",
                    "-65.65",
                    "0.0",
                    Color.FromNonPremultiplied(64, 176, 176, 184),
                    "Ozdoba kwiatow (magiczny pylek)",
                    EBlendState.Additive,
                    new Vector2(9161, 4838)
                    );
                    break;

            }
            if (DrawObiect != null)
            {

                // When AdSetMarkMode() is false, MarkerObiect is not touched, so the grid below
                // shows the marker that was already set instead of this new object.
                if (AdSetMarkMode())
                {
                    if (EditorControl.SelectedType == ESceneState.BgSelected)
                    {
                        // tempObiect keeps the original reference, so both ID checks read the
                        // original ID. Trace: ID 7 converts, then the ID 10 test fails and its
                        // else re-sets the converted object. ID 10 first sets the original, then
                        // converts it. Any other ID keeps the original. ID 7 objects must be
                        // PointParticle and ID 10 objects TimePointParticle, or the casts throw.
                        IObiect tempObiect = ((IObiect)DrawObiect);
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
                // Runs whenever DrawObiect was built, even outside mark mode.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }
       
    }
}
