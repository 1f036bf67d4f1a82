/*
 * Enables visual styles, selects GDI text rendering, and runs the MDI main form until it closes.
 */
namespace I4Edit
{
	using System;
	using System.Windows.Forms;

	static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイント
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new XtraFormMdiMain());
		}
	}
}
