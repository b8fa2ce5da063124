using System.Globalization;

// Formats the numbers the grids show: prices and amounts with two decimals, counts with grouping.
internal static class NumberFormatter
{
	public static string FormatPrice(string text) => Format(text, "#,##0.00");

	public static string FormatAmount(string text) => Format(text, "#,##0.00");

	public static string FormatNumber(string text) => Format(text, "#,##0.##");

	public static string FormatNumber(double value) => value.ToString("#,##0.##");

	// Text that is not a number is shown as it is.
	private static string Format(string text, string format)
	{
		double value;
		return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) || double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out value) ? value.ToString(format) : text;
	}
}
