using System.Windows.Forms;

namespace Cleaner {
	/// <summary>
	/// Delegat Dialogu Kolorów
	/// </summary>
	public delegate void KolorDialogDelegate( KolorDialog _arg );

	/// <summary>
	/// Dialog Kolorów. Okno niemodalne, jedno na edytor (EditorControl.ColorWindow): OK i Anuluj
	/// chowają je i wywołują callback; po Anuluj SelectedColor wraca do koloru startowego.
	/// </summary>
	public partial class KolorDialog : Form {
		private KolorDialogDelegate Callback;
		private System.Drawing.Color StartColor;
		// Blocks the control handlers while ShowColor sets the other controls.
		private bool Updating;

		public System.Drawing.Color SelectedColor { get; private set; }
		public bool IsCancel { get; private set; }

		public KolorDialog() {
			InitializeComponent();
		}

		public void ShowKolorDialog( Form owner, System.Drawing.Color color, KolorDialogDelegate callback, string title ) {
			Callback = callback;
			StartColor = color;
			Text = title;
			ShowColor( color, true, true );
			if( !Visible )
				Show( owner );
			else
				Activate();
		}

		private void ShowColor( System.Drawing.Color color, bool _Hsb, bool _Rgb ) {
			Updating = true;
			SelectedColor = System.Drawing.Color.FromArgb( color.R, color.G, color.B );
			Preview.BackColor = SelectedColor;
			if( _Hsb ) {
				ColorHsb hsb = new ColorHsb( SelectedColor );
				Hue.Value = hsb.Hue;
				Saturation.Value = hsb.Saturation;
				Brightness.Value = hsb.Brightness;
			}
			if( _Rgb ) {
				ValueR.Value = SelectedColor.R;
				ValueG.Value = SelectedColor.G;
				ValueB.Value = SelectedColor.B;
			}
			Updating = false;
		}

		private void Hsb_Scroll( object sender, System.EventArgs e ) {
			if( Updating ) return;
			// ColorHsb takes hue, brightness, saturation in that order.
			ShowColor( new ColorHsb( Hue.Value, Brightness.Value, Saturation.Value ).GetColor(), false, true );
		}

		private void Rgb_ValueChanged( object sender, System.EventArgs e ) {
			if( Updating ) return;
			ShowColor( System.Drawing.Color.FromArgb( (int)ValueR.Value, (int)ValueG.Value, (int)ValueB.Value ), true, false );
		}

		private void Finish( bool _Cancel ) {
			IsCancel = _Cancel;
			if( _Cancel )
				SelectedColor = StartColor;
			Hide();
			Callback( this );
		}

		private void ButOk_Click( object sender, System.EventArgs e ) {
			Finish( false );
		}

		private void ButCancel_Click( object sender, System.EventArgs e ) {
			Finish( true );
		}

		/// <summary>
		/// The window is kept for the next call, so closing it by the user only hides it, as Cancel.
		/// </summary>
		private void KolorDialog_FormClosing( object sender, FormClosingEventArgs e ) {
			if( e.CloseReason == CloseReason.UserClosing ) {
				e.Cancel = true;
				Finish( true );
			}
		}
	}
}
