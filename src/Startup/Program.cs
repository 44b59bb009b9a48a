using System;
using System.Windows.Forms;

using vCardConverter;

namespace Startup
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
         // This must run before any control is created, so it comes before Form1.
         Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Form1());
		}
	}
}
