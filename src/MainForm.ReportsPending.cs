using System.Windows.Forms;

// PLACEHOLDERS, only so that the reports branch builds on its own: members that other areas write and the report
// screens call (Orders: avl(bool), anf; Market: avm, amz; Charts: anm, anl). Drop this file when merging those areas.
public sealed partial class MainForm
{
	private readonly PendingScreen pendingScreen = new PendingScreen();

	public void avl(bool outstanding)
	{
	}

	public PendingScreen anf => pendingScreen;

	public PendingScreen amz => pendingScreen;

	public PendingScreen anm => pendingScreen;

	public PendingScreen anl => pendingScreen;

	public void avm(string symbol, string market)
	{
	}

	public sealed class PendingScreen : Form
	{
		public void tt(string column, string value)
		{
		}

		public void bip(string symbol, string market)
		{
		}

		public void aei(string symbol, int kind)
		{
		}

		public void cga(string symbol, int kind)
		{
		}
	}
}
