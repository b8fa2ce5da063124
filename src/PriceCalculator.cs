using System;

// The day's price limits of a symbol: the previous close plus or minus 7.5 % (at least 1.00), to the cent inside the band.
internal static class PriceCalculator
{
	public static void CalculateRoundedPrices(string symbol, string market, double previousClose, out string upper, out string lower)
	{
		double band = Math.Max(previousClose * 0.075, 1.0);
		upper = (Math.Floor((previousClose + band) * 100.0) / 100.0).ToString("0.00");
		lower = (Math.Max(0.0, Math.Ceiling((previousClose - band) * 100.0) / 100.0)).ToString("0.00");
	}
}
