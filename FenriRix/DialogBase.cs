using System.Windows.Forms;

namespace FenriRix
{
	/// <summary>
	/// ダイアログの基底クラス
	/// </summary>
	public class DialogBase : Form
	{
	}
}
