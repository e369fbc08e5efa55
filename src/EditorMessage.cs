using System.Windows.Forms;

namespace Cleaner
{
    /// <summary>
    /// Okno z tekstem do odczytu i skopiowania (np. wygenerowany konstruktor czasteczek).
    /// </summary>
    public partial class EditorMessage : Form
    {
        public System.Windows.Forms.TextBox Message;

        public EditorMessage()
        {
            InitializeComponent();
        }
    }
}
