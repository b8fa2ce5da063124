using System.Collections.Generic;

// One trade of the logged-in user as MainForm received it (the trade log's reply rows and live trade messages).
public sealed class CachedRecord
{
	// The trades received so far, by trade number.
	public static Dictionary<string, CachedRecord> cct = new Dictionary<string, CachedRecord>();

	// What the trade-log query tells the server: how many of the user's trades are already here (empty: none), so that only the newer ones come.
	public static string ccs = string.Empty;

	// Client, symbol, quantity, price, side, time (HH:mm:ss), market, order number, branch, source, exchange order id, firm, and the row style.
	public string ccu;

	public string ccv;

	public string ccw;

	public double ccx;

	public string ccy;

	public string ccz;

	public string cda;

	public string cdb;

	public string cdd;

	public string cde;

	public object cdf;

	public string cdg;

	public string cdi;
}
