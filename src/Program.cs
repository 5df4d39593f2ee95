using System;
using System.Windows.Forms;

namespace MouseGesture_Net
{
	/// <summary>
	/// アプリケーションのメイン エントリ ポイントを含むクラスです。
	/// </summary>
	public class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Blocks until Form1 closes, dispatching its mouse events meanwhile.
			Application.Run(new Form1());
		}
	}
}
