using System.Linq;
using System.Windows.Forms;
using Xunit;

public class MainFormTests
{
	[Fact]
	public void StartsOnTheLoginPanelWithTheMenusThatNeedALoginDisabled()
	{
		using (MainForm form = new MainForm())
		{
			form.Show();
			Application.DoEvents();
			Assert.True(form.Controls.Find("loginPanel", true).Single().Visible);
			Assert.False(form.Controls.Find("secondaryPanel", true).Single().Visible);
			ToolStripItemCollection menus = form.MainMenuStrip.Items;
			foreach (string name in new[] { "operationsMenu", "viewMenu", "orderMenu", "extraMenu", "windowMenu" })
			{
				Assert.False(menus[name].Enabled, name);
			}
			Assert.True(menus["systemMenu"].Enabled);
			Assert.True(menus["helpMenu"].Enabled);
		}
	}
}
