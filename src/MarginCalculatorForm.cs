/*
 * A Windows Forms window that looks up a symbol code, passes the chosen code to the owning main
 * form, and fills two grids from a caret-delimited record of prices, loans and margins. The search
 * path trims the input and checks it with SharedState.TryParseSymbol before it calls
 * owner.ChooseSymbol. LoadValues writes the numbers into tradingGrid and valuationGrid under
 * syncLock. The Load handler must run first, because it writes the label cells, merge settings and
 * styles that LoadValues and ClearValues leave alone.
 */
using System;
using C1.Win.C1FlexGrid;
using System.Drawing;
using System.Windows.Forms;


public sealed partial class MarginCalculatorForm : BaseForm {
	/// <summary>
	/// Keeps mainForm in owner so that a successful search can be forwarded through ChooseSymbol.
	/// </summary>
	public MarginCalculatorForm(MainForm mainForm) {
		InitializeComponent();
		owner = mainForm;
	}

	/// <summary>
	/// Empty input clears the grids. An unparsable code clears them and shows a message. Otherwise
	/// the normalized code and its name are written back before the main form is told.
	/// </summary>
	private void SearchButton_Click(object sender, EventArgs e) {
		codeTextBox.Text = codeTextBox.Text.Trim();

		if (codeTextBox.Text == string.Empty) {
			ClearValues();
			return;
		}

		string code, name;

		if (!SharedState.TryParseSymbol(codeTextBox.Text, out code, out name)) {
			ClearValues();
			nameLabel.Text = "Invalid Code !";
			return;
		}

		codeTextBox.Text = code;
		nameLabel.Text = name;
		// KeyPress starts a search on Enter only while this button is enabled, so disabling it
		// blocks a second search from starting during ChooseSymbol.
		searchButton.Enabled = false;
		owner.ChooseSymbol(codeTextBox.Text);
		searchButton.Enabled = true;
	}

	/// <summary>
	/// The text box keeps the code exactly as passed, because the normalized value from
	/// TryParseSymbol only replaces the local parameter; only the name label uses the parse.
	/// </summary>
	public void ShowCode(string code) {
		codeTextBox.Text = code;
		string name;
		SharedState.TryParseSymbol(code, out code, out name);
		nameLabel.Text = name;
	}

	/// <summary>
	/// Splits on "^" and ignores field 0, so at least 24 fields are needed. Convert.ToDecimal
	/// throws on bad text for every field except 7 and 19. The lock keeps the grid writes of two
	/// calls from interleaving, and ClearValues runs first so each load starts from reset cells.
	/// </summary>
	public void LoadValues(string values) {
		lock (syncLock) {
			ClearValues();
			string[] fields = values.Split(new string[] { "^" }, StringSplitOptions.None);

			decimal bids = Convert.ToDecimal(fields[1]);
			decimal offers = Convert.ToDecimal(fields[2]);
			decimal baseLoan = Convert.ToDecimal(fields[3]);
			decimal pesoLoan = Convert.ToDecimal(fields[4]);
			decimal dollarLoan = Convert.ToDecimal(fields[5]);
			decimal pesoTodayPrice = Math.Round(Convert.ToDecimal(fields[6]), 2);

			decimal dollarTodayPrice;
			// If the text does not parse, TryParse sets the value to zero, so the dollar today
			// price shows 0.00 instead of throwing.
			decimal.TryParse(fields[7], out dollarTodayPrice);
			dollarTodayPrice = Math.Round(dollarTodayPrice, 2);

			decimal volume = Convert.ToDecimal(fields[8]);
			decimal pesoPrice = Convert.ToDecimal(fields[9]);
			decimal dollarPrice = Convert.ToDecimal(fields[10]);
			decimal pesoMargin = Convert.ToDecimal(fields[11]);
			decimal dollarMargin = Convert.ToDecimal(fields[12]);
			string pesoRating = fields[13];
			string dollarRating = fields[14];
			decimal baseMarginValue = Convert.ToDecimal(fields[15]);
			decimal pesoMarginValue = Convert.ToDecimal(fields[16]);
			decimal dollarMarginValue = Convert.ToDecimal(fields[17]);
			decimal unrealized = Convert.ToDecimal(fields[18]);
			decimal afterHours;
			decimal.TryParse(fields[19], out afterHours);
			decimal bookValue = Convert.ToDecimal(fields[22]);
			decimal paidUpCapital = Convert.ToDecimal(fields[23]);
			decimal adjustment = Convert.ToDecimal(fields[20]);
			decimal previous = Convert.ToDecimal(fields[21]);

			const string format = "{0:n2}";
			// Example: pesoPrice 10, bids 5, offers 2, pesoTodayPrice 3 and adjustment 1 give 19.
			// Row 11 then shows 19 minus unrealized.
			decimal pesoTotal = pesoPrice + bids + offers + pesoTodayPrice - adjustment;
			decimal dollarTotal = dollarPrice + bids + offers + dollarTodayPrice - adjustment;

			pesoRating = FormatRating(pesoRating);
			dollarRating = FormatRating(dollarRating);

			// Last is bids minus after-hours, e.g. 5 - 1.5 = "3.50".
			string lastText = string.Format(format, bids - afterHours);

			// Columns 2 and 3 get the same text in rows 0–7, so the row merging set up in Load can
			// show each pair as one cell.
			tradingGrid[0, 3] = tradingGrid[0, 2] = lastText;
			tradingGrid[1, 3] = tradingGrid[1, 2] = string.Format(format, previous);
			tradingGrid[2, 3] = tradingGrid[2, 2] = string.Format(format, afterHours);
			tradingGrid[3, 3] = tradingGrid[3, 2] = string.Format(format, bids);
			tradingGrid[4, 3] = tradingGrid[4, 2] = string.Format(format, offers);
			tradingGrid[5, 3] = tradingGrid[5, 2] = string.Format(format, -unrealized);
			// The adjustment is the only trading value shown with a trailing asterisk.
			tradingGrid[6, 3] = tradingGrid[6, 2] = string.Format(@"{0:n2}*", adjustment);
			tradingGrid[7, 3] = tradingGrid[7, 2] = string.Format(format, volume);
			tradingGrid[9, 2] = string.Format(format, pesoPrice);
			tradingGrid[9, 3] = string.Format(format, dollarPrice);
			tradingGrid[10, 2] = string.Format(format, pesoTodayPrice);
			tradingGrid[10, 3] = string.Format(format, dollarTodayPrice);
			tradingGrid[11, 2] = string.Format(format, pesoTotal - unrealized);
			tradingGrid[11, 3] = string.Format(format, dollarTotal - unrealized);
			tradingGrid[12, 2] = pesoRating;
			tradingGrid[12, 3] = dollarRating;
			tradingGrid[13, 1] = "MARGIN";
			// Margins are taken as percentages already, so 50 is shown as "50.0%".
			tradingGrid[13, 2] = string.Format(@"{0:n1}%", pesoMargin);
			tradingGrid[13, 3] = string.Format(@"{0:n1}%", dollarMargin);
			tradingGrid[14, 1] = string.Format(format, baseLoan);
			tradingGrid[14, 2] = string.Format(format, pesoLoan);
			tradingGrid[14, 3] = string.Format(format, dollarLoan);
			tradingGrid[15, 1] = string.Format(format, baseMarginValue - adjustment);
			tradingGrid[15, 2] = string.Format(format, pesoMarginValue);
			tradingGrid[15, 3] = string.Format(format, dollarMarginValue);

			// Uses the same sum as valuation row 5, but with no decimals.
			marketCapLabel.Text = string.Format("Market Cap: {0:n0}", bids + volume + previous + bookValue);

			decimal marginRatio = decimal.Zero;

			// With no peso or dollar loan, the ratio is not computed. It stays zero, so valuation
			// row 11 shows "0%" while the trading grid shows "N/A".
			if (pesoLoan + dollarLoan == decimal.Zero) {
				tradingGrid[13, 0] = "N/A";
			} else {
				// Example: pesoTotal 19, offers 2 and baseLoan 7 give 10 × 100. With loans 20 and
				// bookValue 5 the divisor is 25, so the ratio is 40 and shows "40%". Results above
				// 100 are capped at 100, and there is no lower bound.
				marginRatio = (pesoTotal - offers - baseLoan) * 100 / (pesoLoan + dollarLoan + bookValue);
				marginRatio = marginRatio > 100 ? 100 : marginRatio;
				tradingGrid[13, 0] = string.Format(@"{0:n0}%", marginRatio);
			}

			// Each loan is reduced by its margin percentage. Example: bids 5, baseLoan 1, pesoLoan
			// 20 at 50%, dollarLoan 0 and unrealized 1 give 5 - 1 - 10 - 0 - 1 = -7.
			decimal auditedBookValue = bids - baseLoan - pesoLoan * pesoMargin / 100 - dollarLoan * dollarMargin / 100 - unrealized;

			valuationGrid[0, 1] = string.Format(format, auditedBookValue);
			valuationGrid[1, 1] = string.Format(format, unrealized);
			valuationGrid[2, 1] = string.Format(format, bids);
			valuationGrid[3, 1] = string.Format(format, volume);
			valuationGrid[4, 1] = string.Format(format, paidUpCapital);
			valuationGrid[5, 1] = string.Format(@"{0:n2}", bids + volume + previous + bookValue);
			valuationGrid[6, 1] = string.Format(@"{0:n2}", auditedBookValue + paidUpCapital);
			valuationGrid[7, 1] = string.Format(format, baseLoan + pesoLoan + dollarLoan);
			valuationGrid[8, 1] = string.Format(format, bookValue);
			valuationGrid[9, 1] = string.Format(format, pesoMarginValue);
			valuationGrid[10, 1] = string.Format(format, dollarMarginValue);
			valuationGrid[11, 1] = string.Format(@"{0:n0}%", marginRatio);
		}
	}

	/// <summary>
	/// Resets only the value cells of tradingGrid: they show "0", both margins show "100.0%" and
	/// the ratio cell shows "N/A". Labels, valuationGrid and nameLabel are not changed.
	/// </summary>
	private void ClearValues() {
		const string format = "{0:n0}";
		string zero = string.Format(format, 0);
		tradingGrid[0, 3] = tradingGrid[0, 2] = zero;
		tradingGrid[1, 3] = tradingGrid[1, 2] = zero;
		tradingGrid[2, 3] = tradingGrid[2, 2] = zero;
		tradingGrid[3, 3] = tradingGrid[3, 2] = zero;
		tradingGrid[4, 3] = tradingGrid[4, 2] = zero;
		tradingGrid[5, 3] = tradingGrid[5, 2] = zero;
		tradingGrid[6, 3] = tradingGrid[6, 2] = zero;
		tradingGrid[7, 3] = tradingGrid[7, 2] = zero;
		tradingGrid[9, 2] = tradingGrid[9, 3] = zero;
		tradingGrid[10, 2] = tradingGrid[10, 3] = zero;
		tradingGrid[11, 2] = tradingGrid[11, 3] = zero;
		tradingGrid[12, 2] = tradingGrid[12, 3] = zero;
		tradingGrid[13, 0] = "N/A";
		tradingGrid[13, 1] = "MARGIN";
		tradingGrid[13, 2] = string.Format(@"{0:n1}%", 100);
		tradingGrid[13, 3] = string.Format(@"{0:n1}%", 100);
		tradingGrid[14, 1] = tradingGrid[14, 2] = tradingGrid[14, 3] = tradingGrid[15, 1] = tradingGrid[15, 2] = tradingGrid[15, 3] = zero;
		marketCapLabel.Text = string.Empty;
	}

	/// <summary>
	/// Only these three exact strings get their own short code. Any other value, null included,
	/// falls to the default "N A".
	/// </summary>
	private static string FormatRating(string rating) {
		switch (rating) {
			case "A+":
				rating = "A P";
				break;

			case "AA":
				rating = "A A";
				break;
			case "BOX MANOK":
				rating = "B K";
				break;

			default:
				rating = "N A";
				break;
		}

		return rating;
	}

	/// <summary>
	/// Rows 0–12 may merge equal neighbours across the row, and rows 13–15 may not. Columns 2 and 3
	/// never merge down. RestrictRows is set last, after the grid is configured.
	/// </summary>
	private void MarginCalculatorForm_Load(object sender, EventArgs e) {
		SetDefaultControls(codeTextBox, searchButton);

		tradingGrid.Rows[0].AllowMerging = true;
		tradingGrid.Rows[1].AllowMerging = true;
		tradingGrid.Rows[2].AllowMerging = true;
		tradingGrid.Rows[3].AllowMerging = true;
		tradingGrid.Rows[4].AllowMerging = true;
		tradingGrid.Rows[5].AllowMerging = true;
		tradingGrid.Rows[6].AllowMerging = true;
		tradingGrid.Rows[7].AllowMerging = true;
		tradingGrid.Rows[8].AllowMerging = true;
		tradingGrid.Rows[9].AllowMerging = true;
		tradingGrid.Rows[10].AllowMerging = true;
		tradingGrid.Rows[11].AllowMerging = true;
		tradingGrid.Rows[12].AllowMerging = true;
		tradingGrid.Rows[13].AllowMerging = false;
		tradingGrid.Rows[14].AllowMerging = false;
		tradingGrid.Rows[15].AllowMerging = false;
		tradingGrid.Cols[2].AllowMerging = false;
		tradingGrid.Cols[3].AllowMerging = false;

		tradingGrid[0, 0] = tradingGrid[0, 1] = "Last";
		tradingGrid[1, 0] = tradingGrid[1, 1] = "Prev";
		tradingGrid[2, 0] = tradingGrid[2, 1] = "A/H";
		tradingGrid[3, 0] = tradingGrid[3, 1] = "BIDS";
		tradingGrid[4, 0] = "OFFERS";
		tradingGrid[4, 1] = "OFFERS";
		tradingGrid[5, 0] = "INDEX";
		tradingGrid[5, 1] = "INDEX";
		tradingGrid[6, 0] = tradingGrid[6, 1] = "Lance";
		tradingGrid[7, 0] = tradingGrid[7, 1] = "Volume";
		tradingGrid[8, 0] = tradingGrid[8, 1] = "N/A";
		tradingGrid[8, 2] = "Peso";
		tradingGrid[8, 3] = "Dollar";
		tradingGrid[9, 0] = tradingGrid[9, 1] = "Todays Price A";
		tradingGrid[10, 0] = tradingGrid[10, 1] = "Todays Price F";
		tradingGrid[11, 0] = tradingGrid[11, 1] = "Close Price A";
		tradingGrid[12, 0] = tradingGrid[12, 1] = "Close Price F";
		tradingGrid[14, 0] = "MARGIN";
		tradingGrid[15, 0] = "^";

		// Each style's bold font copies the family and size of the style's own starting font.
		cellStyle = tradingGrid.Styles.Add("CapTopLeft");
		cellStyle.BackColor = Color.FromArgb(212, 208, 200);
		cellStyle.Font = new Font(cellStyle.Font.FontFamily, cellStyle.Font.Size, FontStyle.Bold);
		cellStyle = tradingGrid.Styles.Add("CapTopCenter");
		cellStyle.BackColor = Color.FromArgb(212, 208, 200);
		cellStyle.TextAlign = TextAlignEnum.CenterCenter;
		cellStyle.Font = new Font(cellStyle.Font.FontFamily, cellStyle.Font.Size, FontStyle.Bold);
		cellStyle = tradingGrid.Styles.Add("CapCenter");
		cellStyle.BackColor = Color.FromArgb(212, 208, 200);

		// These assignments are order-sensitive: cell (8,1) lies in this range and in the next
		// one, so it ends up with CapTopLeft.
		cellRange = tradingGrid.GetCellRange(8, 1, 8, 3);
		cellRange.Style = tradingGrid.Styles["CapTopCenter"];
		cellRange = tradingGrid.GetCellRange(0, 0, 12, 1);
		cellRange.Style = tradingGrid.Styles["CapTopLeft"];
		cellRange = tradingGrid.GetCellRange(12, 2, 12, 3);
		cellRange.Style = tradingGrid.Styles["CapTopCenter"];
		cellRange = tradingGrid.GetCellRange(13, 0, 13, 3);
		cellRange.Style = tradingGrid.Styles["CapTopCenter"];
		cellRange = tradingGrid.GetCellRange(14, 0, 15, 0);
		cellRange.Style = tradingGrid.Styles["CapTopLeft"];
		cellRange = tradingGrid.GetCellRange(3, 2, 3, 3);
		cellRange.Style = tradingGrid.Styles["CapCenter"];
		tradingGrid.AllowMerging = AllowMergingEnum.RestrictRows;

		valuationGrid[0, 0] = "Audited Book Value";
		valuationGrid[1, 0] = "Unrealized Profit/Loss";
		valuationGrid[2, 0] = "Last Closing Price";
		valuationGrid[3, 0] = "Market Cap";
		valuationGrid[4, 0] = "Paid Up Capital";
		valuationGrid[5, 0] = "Market Cap as of Today";
		valuationGrid[6, 0] = "NWC as of Today";
		valuationGrid[7, 0] = "Margin Loan";
		valuationGrid[8, 0] = "Book Value per Share";
		valuationGrid[9, 0] = "ROA";
		valuationGrid[10, 0] = "ROA-EM";
		valuationGrid[11, 0] = "Market Price/Book";

		// The valuation labels reuse the style object registered on tradingGrid, so both grids
		// show their captions the same way.
		valuationGrid.Cols[0].Style = tradingGrid.Styles["CapTopLeft"];
	}

	/// <summary>
	/// Enter starts a search, and is then swallowed by the filter below. Letters, digits, backspace
	/// (8), '-', '\\' and '/' pass through and clear the stale name. Every other key is discarded.
	/// </summary>
	private void CodeTextBox_KeyPress(object sender, KeyPressEventArgs e) {
		if (e.KeyChar == '\r' && searchButton.Enabled) {
			// Null arguments are enough because the handler reads neither sender nor e.
			SearchButton_Click(null, null);
		}

		if (e.KeyChar >= 'A' && e.KeyChar <= 'Z' || e.KeyChar >= 'a' && e.KeyChar <= 'z' || e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == 8 || e.KeyChar == '-' || e.KeyChar == '\\' || e.KeyChar == '/') {
			e.Handled = false;
			nameLabel.Text = string.Empty;
		} else {
			e.Handled = true;
		}
	}

	/// <summary>
	/// Selecting the text before focusing it means that typing on return to the form replaces the
	/// previous code.
	/// </summary>
	private void MarginCalculatorForm_Activated(object sender, EventArgs e) {
		codeTextBox.SelectAll();
		codeTextBox.Focus();
	}

	private void CodeTextBox_Enter(object sender, EventArgs e) {
		((TextBox)sender).SelectAll();
	}

	/// <summary>
	/// Painting of the header is delegated entirely to GradientPainter.
	/// </summary>
	private void HeaderPanel_Paint(object sender, PaintEventArgs e) {
		GradientPainter.PaintGradient(sender, e);
	}
}
