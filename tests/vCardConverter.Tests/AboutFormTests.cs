/*
 * Shows the about form and checks that its title and one named control's text come from the string
 * table, the control's text ending with the machine name.
 */
using System;
using AboutDialogs;
using StringTable;
using Xunit;

namespace vCardConverter.Tests
{
	public class AboutFormTests
	{
		[Fact]
		public void OpeningRunsTheActivationCheckAndShowsNotActivated()
		{
			using (var about = new AboutForm())
			{
				about.Show();

				Assert.Equal(LookupStrings.Get(5520), about.Text);
				Assert.Equal(LookupStrings.Get(5662) + Environment.MachineName, about.Controls[LookupStrings.Get(5134)].Text);
			}
		}
	}
}
