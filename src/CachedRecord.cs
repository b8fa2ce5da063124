using System.Collections.Generic;

// One trade of the logged-in user as MainForm received it (the trade log's reply rows and live trade messages).
public sealed class CachedRecord
{
	// The trades received so far, by trade number.
	public static Dictionary<string, CachedRecord> Trades = new Dictionary<string, CachedRecord>();

	// What the trade-log query tells the server: how many of the user's trades are already here (empty: none), so that only the newer ones come.
	public static string ReceivedCount = string.Empty;

	// Client, symbol, quantity, price, side, time (HH:mm:ss), exchange (the market), order number, branch, broker, exchange order id, firm, and the row style.
	public string Client;

	public string Symbol;

	public string Quantity;

	public double Price;

	public string Side;

	public string Time;

	public string Exchange;

	public string OrderNo;

	public string Branch;

	public string Broker;

	public object ExchangeOrderId;

	public string Firm;

	public string RowStyle;
}
