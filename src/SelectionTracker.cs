using System.Collections.Generic;
using System.Windows.Forms;

// What the market screens follow: the symbol each depth screen shows (the server sends that symbol's book
// and its changes until the screen turns to another), and the menu entries ticked while their screen is shown.
public sealed class SelectionTracker
{
	private readonly MainForm owner;
	private readonly Dictionary<string, ToolStripMenuItem> entries;

	public SelectionTracker(MainForm owner, Dictionary<string, ToolStripMenuItem> entries)
	{
		this.owner = owner;
		this.entries = entries;
	}

	// A depth screen shows a symbol: the book by price for TradeDetailForm ("bx"), by order for the others.
	public void Update(string code, string market, string screen)
	{
		owner.SendRequest((screen == "bx" ? "MBP|" : "MBO|") + code.Trim() + "|" + market.Trim());
	}

	// A screen is shown or hidden: its menu entry (by the screen's title) is ticked or not.
	public void Check(string screen, bool shown)
	{
		ToolStripMenuItem entry;
		if (entries.TryGetValue(screen, out entry))
		{
			entry.Checked = shown;
		}
	}

	public void Uncheck(string screen) => Check(screen, false);
}
