/*
 * Tool window that, on each StTimer tick (300 ms), rewrites its text with the live counts from
 * EditorControl.Statystyki. It does this only while Scene.SceneMode is EditMode; otherwise the
 * last text stays. Its button also toggles the game's full mode.
 */
using System;
using System.Windows.Forms;

namespace Cleaner
{
    public partial class ScStatistic : Form
    {
        public ScStatistic()
        {
            InitializeComponent();

            // The timer starts as soon as the form is built, not when it is shown.
            StTimer.Enabled = true;
        }

        private void StTimer_Tick(object sender, EventArgs e)
        {
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                string text = "";
                text = "";

                text += "Bierzace statyustyki: \n\n";
                text += "Wszystkie Obiekty: " + EditorControl.Statystyki.DisplayObiects.ToString() + " \n\n";
                text += "Wszystkie Swiatla: " + EditorControl.Statystyki.DisplayLights.ToString() + " \n";
                text += "Wszystkie Layer Obiekty: " + EditorControl.Statystyki.DisplayLayerObiects.ToString() + " \n";
                text += "Wszystkie Paralax Obiekty: " + EditorControl.Statystyki.DisplayParalax.ToString() + " \n";
                text += "Wszystkie Particle: " + EditorControl.Statystyki.Partilces.ToString() + " \n";
                
                St.Text = text;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Toggles first, then reads FULLMODE, so the label shows the state after the switch:
            // FULLMODE true gives "FPS On".
            GameServices.ThisGame.SwitchToFullMode();

            if (GameServices.ThisGame.FULLMODE)
                this.button1.Text = "FPS On";
            else
                this.button1.Text = "FPS Off";
        }
    }
}
