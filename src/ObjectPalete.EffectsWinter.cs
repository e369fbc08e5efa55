/*
 * Clears EfList and, given a label, builds nothing, because the switch has no cases. DrawObiect
 * stays null, so no call reaches the marker block or changes CurrentEditor.ObiectGrid.
 */
using System.Windows.Forms;
using Microsoft.Xna.Framework;

namespace Cleaner
{
    partial class ObjectPalete : Form
    {
        private void EfLoad_lt_n()
        {
            ClearList(EfList);
        }
        private void EfLoad_lt_n(string _Element)
        {
            IDrawAbleComponent DrawObiect = null;

            switch (_Element)
            {
            }
            if (DrawObiect != null)
            {

                if (AdSetMarkMode())
                {
                    // Holds the same background conversion as the Forest loader. With a background
                    // selected, an ID 7 object is replaced by its PointParticle ConvertParticle()
                    // result and an ID 10 object by its TimePointParticle result before it becomes
                    // the marker. Objects with any other ID are kept as built.
                    if (EditorControl.SelectedType == ESceneState.BgSelected)
                    {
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
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }
    }
}
