using System;
using System.Windows.Forms;

namespace Cleaner
{
    /// <summary>
    /// Rozmiar i typ nowego levelu. OK zapisuje wartosci w Editor.LevelWidth, LevelHeight i LvType;
    /// Anuluj zostawia zera, ktore nowyLevel wyzerowal przed ShowDialog, wiec level nie powstaje.
    /// </summary>
    public partial class LevelSize : Form
    {
        Editor CurrentEditor;

        public LevelSize(Editor _Editor)
        {
            InitializeComponent();

            CurrentEditor = _Editor;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            CurrentEditor.LevelWidth = (int)LvWidth.Value;
            CurrentEditor.LevelHeight = (int)LvHeight.Value;
            CurrentEditor.LvType = TwoWorlds.Checked ? ELevelType.TwoWorld : ELevelType.OneWorld;
            Close();
        }
    }
}
