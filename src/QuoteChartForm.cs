/*
 * Shows one instrument's quote figures, an intraday price-and-volume chart and pivot levels in a
 * WinForms form. The constructor builds the controls and sets up two chart groups under the shared
 * syncLock: group 0 holds a high-low-open-close price series, and group 1 holds a volume bar
 * series. Typing a code that is in the shared catalog fills the market fields and asks the owner's
 * intraday feed for that code. ReloadData rebuilds the chart from a SampleLog by turning its
 * running totals into per-row volume steps. ApplyQuote refreshes the text boxes, the price-scale
 * marker and the pivot labels when a quote matches the current code and market.
 */
using C1.Win.C1Chart;
using C1.Win.C1FlexGrid;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class QuoteChartForm : BaseForm
{
	/// <summary>
	/// LoadPriceSeries replaces this object on each run, so any reference kept to an earlier price
	/// series no longer points at the chart's series.
	/// </summary>
	private ChartDataSeries priceSeries;
	private ChartDataSeries volumeSeries;
	/// <summary>
	/// Price-axis range, copied from the log in ReloadData and widened by UpdateAxes when both
	/// values are equal.
	/// </summary>
	private double minPrice;
	private double maxPrice;
	/// <summary>
	/// Top of the hidden volume axis, set to 1.3 times the largest per-row volume step.
	/// </summary>
	private long maxVolume;
	private IContainer components;
	/// <summary>
	/// Input is forced to upper case, and its TextChanged handler starts the catalog lookup and the
	/// feed request.
	/// </summary>
	private TextBox CódigoAção;
	private Label label35;
	private Label instrumentNameLabel;
	protected Label legendNeutralLabel;
	protected Label legendUpLabel;
	protected Label legendDownLabel;
	private TextBox txLowerLimit;
	private TextBox txUpperLimit;
	private TextBox txStatus;
	private TextBox txChange;
	private TextBox txLow;
	private TextBox txHigh;
	private TextBox txClose;
	protected Label changeLabel;
	protected Label firstLevelCaption;
	protected Label secondLevelCaption;
	private TextBox txOpen;
	protected Label secondCaption;
	protected Label firstCaption;
	/// <summary>
	/// Drop-down list of five market names; ApplyQuote accepts a quote only when quote.Market
	/// equals its text.
	/// </summary>
	private ComboBox cbMercadoComboBox;
	private Label label19;
	private TextBox txLotSize;
	protected Label pivotPriceLabel;
	private TextBox txMarketKey;
	protected Label descriptionLabel;
	private Label marketDescriptionLabel;
	protected Label bidCaption;
	private TextBox txCurrency;
	protected Label bidColumnCaption;
	protected Label askColumnCaption;
	private TextBox txPrice;
	protected Label changeColumnCaption;
	private TextBox txAsk;
	private TextBox txLastQuantity;
	protected Label highCaption;
	private TextBox txMonetario;
	protected Label spreadCaption;
	protected Label openHeaderCaption;
	protected Label priceHeaderCaption;
	private TextBox txPreviousClose;
	private TextBox txtMargin;
	protected Label upHeaderLabel;
	protected Label downHeaderLabel;
	private TextBox lbHojeMax;
	private TextBox lbHojeMin;
	protected Label volumeHeaderLabel;
	private TextBox txVolume;
	protected Label amountHeaderLabel;
	private TextBox txLastPrice;
	private Panel panLBDirLeft;
	/// <summary>
	/// Marker that showPriceOnScale moves sideways between scaleStartLabel and scaleEndLabel.
	/// </summary>
	private Label scalePriceLabel;
	private Label label49;
	private Label scaleMaxLabel;
	private Label scaleMinLabel;
	private Label scaleEndLabel;
	private Label label54;
	private Label label55;
	private Label lbPivotMin;
	private Label label57;
	private Label label59;
	private Label label60;
	private Label label61;
	private Label scaleStartLabel;
	private Label lotShareLabel;
	private Label lbPivotS1;
	private Label lblPivotS2;
	private Label lblPivotS3;
	private Label lblPivotCenter;
	private Label lbPivotS3;
	private Label lblPivotSegment2;
	private Label lblPivotR3;
	private Label resistance2Label;
	private Label resistance1Label;
	private Label support2Label;
	private Label support1Label;
	private Label support3Label;
	private Label resistance3Label;
	private Label pivotLabel;
	private C1Chart chart;
	private Panel panLBDirBottom;
	private Panel panLeft;
	private C1FlexGrid grid;
	/// <summary>
	/// The six lists run in parallel, so index k in each belongs to the same log row. ReloadData
	/// clears all six together, and LoadVolumeSeries appends to all six together.
	/// </summary>
	private ArrayList timeValues = new ArrayList();
	private ArrayList highValues = new ArrayList();
	private ArrayList lowValues = new ArrayList();
	private ArrayList openValues = new ArrayList();
	private ArrayList closeValues = new ArrayList();
	private ArrayList volumeValues = new ArrayList();
	/// <summary>
	/// ReloadData does not reset these, so if no row has a positive step the times from the
	/// previous load stay in place.
	/// </summary>
	private string firstTime = "00:00";
	private string lastTime = "00:00";

	/// <summary>
	/// SetupChart runs under syncLock, the same lock taken by ReloadData, ApplyQuote and
	/// UpdateSelectedRow.
	/// </summary>
	public QuoteChartForm(MainForm mainForm)
	{
		this.owner = mainForm;
		this.InitializeComponent();
		lock (this.syncLock)
		{
			this.SetupChart();
		}
	}

	/// <summary>
	/// Applies the ranges gathered by ReloadData to the price axis, the volume axis and the time
	/// axis.
	/// </summary>
	private void UpdateAxes()
	{
		string name = this.CódigoAção.Text.ToUpper();
		string market = string.Empty;
		string title = this.CódigoAção.Text.ToUpper();
		if (this.owner.TryGetInstrumentName(title, out market, out name))
		{
			title = string.Format("{0} ({1})", this.CódigoAção.Text, name);
		}
		// Equal bounds would give a zero-height axis and a zero UnitMajor. For example, 10 and 10
		// become 9 and 11, and UnitMajor becomes 2/5 = 0.4.
		if (this.minPrice == this.maxPrice)
		{
			this.minPrice -= 1.0;
			this.maxPrice += 1.0;
		}
		this.chart.ChartArea.AxisY.Min = this.minPrice;
		this.chart.ChartArea.AxisY.Max = this.maxPrice;
		this.chart.ChartArea.AxisY2.Max = this.maxVolume;
		this.chart.ChartArea.AxisY2.Min = 0.0;
		// Chart X values are DateTime, so the limits are given as OLE Automation dates. The end is
		// padded by 5 minutes, so a last time of 15:30 gives an axis ending at 15:35.
		double oaDate = DateTime.Parse(this.firstTime).ToOADate();
		DateTime d = DateTime.Parse(this.lastTime);
		d = d.AddMinutes(5.0);
		double oaDate2 = d.ToOADate();
		this.chart.ChartArea.AxisX.Min = oaDate;
		this.chart.ChartArea.AxisX.Max = oaDate2;
		this.chart.ChartArea.AxisY.UnitMajor = (this.maxPrice - this.minPrice) / 5.0;
	}

	/// <summary>
	/// Turns off all three axes and gives the footer, grid lines, time labels and HiLo settings
	/// that ReloadData and LoadPriceSeries build on.
	/// </summary>
	private void SetupChart()
	{
		this.chart.BackColor = Color.White;
		this.chart.Footer.Visible = false;
		this.chart.ChartArea.AxisX.Thickness = 1;
		this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.DateManual;
		this.chart.ChartArea.AxisX.AnnoFormatString = "HH:mm";
		this.chart.ChartArea.AxisX.GridMajor.Color = Color.DarkGray;
		this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dash;
		this.chart.ChartArea.AxisX.GridMajor.Visible = true;
		this.chart.ChartArea.AxisX.Compass = CompassEnum.South;
		this.chart.ChartArea.AxisY.Thickness = 1;
		this.chart.ChartArea.AxisY.AnnoFormat = FormatEnum.NumericGeneral;
		this.chart.ChartArea.AxisY.GridMajor.Color = Color.DarkGray;
		this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Solid;
		this.chart.ChartArea.AxisY.GridMajor.Visible = true;
		this.chart.ChartArea.AxisY2.Thickness = 1;
		this.chart.ChartArea.AxisY2.Min = 0.0;
		this.chart.ChartArea.AxisY2.Visible = false;
		this.chart.ChartArea.AxisY.Visible = false;
		this.chart.ChartArea.AxisX.Visible = false;
		this.chart.ChartGroups[0].ChartType = Chart2DTypeEnum.XYPlot;
		this.chart.ChartGroups[0].ChartData.SeriesList.RemoveAll();
		this.chart.ChartGroups[0].HiLoData.FillTransparent = false;
		this.chart.ChartGroups[0].HiLoData.FillFalling = true;
		this.chart.ChartGroups[0].HiLoData.ShowOpen = true;
		this.chart.ChartGroups[0].HiLoData.ShowClose = true;
		this.priceSeries = this.chart.ChartGroups[0].ChartData.SeriesList.AddNewSeries();
		this.priceSeries.LineStyle.Color = Color.Green;
		this.priceSeries.SymbolStyle.Color = Color.Green;
		this.chart.ChartGroups[1].ChartType = Chart2DTypeEnum.Bar;
		this.chart.ChartGroups[1].ChartData.SeriesList.RemoveAll();
		this.volumeSeries = this.chart.ChartGroups[1].ChartData.SeriesList.AddNewSeries();
		this.volumeSeries.LineStyle.Color = Color.FromArgb(40, Color.Blue);
		// The price series is replaced here, so the green line and symbol colours set above do not
		// carry over to the series that stays in the chart.
		this.chart.ChartGroups[0].ChartData.SeriesList.Remove(this.priceSeries);
		this.priceSeries = this.chart.ChartGroups[0].ChartData.SeriesList.AddNewSeries();
	}

	/// <summary>
	/// Column "i" holds a running total, and each row's volume is its increase over the previous
	/// row. Rows with no increase are skipped in every list. For example, totals 100, 100 and 250
	/// give two entries, 100 and 150. All four price lists get the same "fechamento" value, so each
	/// candle is a single level.
	/// </summary>
	private void LoadVolumeSeries(DataRow[] rows)
	{
		if (this.priceSeries == null)
		{
			return;
		}
		int lastTotal = 0;
		for (int i = 0; i < rows.Length; i++)
		{
			int step = 0;
			int total = Convert.ToInt32(rows[i]["i"]);
			step = total - lastTotal;
			if (step > 0)
			{
				this.openValues.Add(double.Parse(rows[i]["fechamento"].ToString()));
				this.highValues.Add(double.Parse(rows[i]["fechamento"].ToString()));
				this.lowValues.Add(double.Parse(rows[i]["fechamento"].ToString()));
				this.closeValues.Add(double.Parse(rows[i]["fechamento"].ToString()));
				this.timeValues.Add(DateTime.Parse(rows[i]["horario"].ToString()));
				// The int step becomes a double by formatting it as text and parsing it back.
				this.volumeValues.Add(double.Parse(string.Concat(step)));
			}
			lastTotal = total;
		}
		// Only the volume series is filled here; LoadPriceSeries copies the same time list into
		// the price series.
		this.volumeSeries.X.CopyDataIn(this.timeValues.ToArray(typeof(DateTime)));
		this.volumeSeries.Y.CopyDataIn(this.volumeValues.ToArray(typeof(double)));
	}

	/// <summary>
	/// A first pass over the rows finds the first and last times with a positive step and the
	/// largest step. LoadVolumeSeries then walks the same rows again to build the data.
	/// </summary>
	public void ReloadData(SampleLog log)
	{
		try
		{
			lock (this.syncLock)
			{
				this.timeValues.Clear();
				this.highValues.Clear();
				this.lowValues.Clear();
				this.openValues.Clear();
				this.closeValues.Clear();
				this.volumeValues.Clear();
				int maxStep = 0;
				// The price range comes from the log's own MinValue and MaxValue, not from the row
				// prices.
				this.minPrice = log.MinValue;
				this.maxPrice = log.MaxValue;
				this.maxVolume = 0L;
				DataRow[] rows = log.GetRows();
				// If a row fails to convert, the scan stops there, and the axes are built from
				// whatever was gathered before it.
				try
				{
					int lastTotal = 0;
					bool first = true;
					for (int i = 0; i < rows.Length; i++)
					{
						int total = Convert.ToInt32(rows[i]["i"]);
						int step = total - lastTotal;
						if (step > 0)
						{
							if (first)
							{
								first = false;
								this.firstTime = rows[i]["horario"].ToString();
							}
							if (step > maxStep)
							{
								maxStep = step;
							}
							this.lastTime = rows[i]["horario"].ToString();
						}
						lastTotal = total;
					}
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
				// Truncated headroom above the tallest bar: a largest step of 150 gives 195.
				this.maxVolume = (long)(maxStep * 1.3);
				// Order matters. UpdateAxes needs the times and maximum found above, and
				// LoadPriceSeries reads the lists that LoadVolumeSeries fills.
				this.UpdateAxes();
				this.LoadVolumeSeries(rows);
				this.LoadPriceSeries();
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Rebuilds the price series from the parallel lists: high goes to Y, low to Y1, open to Y2 and
	/// close to Y3. These HiLo fill settings override those from SetupChart.
	/// </summary>
	private void LoadPriceSeries()
	{
		this.chart.ChartGroups[0].ChartData.SeriesList.Remove(this.priceSeries);
		this.priceSeries = this.chart.ChartGroups[0].ChartData.SeriesList.AddNewSeries();
		this.chart.ChartGroups[0].HiLoData.FillTransparent = true;
		this.chart.ChartGroups[0].HiLoData.FillFalling = false;
		this.priceSeries.X.CopyDataIn(this.timeValues.ToArray(typeof(DateTime)));
		this.priceSeries.Y.CopyDataIn(this.highValues.ToArray(typeof(double)));
		this.priceSeries.Y1.CopyDataIn(this.lowValues.ToArray(typeof(double)));
		this.priceSeries.Y2.CopyDataIn(this.openValues.ToArray(typeof(double)));
		this.priceSeries.Y3.CopyDataIn(this.closeValues.ToArray(typeof(double)));
		this.priceSeries.LineStyle.Color = Color.Blue;
		this.priceSeries.LineStyle.Thickness = 1;
		this.priceSeries.SymbolStyle.Color = Color.Chocolate;
		this.priceSeries.SymbolStyle.Size = 3;
		this.priceSeries.SymbolStyle.Shape = SymbolShapeEnum.None;
	}

	/// <summary>
	/// Expects at least four columns: column 1 is compared with the current code, and column 3
	/// becomes the price text.
	/// </summary>
	public void UpdateSelectedRow(string[] columns)
	{
		lock (this.syncLock)
		{
			if (this.CódigoAção.Text == columns[1])
			{
				this.txPrice.Text = columns[3];
			}
		}
	}

	/// <summary>
	/// Open, high, low and close are written whenever code and market match; every other field is
	/// written only when the quote is enabled.
	/// </summary>
	public void ApplyQuote(QuoteData quote)
	{
		try
		{
			lock (this.syncLock)
			{
				if (this.CódigoAção.Text == quote.Symbol && this.cbMercadoComboBox.Text == quote.Market)
				{
					this.txOpen.Text = quote.Open.ToString("#,##0.00");
					this.txHigh.Text = quote.High.ToString("#,##0.00");
					this.txLow.Text = quote.Low.ToString("#,##0.00");
					this.txClose.Text = quote.Close.ToString("#,##0.00");
					if (quote.IsEnabled)
					{
						this.txStatus.Text = quote.Status;
						this.txPrice.Text = quote.Price.ToString("#,##0.00");
						this.txChange.Text = quote.Change.ToString("#,##0.00");
						this.txCurrency.Text = quote.Currency;
						this.txAsk.Text = quote.Ask.ToString("#,##0.00");
						this.txLotSize.Text = quote.LotSize.ToString("#,##0.00");
						this.txLastQuantity.Text = quote.LastQuantity.ToString("#,##0.00");
						this.txPreviousClose.Text = quote.PreviousClose.ToString("#,##0.00");
						this.txtMargin.Text = quote.Margin.ToString("#,##0.00");
						this.txVolume.Text = quote.Volume.ToString("#,##0.00");
						this.txLastPrice.Text = quote.Price.ToString("#,##0.00");
						// For example, a lot size of 100 and a volume of 2,500 display as
						// 250,000.00.
						double tradedValue = quote.LotSize * quote.Volume;
						this.txMonetario.Text = tradedValue.ToString("#,##0.00");
						// Order matters: negative is red, anything else green, and the zero check
						// that follows turns exactly zero blue.
						if (quote.Change < 0.0)
						{
							this.txChange.BackColor = this.txChange.BackColor;
							this.txChange.ForeColor = Color.Red;
							this.changeLabel.ForeColor = Color.Red;
						}
						else
						{
							this.txChange.BackColor = this.txChange.BackColor;
							this.txChange.ForeColor = Color.Green;
							this.changeLabel.ForeColor = Color.Green;
						}
						if (quote.Change == 0.0)
						{
							this.txChange.BackColor = this.txChange.BackColor;
							this.txChange.ForeColor = Color.Blue;
							this.changeLabel.ForeColor = Color.Blue;
						}
						string upperLimit;
						string lowerLimit;
						// The limits come back as strings and are shown as text; showPriceOnScale
						// parses them again to place the marker.
						PriceCalculator.CalculateRoundedPrices(quote.Symbol, quote.Market, quote.PreviousClose, out upperLimit, out lowerLimit);
						this.txLowerLimit.Text = lowerLimit;
						this.txUpperLimit.Text = upperLimit;
						this.lbHojeMin.Text = quote.DayHigh.ToString("#,##0.00");
						this.lbHojeMax.Text = quote.DayLow.ToString("#,##0.00");
						this.showPriceOnScale(quote.Price, upperLimit, lowerLimit);
						// The share is shown only for À VISTA with a positive total. For example,
						// lot size 100 over a total of 400 shows 25, with up to four decimals.
						if (MainForm.TotalLotSize > 0.0 && this.cbMercadoComboBox.Text == "À VISTA")
						{
							this.lotShareLabel.Text = string.Format("[Lote padrão] B3·{0:0.####}% ", quote.LotSize / MainForm.TotalLotSize * 100.0);
						}
						else
						{
							this.lotShareLabel.Text = string.Empty;
						}
						this.calculatePivot(quote.DayHigh, quote.DayLow, quote.Price);
					}
				}
			}
		}
		catch (Exception ex)
		{
			// Any failure while filling the fields is written to the session log instead of
			// reaching the caller.
			MainForm.SessionLog.WriteEntry("UpdateAcaoDDie", ex.ToString());
		}
	}

	// A code chosen in another screen: the code box takes it, as if typed.
	public void LoadSymbol(string code, int view)
	{
		this.CódigoAção.Text = code;
	}

	/// <summary>
	/// Resetting the grid to 1 row and then 4 rows clears old values and leaves the header plus
	/// three data rows. Records are split on '*' and fields on '|', and each record needs five
	/// fields. Record i goes to row i+1, below the header.
	/// </summary>
	public void FillGrid(string data)
	{
		this.grid.Rows.Count = 1;
		this.grid.Rows.Count = 4;
		string[] rows = data.Split(new char[]
		{
			'*'
		}, StringSplitOptions.RemoveEmptyEntries);
		for (int i = 0; i < rows.Length; i++)
		{
			string[] fields = rows[i].Split(new char[]
			{
				'|'
			});
			this.grid[i + 1, "Valor"] = Convert.ToDouble(fields[0]);
			this.grid[i + 1, "CódNomeAção"] = string.Format("{0} ({1})", fields[1], fields[2]);
			this.grid[i + 1, "PL"] = fields[3];
			this.grid[i + 1, "Validade"] = fields[4];
		}
	}

	/// <summary>
	/// Worked example with high 12, low 9 and close 10.5: P = 10.5, R1 = 12, S1 = 9, R2 = 13.5, S2
	/// = 7.5, R3 = 15 and S3 = 6. Labels show two decimals, but P is rounded to four before the
	/// other levels use it.
	/// </summary>
	private void calculatePivot(double high, double low, double close)
	{
		double pivot = Math.Round((high + close + low) / 3.0, 4);
		double resistance1 = 2.0 * pivot - low;
		double support1 = 2.0 * pivot - high;
		double resistance2 = pivot + (resistance1 - support1);
		double support2 = pivot - (resistance1 - support1);
		double resistance3 = high + 2.0 * (pivot - low);
		double support3 = low - 2.0 * (high - pivot);
		this.pivotLabel.Text = string.Format("{0:0.00}", pivot);
		this.resistance1Label.Text = string.Format("{0:0.00}", resistance1);
		this.resistance2Label.Text = string.Format("{0:0.00}", resistance2);
		this.resistance3Label.Text = string.Format("{0:0.00}", resistance3);
		this.support1Label.Text = string.Format("{0:0.00}", support1);
		this.support2Label.Text = string.Format("{0:0.00}", support2);
		this.support3Label.Text = string.Format("{0:0.00}", support3);
	}

	/// <summary>
	/// Does nothing unless the typed code is a key in ChartCatalog. Its category key selects the
	/// market record that supplies the description and listed name.
	/// </summary>
	private void txtAcao_TextChanged(object sender, EventArgs e)
	{
		string code = this.CódigoAção.Text;
		string market = string.Empty;
		if (SharedState.ChartCatalog.ContainsKey(code))
		{
			CatalogEntry catalogEntry = SharedState.ChartCatalog[code];
			this.instrumentNameLabel.Text = catalogEntry.Code;
			this.txMarketKey.Text = catalogEntry.CategoryKey;
			RecordFields recordFields = SharedState.ChartMarkets[catalogEntry.CategoryKey];
			this.marketDescriptionLabel.Text = recordFields.Description;
			if ((!(this.cbMercadoComboBox.Text == "CONSÓRCIO") || !(market == "À VISTA")))
			{
				this.cbMercadoComboBox.Text = recordFields.ListedName;
			}
			// The shared ChartSymbol is set before the feed request, and the loading level is read
			// from IntradayLogs under that same key.
			lock (this.syncLock)
			{
				MainForm.ChartSymbol = this.CódigoAção.Text;
				this.owner.IntradayFeed.requestCode(this.CódigoAção.Text, recordFields.ListedName);
				this.owner.IntradayFeed.updateChart();
				int level = 0;
				if (MainForm.IntradayLogs.ContainsKey(MainForm.ChartSymbol))
				{
					level = MainForm.IntradayLogs[MainForm.ChartSymbol].GetLevel();
				}
				this.owner.updateLoadingStatus(string.Format("Carregando ({0})... {1}", MainForm.ChartSymbol, level));
				this.owner.updateLoadingStatus(string.Format("Atualizando o gráfico de {0}", MainForm.ChartSymbol));
			}
		}
	}

	/// <summary>
	/// Maps the value linearly onto the span from the left edge of scaleStartLabel to the right
	/// edge of scaleEndLabel, then centres the marker on it. For example, with span 24 to 205,
	/// limits 9 and 11, value 10 and width 61: 0.5 × 181 − 30 + 24 gives x = 84.
	/// </summary>
	private void showPriceOnScale(double value, string maxText, string minText)
	{
		double left = 0.0;
		double right = 0.0;
		left = this.scaleStartLabel.Location.X;
		right = this.scaleEndLabel.Location.X + this.scaleEndLabel.Width;
		int markerX = (int)((value - Convert.ToDouble(minText)) / (Convert.ToDouble(maxText) - Convert.ToDouble(minText)) * (right - left) - this.scalePriceLabel.Width / 2 + left);
		this.scalePriceLabel.Text = value.ToString();
		this.scaleMaxLabel.Text = maxText;
		this.scaleMinLabel.Text = minText;
		this.scalePriceLabel.Location = new Point(markerX, this.scalePriceLabel.Location.Y);
	}

	/// <summary>
	/// Sets chart group 0 to the XYPlot type again when the form loads.
	/// </summary>
	private void QuoteChartForm_Load(object sender, EventArgs e)
	{
		this.chart.ChartGroups[0].ChartType = Chart2DTypeEnum.XYPlot;
	}

	/// <summary>
	/// Disposes the designer container only when called with disposing set to true.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Several controls get Name strings that differ from their fields. The chart and grid settings
	/// are loaded from resources, so the column names FillGrid writes to must exist in the grid's
	/// ColumnInfo.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(QuoteChartForm));
		this.CódigoAção = new TextBox();
		this.label35 = new Label();
		this.instrumentNameLabel = new Label();
		this.legendNeutralLabel = new Label();
		this.legendUpLabel = new Label();
		this.legendDownLabel = new Label();
		this.txLowerLimit = new TextBox();
		this.txUpperLimit = new TextBox();
		this.txStatus = new TextBox();
		this.txChange = new TextBox();
		this.txLow = new TextBox();
		this.txHigh = new TextBox();
		this.txClose = new TextBox();
		this.changeLabel = new Label();
		this.firstLevelCaption = new Label();
		this.secondLevelCaption = new Label();
		this.txOpen = new TextBox();
		this.secondCaption = new Label();
		this.firstCaption = new Label();
		this.cbMercadoComboBox = new ComboBox();
		this.label19 = new Label();
		this.txLotSize = new TextBox();
		this.pivotPriceLabel = new Label();
		this.txMarketKey = new TextBox();
		this.descriptionLabel = new Label();
		this.marketDescriptionLabel = new Label();
		this.bidCaption = new Label();
		this.txCurrency = new TextBox();
		this.bidColumnCaption = new Label();
		this.askColumnCaption = new Label();
		this.txPrice = new TextBox();
		this.changeColumnCaption = new Label();
		this.txAsk = new TextBox();
		this.txLastQuantity = new TextBox();
		this.highCaption = new Label();
		this.txMonetario = new TextBox();
		this.spreadCaption = new Label();
		this.openHeaderCaption = new Label();
		this.priceHeaderCaption = new Label();
		this.txPreviousClose = new TextBox();
		this.txtMargin = new TextBox();
		this.upHeaderLabel = new Label();
		this.downHeaderLabel = new Label();
		this.lbHojeMax = new TextBox();
		this.lbHojeMin = new TextBox();
		this.volumeHeaderLabel = new Label();
		this.txVolume = new TextBox();
		this.amountHeaderLabel = new Label();
		this.txLastPrice = new TextBox();
		this.panLBDirLeft = new Panel();
		this.pivotLabel = new Label();
		this.resistance3Label = new Label();
		this.lblPivotSegment2 = new Label();
		this.lblPivotR3 = new Label();
		this.resistance2Label = new Label();
		this.resistance1Label = new Label();
		this.support2Label = new Label();
		this.support1Label = new Label();
		this.support3Label = new Label();
		this.lbPivotS1 = new Label();
		this.lblPivotS2 = new Label();
		this.lblPivotS3 = new Label();
		this.lblPivotCenter = new Label();
		this.lbPivotS3 = new Label();
		this.lotShareLabel = new Label();
		this.scalePriceLabel = new Label();
		this.label49 = new Label();
		this.scaleMaxLabel = new Label();
		this.scaleMinLabel = new Label();
		this.scaleEndLabel = new Label();
		this.label54 = new Label();
		this.label55 = new Label();
		this.lbPivotMin = new Label();
		this.label57 = new Label();
		this.label59 = new Label();
		this.label60 = new Label();
		this.label61 = new Label();
		this.scaleStartLabel = new Label();
		this.chart = new C1Chart();
		this.panLBDirBottom = new Panel();
		this.panLeft = new Panel();
		this.grid = new C1FlexGrid();
		this.panLBDirLeft.SuspendLayout();
		((ISupportInitialize)this.chart).BeginInit();
		this.panLBDirBottom.SuspendLayout();
		this.panLeft.SuspendLayout();
		((ISupportInitialize)this.grid).BeginInit();
		base.SuspendLayout();
		this.CódigoAção.CharacterCasing = CharacterCasing.Upper;
		this.CódigoAção.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.CódigoAção.Location = new Point(147, 11);
		this.CódigoAção.Name = "txtAcao";
		this.CódigoAção.Size = new Size(78, 21);
		this.CódigoAção.TabIndex = 19;
		this.CódigoAção.TextChanged += this.txtAcao_TextChanged;
		this.label35.AutoSize = true;
		this.label35.BackColor = Color.Transparent;
		this.label35.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.label35.Location = new Point(98, 15);
		this.label35.Name = "label35";
		this.label35.Size = new Size(47, 13);
		this.label35.TabIndex = 20;
		this.label35.Text = "CodeISIN";
		this.instrumentNameLabel.AutoSize = true;
		this.instrumentNameLabel.BackColor = Color.Transparent;
		this.instrumentNameLabel.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.instrumentNameLabel.Location = new Point(233, 15);
		this.instrumentNameLabel.Name = "label36";
		this.instrumentNameLabel.Size = new Size(19, 13);
		this.instrumentNameLabel.TabIndex = 21;
		this.instrumentNameLabel.Text = "(?)";
		this.legendNeutralLabel.AutoSize = true;
		this.legendNeutralLabel.BackColor = Color.Transparent;
		this.legendNeutralLabel.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
		this.legendNeutralLabel.ImeMode = ImeMode.NoControl;
		this.legendNeutralLabel.Location = new Point(277, 120);
		this.legendNeutralLabel.Name = "label30";
		this.legendNeutralLabel.Size = new Size(56, 14);
		this.legendNeutralLabel.TabIndex = 118;
		this.legendNeutralLabel.Text = "Openning";
		this.legendUpLabel.AutoSize = true;
		this.legendUpLabel.BackColor = Color.Transparent;
		this.legendUpLabel.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
		this.legendUpLabel.ForeColor = Color.Green;
		this.legendUpLabel.ImeMode = ImeMode.NoControl;
		this.legendUpLabel.Location = new Point(138, 120);
		this.legendUpLabel.Name = "label31";
		this.legendUpLabel.Size = new Size(36, 14);
		this.legendUpLabel.TabIndex = 117;
		this.legendUpLabel.Text = "Lower";
		this.legendDownLabel.AutoSize = true;
		this.legendDownLabel.BackColor = Color.Transparent;
		this.legendDownLabel.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
		this.legendDownLabel.ForeColor = Color.Red;
		this.legendDownLabel.ImeMode = ImeMode.NoControl;
		this.legendDownLabel.Location = new Point(14, 120);
		this.legendDownLabel.Name = "label32";
		this.legendDownLabel.Size = new Size(20, 14);
		this.legendDownLabel.TabIndex = 116;
		this.legendDownLabel.Text = "Min";
		this.txLowerLimit.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
		this.txLowerLimit.Location = new Point(46, 117);
		this.txLowerLimit.Name = "txHojeMin";
		this.txLowerLimit.ReadOnly = true;
		this.txLowerLimit.Size = new Size(65, 21);
		this.txLowerLimit.TabIndex = 115;
		this.txLowerLimit.TabStop = false;
		this.txLowerLimit.TextAlign = HorizontalAlignment.Right;
		this.txUpperLimit.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
		this.txUpperLimit.Location = new Point(193, 117);
		this.txUpperLimit.Name = "txHojeMax";
		this.txUpperLimit.ReadOnly = true;
		this.txUpperLimit.Size = new Size(65, 21);
		this.txUpperLimit.TabIndex = 114;
		this.txUpperLimit.TabStop = false;
		this.txUpperLimit.TextAlign = HorizontalAlignment.Right;
		this.txStatus.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
		this.txStatus.ForeColor = Color.Blue;
		this.txStatus.Location = new Point(355, 117);
		this.txStatus.Name = "txtForca1";
		this.txStatus.ReadOnly = true;
		this.txStatus.Size = new Size(65, 21);
		this.txStatus.TabIndex = 113;
		this.txStatus.TabStop = false;
		this.txStatus.TextAlign = HorizontalAlignment.Center;
		this.txChange.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
		this.txChange.ForeColor = Color.Green;
		this.txChange.Location = new Point(313, 200);
		this.txChange.Name = "txMonetario";
		this.txChange.ReadOnly = true;
		this.txChange.Size = new Size(76, 21);
		this.txChange.TabIndex = 111;
		this.txChange.TabStop = false;
		this.txChange.TextAlign = HorizontalAlignment.Right;
		this.txLow.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
		this.txLow.Location = new Point(234, 244);
		this.txLow.Name = "txTaxaMercado1";
		this.txLow.ReadOnly = true;
		this.txLow.Size = new Size(76, 21);
		this.txLow.TabIndex = 110;
		this.txLow.TabStop = false;
		this.txLow.TextAlign = HorizontalAlignment.Right;
		this.txHigh.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
		this.txHigh.Location = new Point(155, 244);
		this.txHigh.Name = "txMedio";
		this.txHigh.ReadOnly = true;
		this.txHigh.Size = new Size(76, 21);
		this.txHigh.TabIndex = 109;
		this.txHigh.TabStop = false;
		this.txHigh.TextAlign = HorizontalAlignment.Right;
		this.txClose.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
		this.txClose.Location = new Point(313, 244);
		this.txClose.Name = "txVolume";
		this.txClose.ReadOnly = true;
		this.txClose.Size = new Size(76, 21);
		this.txClose.TabIndex = 108;
		this.txClose.TabStop = false;
		this.txClose.TextAlign = HorizontalAlignment.Right;
		this.changeLabel.AutoSize = true;
		this.changeLabel.BackColor = Color.Transparent;
		this.changeLabel.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
		this.changeLabel.ImeMode = ImeMode.NoControl;
		this.changeLabel.Location = new Point(327, 184);
		this.changeLabel.Name = "label27";
		this.changeLabel.Size = new Size(49, 14);
		this.changeLabel.TabIndex = 107;
		this.changeLabel.Text = "Trades";
		this.firstLevelCaption.AutoSize = true;
		this.firstLevelCaption.BackColor = Color.Transparent;
		this.firstLevelCaption.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
		this.firstLevelCaption.ImeMode = ImeMode.NoControl;
		this.firstLevelCaption.Location = new Point(326, 228);
		this.firstLevelCaption.Name = "label26";
		this.firstLevelCaption.Size = new Size(49, 14);
		this.firstLevelCaption.TabIndex = 105;
		this.firstLevelCaption.Text = "Shares";
		this.secondLevelCaption.AutoSize = true;
		this.secondLevelCaption.BackColor = Color.Transparent;
		this.secondLevelCaption.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
		this.secondLevelCaption.ImeMode = ImeMode.NoControl;
		this.secondLevelCaption.Location = new Point(259, 228);
		this.secondLevelCaption.Name = "label25";
		this.secondLevelCaption.Size = new Size(27, 14);
		this.secondLevelCaption.TabIndex = 104;
		this.secondLevelCaption.Text = "Min";
		this.txOpen.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
		this.txOpen.ForeColor = SystemColors.WindowFrame;
		this.txOpen.Location = new Point(76, 244);
		this.txOpen.Name = "txDia";
		this.txOpen.ReadOnly = true;
		this.txOpen.Size = new Size(76, 21);
		this.txOpen.TabIndex = 103;
		this.txOpen.TabStop = false;
		this.txOpen.TextAlign = HorizontalAlignment.Right;
		this.secondCaption.AutoSize = true;
		this.secondCaption.BackColor = Color.Transparent;
		this.secondCaption.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
		this.secondCaption.ImeMode = ImeMode.NoControl;
		this.secondCaption.Location = new Point(180, 228);
		this.secondCaption.Name = "label21";
		this.secondCaption.Size = new Size(27, 14);
		this.secondCaption.TabIndex = 102;
		this.secondCaption.Text = "Max";
		this.firstCaption.AutoSize = true;
		this.firstCaption.BackColor = Color.Transparent;
		this.firstCaption.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
		this.firstCaption.ImeMode = ImeMode.NoControl;
		this.firstCaption.Location = new Point(89, 228);
		this.firstCaption.Name = "label20";
		this.firstCaption.Size = new Size(49, 14);
		this.firstCaption.TabIndex = 101;
		this.firstCaption.Text = "Shares";
		this.cbMercadoComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cbMercadoComboBox.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.cbMercadoComboBox.Items.AddRange(new object[]
		{
			"À VISTA",
			"CONSÓRCIO",
			"OPÇÃO DE COMPRA",
			"OPÇÃO DE VENDA",
			"TERMO"
		});
		this.cbMercadoComboBox.Location = new Point(52, 10);
		this.cbMercadoComboBox.Name = "cbMercado";
		this.cbMercadoComboBox.Size = new Size(41, 23);
		this.cbMercadoComboBox.TabIndex = 123;
		this.label19.AutoSize = true;
		this.label19.BackColor = Color.Transparent;
		this.label19.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.label19.Location = new Point(3, 15);
		this.label19.Name = "label19";
		this.label19.Size = new Size(46, 13);
		this.label19.TabIndex = 124;
		this.label19.Text = "Market";
		this.txLotSize.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
		this.txLotSize.ForeColor = Color.Blue;
		this.txLotSize.Location = new Point(236, 149);
		this.txLotSize.Name = "txDia";
		this.txLotSize.ReadOnly = true;
		this.txLotSize.Size = new Size(65, 21);
		this.txLotSize.TabIndex = 126;
		this.txLotSize.TabStop = false;
		this.txLotSize.TextAlign = HorizontalAlignment.Right;
		this.pivotPriceLabel.AutoSize = true;
		this.pivotPriceLabel.BackColor = Color.Transparent;
		this.pivotPriceLabel.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
		this.pivotPriceLabel.ImeMode = ImeMode.NoControl;
		this.pivotPriceLabel.Location = new Point(157, 152);
		this.pivotPriceLabel.Name = "label18";
		this.pivotPriceLabel.Size = new Size(72, 14);
		this.pivotPriceLabel.TabIndex = 125;
		this.pivotPriceLabel.Text = "Day's volume";
		this.txMarketKey.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
		this.txMarketKey.ForeColor = SystemColors.WindowFrame;
		this.txMarketKey.Location = new Point(53, 37);
		this.txMarketKey.Name = "txVolume";
		this.txMarketKey.ReadOnly = true;
		this.txMarketKey.Size = new Size(88, 21);
		this.txMarketKey.TabIndex = 128;
		this.txMarketKey.TabStop = false;
		this.txMarketKey.TextAlign = HorizontalAlignment.Right;
		this.descriptionLabel.AutoSize = true;
		this.descriptionLabel.BackColor = Color.Transparent;
		this.descriptionLabel.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
		this.descriptionLabel.ImeMode = ImeMode.NoControl;
		this.descriptionLabel.Location = new Point(4, 40);
		this.descriptionLabel.Name = "label17";
		this.descriptionLabel.Size = new Size(43, 14);
		this.descriptionLabel.TabIndex = 127;
		this.descriptionLabel.Text = "Volume";
		this.marketDescriptionLabel.AutoSize = true;
		this.marketDescriptionLabel.BackColor = Color.Transparent;
		this.marketDescriptionLabel.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.marketDescriptionLabel.Location = new Point(146, 41);
		this.marketDescriptionLabel.Name = "label16";
		this.marketDescriptionLabel.Size = new Size(19, 13);
		this.marketDescriptionLabel.TabIndex = 129;
		this.marketDescriptionLabel.Text = "(?)";
		this.bidCaption.AutoSize = true;
		this.bidCaption.BackColor = Color.Transparent;
		this.bidCaption.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
		this.bidCaption.ImeMode = ImeMode.NoControl;
		this.bidCaption.Location = new Point(4, 203);
		this.bidCaption.Name = "label15";
		this.bidCaption.Size = new Size(65, 14);
		this.bidCaption.TabIndex = 130;
		this.bidCaption.Text = "Avg.Pr(Day)";
		this.txCurrency.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
		this.txCurrency.ForeColor = Color.Blue;
		this.txCurrency.Location = new Point(76, 200);
		this.txCurrency.Name = "txAssetCategory";
		this.txCurrency.ReadOnly = true;
		this.txCurrency.Size = new Size(76, 21);
		this.txCurrency.TabIndex = 131;
		this.txCurrency.TabStop = false;
		this.txCurrency.TextAlign = HorizontalAlignment.Right;
		this.bidColumnCaption.AutoSize = true;
		this.bidColumnCaption.BackColor = Color.Transparent;
		this.bidColumnCaption.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
		this.bidColumnCaption.ImeMode = ImeMode.NoControl;
		this.bidColumnCaption.Location = new Point(97, 184);
		this.bidColumnCaption.Name = "label16";
		this.bidColumnCaption.Size = new Size(35, 14);
		this.bidColumnCaption.TabIndex = 132;
		this.bidColumnCaption.Text = "Ammo";
		this.askColumnCaption.AutoSize = true;
		this.askColumnCaption.BackColor = Color.Transparent;
		this.askColumnCaption.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
		this.askColumnCaption.ImeMode = ImeMode.NoControl;
		this.askColumnCaption.Location = new Point(177, 184);
		this.askColumnCaption.Name = "label14";
		this.askColumnCaption.Size = new Size(35, 14);
		this.askColumnCaption.TabIndex = 134;
		this.askColumnCaption.Text = "Order";
		this.txPrice.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
		this.txPrice.ForeColor = Color.Blue;
		this.txPrice.Location = new Point(155, 200);
		this.txPrice.Name = "lblAssetClassCode";
		this.txPrice.ReadOnly = true;
		this.txPrice.Size = new Size(76, 21);
		this.txPrice.TabIndex = 133;
		this.txPrice.TabStop = false;
		this.txPrice.TextAlign = HorizontalAlignment.Right;
		this.changeColumnCaption.AutoSize = true;
		this.changeColumnCaption.BackColor = Color.Transparent;
		this.changeColumnCaption.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
		this.changeColumnCaption.ImeMode = ImeMode.NoControl;
		this.changeColumnCaption.Location = new Point(248, 184);
		this.changeColumnCaption.Name = "label15";
		this.changeColumnCaption.Size = new Size(49, 14);
		this.changeColumnCaption.TabIndex = 136;
		this.changeColumnCaption.Text = "Shares";
		this.txAsk.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
		this.txAsk.ForeColor = Color.Blue;
		this.txAsk.Location = new Point(234, 200);
		this.txAsk.Name = "lbTypeOfInstrument";
		this.txAsk.ReadOnly = true;
		this.txAsk.Size = new Size(76, 21);
		this.txAsk.TabIndex = 135;
		this.txAsk.TabStop = false;
		this.txAsk.TextAlign = HorizontalAlignment.Right;
		this.txLastQuantity.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
		this.txLastQuantity.ForeColor = Color.Blue;
		this.txLastQuantity.Location = new Point(355, 149);
		this.txLastQuantity.Name = "txtAcaoAsCategory";
		this.txLastQuantity.ReadOnly = true;
		this.txLastQuantity.Size = new Size(65, 21);
		this.txLastQuantity.TabIndex = 138;
		this.txLastQuantity.TabStop = false;
		this.txLastQuantity.TextAlign = HorizontalAlignment.Right;
		this.highCaption.AutoSize = true;
		this.highCaption.BackColor = Color.Transparent;
		this.highCaption.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
		this.highCaption.ImeMode = ImeMode.NoControl;
		this.highCaption.Location = new Point(305, 152);
		this.highCaption.Name = "lbPercentageB3";
		this.highCaption.Size = new Size(45, 14);
		this.highCaption.TabIndex = 137;
		this.highCaption.Text = "% by B3";
		this.txMonetario.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
		this.txMonetario.ForeColor = Color.Blue;
		this.txMonetario.Location = new Point(46, 149);
		this.txMonetario.Name = "lbHojeMax";
		this.txMonetario.ReadOnly = true;
		this.txMonetario.Size = new Size(103, 21);
		this.txMonetario.TabIndex = 140;
		this.txMonetario.TabStop = false;
		this.txMonetario.TextAlign = HorizontalAlignment.Right;
		this.spreadCaption.AutoSize = true;
		this.spreadCaption.BackColor = Color.Transparent;
		this.spreadCaption.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
		this.spreadCaption.ImeMode = ImeMode.NoControl;
		this.spreadCaption.Location = new Point(5, 152);
		this.spreadCaption.Name = "label3";
		this.spreadCaption.Size = new Size(37, 14);
		this.spreadCaption.TabIndex = 139;
		this.spreadCaption.Text = "Min.Qt";
		this.openHeaderCaption.AutoSize = true;
		this.openHeaderCaption.BackColor = Color.Transparent;
		this.openHeaderCaption.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
		this.openHeaderCaption.ForeColor = SystemColors.ControlText;
		this.openHeaderCaption.ImeMode = ImeMode.NoControl;
		this.openHeaderCaption.Location = new Point(97, 63);
		this.openHeaderCaption.Name = "label6";
		this.openHeaderCaption.Size = new Size(36, 14);
		this.openHeaderCaption.TabIndex = 150;
		this.openHeaderCaption.Text = "Max.Out";
		this.priceHeaderCaption.AutoSize = true;
		this.priceHeaderCaption.BackColor = Color.Transparent;
		this.priceHeaderCaption.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
		this.priceHeaderCaption.ForeColor = SystemColors.ControlText;
		this.priceHeaderCaption.ImeMode = ImeMode.NoControl;
		this.priceHeaderCaption.Location = new Point(14, 63);
		this.priceHeaderCaption.Name = "label7";
		this.priceHeaderCaption.Size = new Size(66, 14);
		this.priceHeaderCaption.TabIndex = 149;
		this.priceHeaderCaption.Text = "Min.Limit Out";
		this.txPreviousClose.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
		this.txPreviousClose.Location = new Point(15, 81);
		this.txPreviousClose.Name = "txtForca";
		this.txPreviousClose.ReadOnly = true;
		this.txPreviousClose.Size = new Size(65, 21);
		this.txPreviousClose.TabIndex = 148;
		this.txPreviousClose.TabStop = false;
		this.txPreviousClose.TextAlign = HorizontalAlignment.Right;
		this.txtMargin.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
		this.txtMargin.Location = new Point(83, 81);
		this.txtMargin.Name = "label4";
		this.txtMargin.ReadOnly = true;
		this.txtMargin.Size = new Size(65, 21);
		this.txtMargin.TabIndex = 147;
		this.txtMargin.TabStop = false;
		this.txtMargin.TextAlign = HorizontalAlignment.Right;
		this.upHeaderLabel.AutoSize = true;
		this.upHeaderLabel.BackColor = Color.Transparent;
		this.upHeaderLabel.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
		this.upHeaderLabel.ForeColor = Color.Green;
		this.upHeaderLabel.ImeMode = ImeMode.NoControl;
		this.upHeaderLabel.Location = new Point(236, 63);
		this.upHeaderLabel.Name = "label10";
		this.upHeaderLabel.Size = new Size(31, 14);
		this.upHeaderLabel.TabIndex = 154;
		this.upHeaderLabel.Text = "Force";
		this.downHeaderLabel.AutoSize = true;
		this.downHeaderLabel.BackColor = Color.Transparent;
		this.downHeaderLabel.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
		this.downHeaderLabel.ForeColor = Color.Red;
		this.downHeaderLabel.ImeMode = ImeMode.NoControl;
		this.downHeaderLabel.Location = new Point(168, 63);
		this.downHeaderLabel.Name = "label9";
		this.downHeaderLabel.Size = new Size(31, 14);
		this.downHeaderLabel.TabIndex = 153;
		this.downHeaderLabel.Text = "Push";
		this.lbHojeMax.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
		this.lbHojeMax.Location = new Point(151, 81);
		this.lbHojeMax.Name = "lbHojeMax";
		this.lbHojeMax.ReadOnly = true;
		this.lbHojeMax.Size = new Size(65, 21);
		this.lbHojeMax.TabIndex = 152;
		this.lbHojeMax.TabStop = false;
		this.lbHojeMax.TextAlign = HorizontalAlignment.Right;
		this.lbHojeMin.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
		this.lbHojeMin.Location = new Point(219, 81);
		this.lbHojeMin.Name = "lbHojeMin";
		this.lbHojeMin.ReadOnly = true;
		this.lbHojeMin.Size = new Size(65, 21);
		this.lbHojeMin.TabIndex = 151;
		this.lbHojeMin.TabStop = false;
		this.lbHojeMin.TextAlign = HorizontalAlignment.Right;
		this.volumeHeaderLabel.AutoSize = true;
		this.volumeHeaderLabel.BackColor = Color.Transparent;
		this.volumeHeaderLabel.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
		this.volumeHeaderLabel.ForeColor = Color.Blue;
		this.volumeHeaderLabel.ImeMode = ImeMode.NoControl;
		this.volumeHeaderLabel.Location = new Point(293, 63);
		this.volumeHeaderLabel.Name = "label12";
		this.volumeHeaderLabel.Size = new Size(53, 14);
		this.volumeHeaderLabel.TabIndex = 156;
		this.volumeHeaderLabel.Text = "Pressure";
		this.txVolume.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
		this.txVolume.ForeColor = Color.Blue;
		this.txVolume.Location = new Point(287, 81);
		this.txVolume.Name = "label11";
		this.txVolume.ReadOnly = true;
		this.txVolume.Size = new Size(65, 21);
		this.txVolume.TabIndex = 155;
		this.txVolume.TabStop = false;
		this.txVolume.TextAlign = HorizontalAlignment.Center;
		this.amountHeaderLabel.AutoSize = true;
		this.amountHeaderLabel.BackColor = Color.Transparent;
		this.amountHeaderLabel.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
		this.amountHeaderLabel.ForeColor = SystemColors.ControlText;
		this.amountHeaderLabel.ImeMode = ImeMode.NoControl;
		this.amountHeaderLabel.Location = new Point(362, 63);
		this.amountHeaderLabel.Name = "label5";
		this.amountHeaderLabel.Size = new Size(50, 14);
		this.amountHeaderLabel.TabIndex = 158;
		this.amountHeaderLabel.Text = "Speed.Tx";
		this.txLastPrice.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
		this.txLastPrice.ForeColor = Color.Blue;
		this.txLastPrice.Location = new Point(355, 81);
		this.txLastPrice.Name = "lbHojeMin1";
		this.txLastPrice.ReadOnly = true;
		this.txLastPrice.Size = new Size(65, 21);
		this.txLastPrice.TabIndex = 157;
		this.txLastPrice.TabStop = false;
		this.txLastPrice.TextAlign = HorizontalAlignment.Center;
		this.panLBDirLeft.BackColor = Color.White;
		this.panLBDirLeft.Controls.Add(this.pivotLabel);
		this.panLBDirLeft.Controls.Add(this.resistance3Label);
		this.panLBDirLeft.Controls.Add(this.lblPivotSegment2);
		this.panLBDirLeft.Controls.Add(this.lblPivotR3);
		this.panLBDirLeft.Controls.Add(this.resistance2Label);
		this.panLBDirLeft.Controls.Add(this.resistance1Label);
		this.panLBDirLeft.Controls.Add(this.support2Label);
		this.panLBDirLeft.Controls.Add(this.support1Label);
		this.panLBDirLeft.Controls.Add(this.support3Label);
		this.panLBDirLeft.Controls.Add(this.lbPivotS1);
		this.panLBDirLeft.Controls.Add(this.lblPivotS2);
		this.panLBDirLeft.Controls.Add(this.lblPivotS3);
		this.panLBDirLeft.Controls.Add(this.lblPivotCenter);
		this.panLBDirLeft.Controls.Add(this.lbPivotS3);
		this.panLBDirLeft.Controls.Add(this.lotShareLabel);
		this.panLBDirLeft.Controls.Add(this.scalePriceLabel);
		this.panLBDirLeft.Controls.Add(this.label49);
		this.panLBDirLeft.Controls.Add(this.scaleMaxLabel);
		this.panLBDirLeft.Controls.Add(this.scaleMinLabel);
		this.panLBDirLeft.Controls.Add(this.scaleEndLabel);
		this.panLBDirLeft.Controls.Add(this.label54);
		this.panLBDirLeft.Controls.Add(this.label55);
		this.panLBDirLeft.Controls.Add(this.lbPivotMin);
		this.panLBDirLeft.Controls.Add(this.label57);
		this.panLBDirLeft.Controls.Add(this.label59);
		this.panLBDirLeft.Controls.Add(this.label60);
		this.panLBDirLeft.Controls.Add(this.label61);
		this.panLBDirLeft.Controls.Add(this.scaleStartLabel);
		this.panLBDirLeft.Dock = DockStyle.Right;
		this.panLBDirLeft.Location = new Point(440, 0);
		this.panLBDirLeft.Name = "panLBDirLeft";
		this.panLBDirLeft.Size = new Size(225, 362);
		this.panLBDirLeft.TabIndex = 159;
		this.pivotLabel.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.pivotLabel.ForeColor = Color.Blue;
		this.pivotLabel.Location = new Point(8, 233);
		this.pivotLabel.Name = "label37";
		this.pivotLabel.Size = new Size(45, 13);
		this.pivotLabel.TabIndex = 34;
		this.pivotLabel.Text = "0";
		this.pivotLabel.TextAlign = ContentAlignment.MiddleRight;
		this.resistance3Label.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.resistance3Label.ForeColor = Color.FromArgb(0, 192, 0);
		this.resistance3Label.Location = new Point(27, 137);
		this.resistance3Label.Name = "lblPivotMin";
		this.resistance3Label.Size = new Size(42, 13);
		this.resistance3Label.TabIndex = 33;
		this.resistance3Label.Text = "0";
		this.resistance3Label.TextAlign = ContentAlignment.MiddleRight;
		this.lblPivotSegment2.BackColor = Color.FromArgb(255, 192, 192);
		this.lblPivotSegment2.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.lblPivotSegment2.ForeColor = SystemColors.ActiveCaptionText;
		this.lblPivotSegment2.Location = new Point(36, 257);
		this.lblPivotSegment2.Name = "lblPivotSegment2";
		this.lblPivotSegment2.Size = new Size(31, 28);
		this.lblPivotSegment2.TabIndex = 32;
		this.lblPivotSegment2.Text = "2";
		this.lblPivotSegment2.TextAlign = ContentAlignment.MiddleCenter;
		this.lblPivotR3.BackColor = Color.FromArgb(192, 255, 192);
		this.lblPivotR3.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.lblPivotR3.ForeColor = SystemColors.ActiveCaptionText;
		this.lblPivotR3.Location = new Point(73, 193);
		this.lblPivotR3.Name = "lblPivotR3";
		this.lblPivotR3.Size = new Size(31, 28);
		this.lblPivotR3.TabIndex = 31;
		this.lblPivotR3.Text = "R3";
		this.lblPivotR3.TextAlign = ContentAlignment.MiddleCenter;
		this.resistance2Label.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.resistance2Label.ForeColor = Color.Lime;
		this.resistance2Label.Location = new Point(27, 169);
		this.resistance2Label.Name = "label46";
		this.resistance2Label.Size = new Size(42, 13);
		this.resistance2Label.TabIndex = 30;
		this.resistance2Label.Text = "0";
		this.resistance2Label.TextAlign = ContentAlignment.MiddleRight;
		this.resistance1Label.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.resistance1Label.ForeColor = Color.FromArgb(192, 255, 192);
		this.resistance1Label.Location = new Point(27, 201);
		this.resistance1Label.Name = "label45";
		this.resistance1Label.Size = new Size(42, 13);
		this.resistance1Label.TabIndex = 29;
		this.resistance1Label.Text = "0";
		this.resistance1Label.TextAlign = ContentAlignment.MiddleRight;
		this.support2Label.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.support2Label.ForeColor = Color.FromArgb(255, 128, 128);
		this.support2Label.Location = new Point(69, 297);
		this.support2Label.Name = "lblPivotR2";
		this.support2Label.Size = new Size(42, 13);
		this.support2Label.TabIndex = 28;
		this.support2Label.Text = "0";
		this.support2Label.TextAlign = ContentAlignment.MiddleLeft;
		this.support1Label.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.support1Label.ForeColor = Color.FromArgb(255, 192, 192);
		this.support1Label.Location = new Point(69, 265);
		this.support1Label.Name = "lblPivotR1";
		this.support1Label.Size = new Size(42, 13);
		this.support1Label.TabIndex = 27;
		this.support1Label.Text = "0";
		this.support1Label.TextAlign = ContentAlignment.MiddleLeft;
		this.support3Label.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.support3Label.ForeColor = Color.Red;
		this.support3Label.Location = new Point(69, 329);
		this.support3Label.Name = "lblPivotS1";
		this.support3Label.Size = new Size(42, 13);
		this.support3Label.TabIndex = 26;
		this.support3Label.Text = "0";
		this.support3Label.TextAlign = ContentAlignment.MiddleLeft;
		this.lbPivotS1.BackColor = Color.FromArgb(0, 192, 50);
		this.lbPivotS1.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.lbPivotS1.ForeColor = SystemColors.ActiveCaptionText;
		this.lbPivotS1.Location = new Point(73, 129);
		this.lbPivotS1.Name = "lbPivotS1";
		this.lbPivotS1.Size = new Size(31, 28);
		this.lbPivotS1.TabIndex = 25;
		this.lbPivotS1.Text = "S1";
		this.lbPivotS1.TextAlign = ContentAlignment.MiddleCenter;
		this.lblPivotS2.BackColor = Color.Lime;
		this.lblPivotS2.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.lblPivotS2.ForeColor = SystemColors.ActiveCaptionText;
		this.lblPivotS2.Location = new Point(73, 161);
		this.lblPivotS2.Name = "lblPivotS2";
		this.lblPivotS2.Size = new Size(31, 28);
		this.lblPivotS2.TabIndex = 24;
		this.lblPivotS2.Text = "S2";
		this.lblPivotS2.TextAlign = ContentAlignment.MiddleCenter;
		this.lblPivotS3.BackColor = Color.Blue;
		this.lblPivotS3.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.lblPivotS3.ForeColor = Color.White;
		this.lblPivotS3.Location = new Point(54, 225);
		this.lblPivotS3.Name = "lblPivotS3";
		this.lblPivotS3.Size = new Size(31, 28);
		this.lblPivotS3.TabIndex = 20;
		this.lblPivotS3.Text = "P";
		this.lblPivotS3.TextAlign = ContentAlignment.MiddleCenter;
		this.lblPivotCenter.BackColor = Color.FromArgb(255, 128, 128);
		this.lblPivotCenter.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.lblPivotCenter.ForeColor = SystemColors.ActiveCaptionText;
		this.lblPivotCenter.Location = new Point(36, 289);
		this.lblPivotCenter.Name = "lblPivotCenter";
		this.lblPivotCenter.Size = new Size(31, 28);
		this.lblPivotCenter.TabIndex = 18;
		this.lblPivotCenter.Text = "1";
		this.lblPivotCenter.TextAlign = ContentAlignment.MiddleCenter;
		this.lbPivotS3.BackColor = Color.Red;
		this.lbPivotS3.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.lbPivotS3.ForeColor = SystemColors.ActiveCaptionText;
		this.lbPivotS3.Location = new Point(36, 321);
		this.lbPivotS3.Name = "lbPivotS1";
		this.lbPivotS3.Size = new Size(31, 28);
		this.lbPivotS3.TabIndex = 17;
		this.lbPivotS3.Text = "S3";
		this.lbPivotS3.TextAlign = ContentAlignment.MiddleCenter;
		this.lotShareLabel.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.lotShareLabel.Location = new Point(105, 101);
		this.lotShareLabel.Name = "label48";
		this.lotShareLabel.Size = new Size(100, 13);
		this.lotShareLabel.TabIndex = 16;
		this.lotShareLabel.Text = "0";
		this.lotShareLabel.TextAlign = ContentAlignment.MiddleRight;
		this.scalePriceLabel.BackColor = Color.Transparent;
		this.scalePriceLabel.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.scalePriceLabel.ImageAlign = ContentAlignment.TopCenter;
		this.scalePriceLabel.Location = new Point(89, 71);
		this.scalePriceLabel.Name = "lblMaxQtd";
		this.scalePriceLabel.Size = new Size(61, 22);
		this.scalePriceLabel.TabIndex = 15;
		this.scalePriceLabel.Text = "0";
		this.scalePriceLabel.TextAlign = ContentAlignment.BottomCenter;
		this.label49.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.label49.Location = new Point(26, 5);
		this.label49.Name = "label49";
		this.label49.Size = new Size(179, 23);
		this.label49.TabIndex = 14;
		this.label49.Text = "Search Volume";
		this.label49.TextAlign = ContentAlignment.MiddleCenter;
		this.scaleMaxLabel.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.scaleMaxLabel.ForeColor = Color.Green;
		this.scaleMaxLabel.Location = new Point(125, 34);
		this.scaleMaxLabel.Name = "label51";
		this.scaleMaxLabel.Size = new Size(84, 13);
		this.scaleMaxLabel.TabIndex = 13;
		this.scaleMaxLabel.Text = "0";
		this.scaleMaxLabel.TextAlign = ContentAlignment.TopRight;
		this.scaleMinLabel.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.scaleMinLabel.ForeColor = Color.Red;
		this.scaleMinLabel.Location = new Point(20, 34);
		this.scaleMinLabel.Name = "label52";
		this.scaleMinLabel.Size = new Size(84, 13);
		this.scaleMinLabel.TabIndex = 12;
		this.scaleMinLabel.Text = "0";
		this.scaleEndLabel.AutoSize = true;
		this.scaleEndLabel.BackColor = Color.FromArgb(0, 192, 0);
		this.scaleEndLabel.Location = new Point(192, 56);
		this.scaleEndLabel.Name = "label53";
		this.scaleEndLabel.Size = new Size(13, 13);
		this.scaleEndLabel.TabIndex = 11;
		this.scaleEndLabel.Text = "  ";
		this.label54.AutoSize = true;
		this.label54.BackColor = Color.Lime;
		this.label54.Location = new Point(171, 56);
		this.label54.Name = "label54";
		this.label54.Size = new Size(13, 13);
		this.label54.TabIndex = 10;
		this.label54.Text = "  ";
		this.label55.AutoSize = true;
		this.label55.BackColor = Color.FromArgb(128, 255, 128);
		this.label55.Location = new Point(150, 56);
		this.label55.Name = "label55";
		this.label55.Size = new Size(13, 13);
		this.label55.TabIndex = 9;
		this.label55.Text = "  ";
		this.lbPivotMin.AutoSize = true;
		this.lbPivotMin.BackColor = Color.FromArgb(192, 255, 192);
		this.lbPivotMin.Location = new Point(129, 56);
		this.lbPivotMin.Name = "lbPivotMin";
		this.lbPivotMin.Size = new Size(13, 13);
		this.lbPivotMin.TabIndex = 8;
		this.lbPivotMin.Text = "  ";
		this.label57.AutoSize = true;
		this.label57.BackColor = Color.FromArgb(230, 230, 100);
		this.label57.Location = new Point(108, 56);
		this.label57.Name = "label57";
		this.label57.Size = new Size(13, 13);
		this.label57.TabIndex = 7;
		this.label57.Text = "  ";
		this.label59.AutoSize = true;
		this.label59.BackColor = Color.FromArgb(255, 224, 192);
		this.label59.Location = new Point(87, 56);
		this.label59.Name = "label59";
		this.label59.Size = new Size(13, 13);
		this.label59.TabIndex = 6;
		this.label59.Text = "  ";
		this.label60.AutoSize = true;
		this.label60.BackColor = Color.FromArgb(255, 192, 192);
		this.label60.Location = new Point(66, 56);
		this.label60.Name = "label60";
		this.label60.Size = new Size(13, 13);
		this.label60.TabIndex = 2;
		this.label60.Text = "  ";
		this.label61.AutoSize = true;
		this.label61.BackColor = Color.FromArgb(255, 128, 128);
		this.label61.Location = new Point(45, 56);
		this.label61.Name = "label61";
		this.label61.Size = new Size(13, 13);
		this.label61.TabIndex = 1;
		this.label61.Text = "  ";
		this.scaleStartLabel.AutoSize = true;
		this.scaleStartLabel.BackColor = Color.Red;
		this.scaleStartLabel.Location = new Point(24, 56);
		this.scaleStartLabel.Name = "label62";
		this.scaleStartLabel.Size = new Size(13, 13);
		this.scaleStartLabel.TabIndex = 0;
		this.scaleStartLabel.Text = "  ";
		this.chart.BackColor = Color.White;
		this.chart.DataSource = null;
		this.chart.Dock = DockStyle.Fill;
		this.chart.Location = new Point(0, 0);
		this.chart.Name = "chart1";
		this.chart.PropBag = componentResourceManager.GetString("chart1.PropBag");
		this.chart.Size = new Size(665, 221);
		this.chart.TabIndex = 161;
		this.panLBDirBottom.Controls.Add(this.chart);
		this.panLBDirBottom.Dock = DockStyle.Bottom;
		this.panLBDirBottom.Location = new Point(0, 362);
		this.panLBDirBottom.Name = "panLBDirBottom";
		this.panLBDirBottom.Size = new Size(665, 221);
		this.panLBDirBottom.TabIndex = 162;
		this.panLeft.Controls.Add(this.grid);
		this.panLeft.Controls.Add(this.label19);
		this.panLeft.Controls.Add(this.CódigoAção);
		this.panLeft.Controls.Add(this.label35);
		this.panLeft.Controls.Add(this.amountHeaderLabel);
		this.panLeft.Controls.Add(this.instrumentNameLabel);
		this.panLeft.Controls.Add(this.txLastPrice);
		this.panLeft.Controls.Add(this.firstCaption);
		this.panLeft.Controls.Add(this.volumeHeaderLabel);
		this.panLeft.Controls.Add(this.secondCaption);
		this.panLeft.Controls.Add(this.txVolume);
		this.panLeft.Controls.Add(this.txOpen);
		this.panLeft.Controls.Add(this.upHeaderLabel);
		this.panLeft.Controls.Add(this.secondLevelCaption);
		this.panLeft.Controls.Add(this.downHeaderLabel);
		this.panLeft.Controls.Add(this.firstLevelCaption);
		this.panLeft.Controls.Add(this.lbHojeMax);
		this.panLeft.Controls.Add(this.changeLabel);
		this.panLeft.Controls.Add(this.lbHojeMin);
		this.panLeft.Controls.Add(this.txClose);
		this.panLeft.Controls.Add(this.openHeaderCaption);
		this.panLeft.Controls.Add(this.txHigh);
		this.panLeft.Controls.Add(this.priceHeaderCaption);
		this.panLeft.Controls.Add(this.txLow);
		this.panLeft.Controls.Add(this.txPreviousClose);
		this.panLeft.Controls.Add(this.txChange);
		this.panLeft.Controls.Add(this.txtMargin);
		this.panLeft.Controls.Add(this.txStatus);
		this.panLeft.Controls.Add(this.txMonetario);
		this.panLeft.Controls.Add(this.txUpperLimit);
		this.panLeft.Controls.Add(this.spreadCaption);
		this.panLeft.Controls.Add(this.txLowerLimit);
		this.panLeft.Controls.Add(this.txLastQuantity);
		this.panLeft.Controls.Add(this.legendDownLabel);
		this.panLeft.Controls.Add(this.highCaption);
		this.panLeft.Controls.Add(this.legendUpLabel);
		this.panLeft.Controls.Add(this.changeColumnCaption);
		this.panLeft.Controls.Add(this.legendNeutralLabel);
		this.panLeft.Controls.Add(this.txAsk);
		this.panLeft.Controls.Add(this.cbMercadoComboBox);
		this.panLeft.Controls.Add(this.askColumnCaption);
		this.panLeft.Controls.Add(this.pivotPriceLabel);
		this.panLeft.Controls.Add(this.txPrice);
		this.panLeft.Controls.Add(this.txLotSize);
		this.panLeft.Controls.Add(this.bidColumnCaption);
		this.panLeft.Controls.Add(this.descriptionLabel);
		this.panLeft.Controls.Add(this.txCurrency);
		this.panLeft.Controls.Add(this.txMarketKey);
		this.panLeft.Controls.Add(this.bidCaption);
		this.panLeft.Controls.Add(this.marketDescriptionLabel);
		this.panLeft.Dock = DockStyle.Fill;
		this.panLeft.Location = new Point(0, 0);
		this.panLeft.Name = "panLeft";
		this.panLeft.Size = new Size(440, 362);
		this.panLeft.TabIndex = 162;
		this.grid.BackColor = SystemColors.Window;
		this.grid.ColumnInfo = componentResourceManager.GetString("c1FlexGrid1.ColumnInfo");
		this.grid.Dock = DockStyle.Bottom;
		this.grid.ForeColor = SystemColors.WindowText;
		this.grid.Location = new Point(0, 276);
		this.grid.Name = "c1FlexGrid1";
		this.grid.Rows.Count = 4;
		this.grid.Rows.MaxSize = 20;
		this.grid.Rows.MinSize = 20;
		this.grid.SelectionMode = SelectionModeEnum.Row;
		this.grid.Size = new Size(440, 86);
		this.grid.Styles = new CellStyleCollection(componentResourceManager.GetString("c1FlexGrid1.Styles"));
		this.grid.TabIndex = 161;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		this.BackColor = Color.White;
		base.ClientSize = new Size(665, 583);
		base.Controls.Add(this.panLeft);
		base.Controls.Add(this.panLBDirLeft);
		base.Controls.Add(this.panLBDirBottom);
		base.Name = "Chart";
		this.Text = "Charts";
		base.Load += this.QuoteChartForm_Load;
		this.panLBDirLeft.ResumeLayout(false);
		this.panLBDirLeft.PerformLayout();
		((ISupportInitialize)this.chart).EndInit();
		this.panLBDirBottom.ResumeLayout(false);
		this.panLeft.ResumeLayout(false);
		this.panLeft.PerformLayout();
		((ISupportInitialize)this.grid).EndInit();
		base.ResumeLayout(false);
	}
}
