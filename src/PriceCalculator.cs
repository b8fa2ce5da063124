using System;

// The day's price limits of a symbol: the previous close plus or minus 7.5 % (at least 1.00), to the cent inside the band.
internal static class PriceCalculator
{
	public static void CalculateRoundedPrices(string symbol, string market, double previousClose, out string upper, out string lower)
	{
		double band = Math.Max(previousClose * 0.075, 1.0);
		upper = (Math.Floor(Math.Round((previousClose + band) * 100.0, 6)) / 100.0).ToString("0.00");
		lower = (Math.Max(0.0, Math.Ceiling(Math.Round((previousClose - band) * 100.0, 6)) / 100.0)).ToString("0.00");
	}
}
