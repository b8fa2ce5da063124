using System.Windows.Forms;

// The order-entry window. The screens fill it under several names (bms, oi, logon, SendOrderMessage) and then show it.
public sealed class OrderTicketForm : BaseForm
{
	public OrderTicketForm(MainForm mainForm)
	{
		owner = mainForm;
	}

	public void bms(string a1, string a2, string a3, string a4, string a5, string a6, string a7, string a8, string a9, string a10, string a11, string a12)
	{
	}

	public void oi(string a1, string a2, string a3, string a4, string a5, string a6, string a7, string a8, string a9, string a10, string a11, string a12, string a13)
	{
	}

	public void logon(string a1, string a2, string a3, string a4, string a5, string a6, string a7, string a8, string a9, string a10, string a11, string a12)
	{
	}

	public void logon(string a1, string a2, string a3, string a4, string a5, string a6, string a7, string a8, string a9, string a10, string a11, string a12, string a13)
	{
	}

	public void SendOrderMessage(string a1, string a2, string a3, string a4, string a5, string a6, string a7, string a8, string a9, string a10, string a11, string a12)
	{
	}
}
