/*
 * A key-binding dialog for the player's six controls. The constructor fills six combo boxes with
 * every XNA Keys value and preselects the current bindings from the shared GameServices.Settings
 * object. Saving copies the six selections back into that same object, persists it with
 * GameServices.SaveSettings and closes. Cancel just closes and leaves the settings untouched.
 */
using System;
using System.Windows.Forms;
using Keys = Microsoft.Xna.Framework.Input.Keys;

namespace Cleaner
{
    /// <summary>
    /// Klawisze gracza z GameServices.Settings, zapisywane przez GameServices.SaveSettings.
    /// </summary>
    public partial class GameKeys : Form
    {
        public Editor CurrentEditor;

        public GameKeys(Editor _Editor)
        {
            InitializeComponent();
            CurrentEditor = _Editor;

            ComboBox[] Boxes = new ComboBox[] { KUp, KDown, KLeft, KRight, KJump, KAction };
            foreach (ComboBox C in Boxes)
            {
                // Items are added before SelectedItem is set below, so each stored key can be
                // matched against an entry in the list; every box gets its own full copy of the
                // enum values.
                foreach (Keys K in Enum.GetValues(typeof(Keys)))
                    C.Items.Add(K);
            }
            KUp.SelectedItem = GameServices.Settings.Up_1;
            KDown.SelectedItem = GameServices.Settings.Down_1;
            KLeft.SelectedItem = GameServices.Settings.Left_1;
            KRight.SelectedItem = GameServices.Settings.Right_1;
            KJump.SelectedItem = GameServices.Settings.Jump;
            KAction.SelectedItem = GameServices.Settings.Action;
        }

        /// <summary>
        /// The player reads the keys in Player.LoadKeyboard, so a player already created keeps the
        /// old ones until it loads them again.
        /// </summary>
        private void Zapisz_Click(object sender, EventArgs e)
        {
            GameServices.Settings.Up_1 = (Keys)KUp.SelectedItem;
            GameServices.Settings.Down_1 = (Keys)KDown.SelectedItem;
            GameServices.Settings.Left_1 = (Keys)KLeft.SelectedItem;
            GameServices.Settings.Right_1 = (Keys)KRight.SelectedItem;
            GameServices.Settings.Jump = (Keys)KJump.SelectedItem;
            GameServices.Settings.Action = (Keys)KAction.SelectedItem;
            // Runs only after all six fields are assigned, so the saved settings hold the whole
            // new set of keys.
            GameServices.SaveSettings();
            Close();
        }

        private void Anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
