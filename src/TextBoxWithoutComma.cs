using System.Windows.Forms;

namespace KartyPojazdowDealer
{
	/// <summary>
	/// Pole tekstowe, do którego nie można wpisać przecinka, ponieważ przecinek rozdziela pola
	/// w pliku eksportu
	/// </summary>
	public class TextBoxWithoutComma : System.Windows.Forms.TextBox
	{
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if(e.KeyChar == ',')
				e.Handled = true;
			base.OnKeyPress(e);
		}
	}
}
