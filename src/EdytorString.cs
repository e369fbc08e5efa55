/*
 * Borderless text-entry dialog whose two buttons close it with OK or Cancel; the caller reads the
 * public MyText box after ShowDialog returns.
 */
using System;
using System.Windows.Forms;

namespace Cleaner
{
    public partial class EdytorString : Form
    {
        public System.Windows.Forms.TextBox MyText;
        public EdytorString()
        {
            InitializeComponent();

            MyString.DialogResult = System.Windows.Forms.DialogResult.OK;
            button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;

    
        }

        private void EdytorString_Load(object sender, EventArgs e)
        {

            // Places the form's right edge 10 px right of the cursor and its top 10 px below,
            // overriding the centred start position.
            this.Left = Cursor.Position.X - this.Width + 10;
            this.Top = Cursor.Position.Y + 10;
        }

        private void EdytorString_Paint(object sender, PaintEventArgs e)
        {
                      
        }
    }
}
