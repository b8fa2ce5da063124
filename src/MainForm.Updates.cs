using System.IO;

// The Updates area of MainForm: the update news window (PriceGridForm) and the download of the latest update (TransferForm).
public sealed partial class MainForm
{
	// Asks the update service on the server's host for the latest update of the user's product; the file lands in the download folder.
	private void DownloadLatestUpdates()
	{
		Directory.CreateDirectory(DownloadFolder);
		TransferForm transfer = new TransferForm();
		transfer.Show(this);
		transfer.SendRequest(SharedState.ProductName);
	}
}
