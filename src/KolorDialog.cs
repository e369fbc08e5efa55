using System.Windows.Forms;

namespace Cleaner {
	/// <summary>
	/// Delegat Dialogu Kolorów
	/// </summary>
	public delegate void KolorDialogDelegate( KolorDialog _arg );
}
