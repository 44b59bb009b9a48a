using System;
using System.Linq;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace vCardConverter.Tests
{
	/// <summary>
	/// Runs code that may show message boxes or other modal dialogs, and closes each one that
	/// opens, so that no test waits on a dialog.
	/// </summary>
	internal static class Dialogs
	{
		public static void Dismissing(Action action)
		{
			using (Timer timer = new Timer { Interval = 100 })
			{
				timer.Tick += (s, e) =>
				{
					foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
					{
						form.Close();
					}
				};
				timer.Start();
				action();
			}
		}
	}
}
