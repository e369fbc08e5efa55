/*
 * Clears EfList. For a label, the switch has no cases, so DrawObiect stays null and each call ends
 * without changing MarkerObiect or CurrentEditor.ObiectGrid. Mark mode here assigns the object
 * directly, with no background conversion.
 */
using System.Windows.Forms;
using Microsoft.Xna.Framework;

namespace Cleaner
{
    partial class ObjectPalete : Form
    {
        private void EfLoad_st_n()
        {
            ClearList(EfList);
        }
        private void EfLoad_st_n(string _Element)
        {
            IDrawAbleComponent DrawObiect = null;

            switch (_Element)
            {
            }
            if (DrawObiect != null)
            {

                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = DrawObiect;
                }
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }
    }
}
