/*
 * Shows one instrument's order book in a 12-row grid, with a header of price, change, limit prices
 * and two record values. Callers push data through ApplyQuote, ApplyFields, ApplyRange and
 * LoadGridData. Each of these takes syncLock and acts only when the incoming symbol equals
 * codeTextBox's text, so updates for other instruments are dropped. Editing either text box runs
 * OnCodeTextChanged, which resolves the instrument through owner, clears and restyles the grid,
 * and reports the selection to owner.SelectionTracker. The constructor sets owner before
 * ApplyGridStyles because the styles read owner.Theme.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using C1.Win.C1FlexGrid;

public sealed class TradeDetailForm : BaseForm
{
	/// <summary>
	/// Scratch references reused by ApplyGridStyles; being static, they are shared by every
	/// instance of this form.
	/// </summary>
	static CellStyle cellStyle;
	static CellRange cellRange;
	private IContainer components;
	private C1FlexGrid orderGrid;
	private TextBox codeTextBox;
	private TextBox marketTextBox;
	private Panel headerPanel;
	private Label lowerLimitLabel;
	private Label upperLimitLabel;
	private Label priceLabel;
	private Label priceCaptionLabel;
	private Label changeLabel;
	private Label rateCaptionLabel;
	private ContextMenuStrip marketMenu;
	private ToolStripMenuItem kospiMenuItem;
	private ToolStripMenuItem mainBoardMenuItem;
	private ToolStripMenuItem kospi200MenuItem;
	private ToolStripMenuItem kosdaqMenuItem;
	private ToolStripMenuItem kosdaq50MenuItem;
	protected Label upLabel;
	protected Label downLabel;
	private Label codeLabel;
	private Label weightLabel;
	private ToolStripMenuItem kosdaq300MenuItem;
	
	public TradeDetailForm(MainForm mainForm)
	{
		owner = mainForm;
		InitializeComponent();
		ApplyGridStyles();
	}
	
	public void ApplyQuote(QuoteData quote)
	{
		lock (syncLock)
		{
			// Both symbol and market must match here, unlike ApplyFields, which checks the code
			// only.
			if (codeTextBox.Text == quote.Symbol && marketTextBox.Text == quote.Market)
			{
				priceLabel.Text = quote.Price.ToString("#,##0.00");
				changeLabel.Text = quote.Change.ToString("#,##0.00");
				
				// A negative change gets the same dark red as downLabel, otherwise green; the zero
				// check below then overrides, so a change of exactly 0 ends blue, not green.
				if (quote.Change < 0)
				{
					changeLabel.ForeColor = Color.FromArgb(133, 38, 44);
					rateCaptionLabel.ForeColor = Color.FromArgb(133, 38, 44);
				}
				else
				{
					changeLabel.ForeColor = Color.Green;
					rateCaptionLabel.ForeColor = Color.Green;
				}
				
				if (quote.Change == 0)
				{
					changeLabel.ForeColor = Color.Blue;
					rateCaptionLabel.ForeColor = Color.Blue;
				}
				
				string upperLimit, lowerLimit;
				string market = this.marketTextBox.Text;
				
				// Limits come from the previous close, not the current price, and use the market
				// currently shown in the box.
				PriceCalculator.CalculateRoundedPrices(codeTextBox.Text, market, quote.PreviousClose, out upperLimit, out lowerLimit);
				
				lowerLimitLabel.Text = lowerLimit;
				upperLimitLabel.Text = upperLimit;
				
				// With no PageRecords entry for the code, both labels show "-".
				if (MainForm.PageRecords.ContainsKey(codeTextBox.Text))
				{
					PageRecord record = MainForm.PageRecords[codeTextBox.Text];
					
					weightLabel.Text = string.Format("{0:#,##0.00}", record.Weight);
					codeLabel.Text = string.Format("{0:##,##0.00}", record.Code);
				}
				else
				{
					weightLabel.Text = "-";
					codeLabel.Text = "-";
				}
			}
		}
	}
	
	public void ApplyFields(string[] fields)
	{
		lock (syncLock)
		{
			// fields[1] carries the code and fields[3] the price.
			if (codeTextBox.Text == fields[1])
			{
				priceLabel.Text = NumberFormatter.FormatPrice(fields[3]);
			}
		}
	}
	
	private void ApplyGridStyles()
	{
		// Row height follows the theme font: a 9pt font gives 9 + 10 = 19 pixels.
		orderGrid.Rows.MinSize = Convert.ToInt16(owner.Theme.GridFont.Size) + 10;
		
		// With 12 rows, j runs 1 to 10; row 0 is left to the fixed style and row 11 to the totals
		// styles below.
		for (int j = 1; j < orderGrid .Rows.Count - 1; j++)
		{
			cellStyle = orderGrid.Styles.Add("overall" + j);
			
			if (Vtrade.Properties.Settings.Default.MBPBackGround)
			{
				cellStyle.BackColor = Color.FromArgb(168, 219, 246);
				cellStyle.Font = owner.Theme.GridFont;
				cellStyle.Border.Color = owner.Theme.GridColors.Foreground;
				cellStyle.ForeColor = Color.FromArgb(27, 83, 116);
			}
			else
			{
				// The blue shades lighten down the book: j=1 gives (50,120,255) and j=10 gives
				// (95,228,255).
				cellStyle.BackColor = Color.FromArgb(50 + j * 5 - 5, 120 + j * 12 - 12, 255);
				cellStyle.Font = owner.Theme.GridFont;
				cellStyle.Border.Color = owner.Theme.GridColors.Foreground;
				cellStyle.ForeColor = Color.Black;
			}
			
			cellRange = orderGrid.GetCellRange(j, 0, j, 2);
			cellRange.Style = orderGrid.Styles["overall" + j];
			
			cellStyle = orderGrid.Styles.Add("other" + j);
			
			if (Vtrade.Properties.Settings.Default.MBPBackGround) 
			{
				cellStyle.BackColor = Color.FromArgb(225, 212, 159);
				cellStyle.Font = owner.Theme.GridFont;
				cellStyle.Border.Color = owner.Theme.GridColors.Foreground;
				cellStyle.ForeColor = Color.FromArgb(106, 85, 38);
			}
			else
			{
				cellStyle.ForeColor = Color.Black;
				// The ask shades darken down the book: j=1 gives (210,190,205) and j=10 gives
				// (156,100,70).
				cellStyle.BackColor = Color.FromArgb(210 - j * 6 + 6, 190 - j * 10 + 10, 205 - j * 15 + 15);
				cellStyle.Font = owner.Theme.GridFont;
				cellStyle.Border.Color = owner.Theme.GridColors.Foreground;
			}
			
			cellRange = orderGrid.GetCellRange(j, 3, j, 5);
			cellRange.Style = orderGrid.Styles["other" + j];
		}
		
		cellStyle = orderGrid.Styles.Add("Value");
		cellStyle.ForeColor = Color.White;
		cellStyle.BackColor = Color.Gray;
		cellStyle.Border.Color = owner.Theme.GridColors.Foreground;
		cellStyle.Font = owner.Theme.GridFont;
		cellRange = orderGrid.GetCellRange(11, 0, 11, 2);
		cellRange.Style = orderGrid.Styles["Value"];
		
		cellStyle = orderGrid.Styles.Add("Percent");
		cellStyle.ForeColor = Color.White;
		cellStyle.BackColor = Color.Gray;
		cellStyle.Border.Color = owner.Theme.GridColors.Foreground;
		cellStyle.Font = owner.Theme.GridFont;
		cellRange = orderGrid.GetCellRange(11, 3, 11, 5);
		cellRange.Style = orderGrid.Styles["Percent"];
		
		orderGrid.Styles.Fixed.Border.Color = owner.Theme.GridColors.Foreground;
	}
	
	public void SetCodes(string code, string market)
	{
		lock (syncLock)
		{
			marketTextBox.Text = market;
			codeTextBox.Text = code;
		}
	}
	
	public void LoadGridData(string data)
	{
		lock (syncLock)
		{
			// The grid is cleared before the code check, so a message for another code still
			// leaves it empty.
			ClearGrid();
			
			data = data.Replace("TRAD;", string.Empty);
			string[] fields = data.Split(new char[] { ';' });
			
			// fields[0] is the code, fields[3] the bid list and fields[5] the ask list; each list
			// holds '|'-separated "count,size,price" entries.
			if (fields[0] == codeTextBox.Text)
			{
				string bids   = fields[3];
				string asks   = fields[5];
				string[] bid  = bids.Split(new char[] { '|' });

				double bidTotalVolume = 0;
				double bidTotal       = 0;
				double bidWtd         = 0;
				int bidNum            = 0;

				// The last '|' piece is skipped. For example, "3,100,10|2,300,11|" fills rows 1
				// and 2, and row 11 shows 5, 400 and 4300/400 = 10.75.
				for (int i = 0; i < bid.Length - 1; i++)
				{
					double size = 0;
					double price = 0;

					string[] bidVolumePriceNumber = bid[i].Split(new char[] { ',' });                     

					// An unparsable size or price becomes 0, but a non-integer count makes
					// Convert.ToInt32 below throw.
					double.TryParse(bidVolumePriceNumber[1], out size);
					double.TryParse(bidVolumePriceNumber[2], out price);

					orderGrid[i + 1, 0] = bidVolumePriceNumber[0];
					orderGrid[i + 1, 1] = size.ToString("#,##0");
					orderGrid[i + 1, 2] = price.ToString("#,##0.00");

					bidTotalVolume += size;
					bidTotal       += (size * price);
					bidNum         += Convert.ToInt32(bidVolumePriceNumber[0]);
				}
				
				// Zero total value yields 0 rather than dividing by a zero volume.
				bidWtd          = bidTotal == 0 ? 0 : bidTotal / bidTotalVolume;			
				orderGrid[11, 0]      = bidNum.ToString("#,##0");
				orderGrid[11, 1]      = bidTotalVolume.ToString("#,##0");
				orderGrid[11, 2]      = bidWtd.ToString("#,##0.00");

				#region Ask 값 입력

				// The bid accumulators are reused for the ask side, whose columns mirror the bids
				// as price, size, count.
				bidTotalVolume = 0;
				bidTotal       = 0;
				bidWtd         = 0;
				bidNum         = 0;

				string[] ask = asks.Split(new char[] { '|' });

				for (int i = 0; i < ask.Length - 1; i++)
				{
					double size = 0;
					double price = 0;

					string[] asksVolumePriceNumber =  ask[i].Split(new char[] { ',' });
										
					double.TryParse(asksVolumePriceNumber[1], out size);
					double.TryParse(asksVolumePriceNumber[2], out price);
					
					orderGrid[i + 1, 3] = price.ToString("#,##0.00");
					orderGrid[i + 1, 4] = size.ToString("#,##0");
					orderGrid[i + 1, 5] = asksVolumePriceNumber[0];

					bidTotalVolume += size;
					bidTotal       += (size * price);						
					bidNum         += Convert.ToInt32(asksVolumePriceNumber[0]);
				}

				bidWtd          = bidTotal == 0 ? 0 : bidTotal / bidTotalVolume;		
				orderGrid[11, 3]      = bidWtd.ToString("#,##0.00");
				orderGrid[11, 4]      = bidTotalVolume.ToString("#,##0");
				orderGrid[11, 5]      = bidNum.ToString("#,##0");
				
				#endregion
			}
		}
	}
	
	/// <summary>
	/// Both text boxes route TextChanged here, so a change of code or of market each re-resolves
	/// the instrument.
	/// </summary>
	private void OnCodeTextChanged(object sender, EventArgs e)
	{
		lock (syncLock)
		{
			string market = "";
			string name = "";
			string code = codeTextBox.Text.Trim();

			if (owner.TryGetInstrumentName(code, out market, out name))
			{
				Text = name + " Orderbook";
			
				// A chosen "Main Board" or "KOSPI200" is kept for a KOSPI instrument; any other
				// choice is replaced by the instrument's own market.
				if (marketTextBox.Text == "Main Board" && market == "KOSPI")
				{
				}
				else if (marketTextBox.Text == "KOSPI200" && market == "KOSPI")
				{
				}
				else
				{
					// Changing the market text raises TextChanged again and re-enters this handler
					// on the same thread, which the lock permits.
					marketTextBox.Text = market;
				}

				ClearGrid();
				
				ApplyGridStyles();
				owner.SelectionTracker.Update(codeTextBox.Text,marketTextBox.Text,"bx");
			}
			else
			{
				ClearGrid();
			}
		}
	}
	
	public void ApplyRange(PageRecord record)
	{
		lock (syncLock)
		{
			// The record's Category is compared with the code to decide whether it belongs to this
			// form.
			if (codeTextBox.Text == record.Category)
			{
				weightLabel.Text = record.Weight;
				codeLabel.Text = record.Code;
			}
		}
	}
	
	
	/// <summary>
	/// Takes no lock itself; every caller shown already holds syncLock. Rows 1 to 11 are blanked,
	/// including the totals row.
	/// </summary>
	private void ClearGrid()
	{
		weightLabel.Text = string.Empty;
		codeLabel.Text = string.Empty;

		for (int i = 1; i < orderGrid.Rows.Count; i++)
		{
			orderGrid[i, 0] = string.Empty;
			orderGrid[i, 1] = string.Empty;
			orderGrid[i, 2] = string.Empty;
			orderGrid[i, 3] = string.Empty;
			orderGrid[i, 4] = string.Empty;
			orderGrid[i, 5] = string.Empty;
		}
	}
	
	
	private void OnGridResize(object sender, EventArgs e)
	{
		lock (syncLock)
		{
			// The six shares add up to 100% and mirror each other around the centre, so bids and
			// asks get equal width.
			orderGrid.Cols[0].Width = (int)(orderGrid.Width * 0.12);
			orderGrid.Cols[1].Width = (int)(orderGrid.Width * 0.20);
			orderGrid.Cols[2].Width = (int)(orderGrid.Width * 0.18);
			orderGrid.Cols[3].Width = (int)(orderGrid.Width * 0.18);
			orderGrid.Cols[4].Width = (int)(orderGrid.Width * 0.20);
			orderGrid.Cols[5].Width = (int)(orderGrid.Width * 0.12);
		}
	}
	
	
	private void OnMarketMenuItemClick(object sender, EventArgs e)
	{
		ToolStripMenuItem ts = (ToolStripMenuItem)sender;	
		// Setting the market text raises OnCodeTextChanged.
		marketTextBox.Text = ts.Text;
	}
	
	private void OnCodeEnter(object sender, EventArgs e)
	{
		TextBox tb = (TextBox)sender;
		
		tb.SelectAll();
	}

	private void OnCodeLeave(object sender, EventArgs e)
	{
		owner.SelectionTracker.Update(codeTextBox.Text, marketTextBox.Text, "bx");
	}
	
	private void OnHeaderPaint(object sender, PaintEventArgs e)
	{
		GradientPainter.PaintGradient(sender, e);
	}
	
	private void OnMarketMouseClick(object sender, MouseEventArgs e)
	{
		// headerPanel sits at the form's origin, so the box's panel-relative location also works
		// as a form coordinate for placing the menu just below it.
		Point p = marketTextBox.Location;
		p.Y += marketTextBox.Height;
		
		marketMenu.Show(this, p);
	}

    private void OnFormLoad(object sender, EventArgs e)
    {
        codeTextBox.Multiline = false;
    }
	
	protected override void Dispose(bool disposing)
	{
		// components owns marketMenu, so it is disposed here.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		
		base.Dispose(disposing);
	}
	/// <summary>
	/// Builds the controls, gives the grid its 12 rows and wires the event handlers used above.
	/// </summary>
	private void InitializeComponent()
	{
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TradeDetailForm));
        this.orderGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
        this.codeTextBox = new System.Windows.Forms.TextBox();
        this.marketTextBox = new System.Windows.Forms.TextBox();
        this.marketMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.kospiMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.mainBoardMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.kospi200MenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.kosdaqMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.kosdaq50MenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.kosdaq300MenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.headerPanel = new System.Windows.Forms.Panel();
        this.codeLabel = new System.Windows.Forms.Label();
        this.weightLabel = new System.Windows.Forms.Label();
        this.upLabel = new System.Windows.Forms.Label();
        this.downLabel = new System.Windows.Forms.Label();
        this.changeLabel = new System.Windows.Forms.Label();
        this.rateCaptionLabel = new System.Windows.Forms.Label();
        this.lowerLimitLabel = new System.Windows.Forms.Label();
        this.upperLimitLabel = new System.Windows.Forms.Label();
        this.priceLabel = new System.Windows.Forms.Label();
        this.priceCaptionLabel = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.orderGrid)).BeginInit();
        this.marketMenu.SuspendLayout();
        this.headerPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // orderGrid
        // 
        this.orderGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
        this.orderGrid.AllowEditing = false;
        this.orderGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
        this.orderGrid.BackColor = System.Drawing.SystemColors.Window;
        this.orderGrid.ColumnInfo = resources.GetString("bhu.ColumnInfo");
        this.orderGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.orderGrid.ForeColor = System.Drawing.SystemColors.WindowText;
        this.orderGrid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
        this.orderGrid.Location = new System.Drawing.Point(0, 33);
        this.orderGrid.Name = "bhu";
        this.orderGrid.Rows.Count = 12;
        this.orderGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.orderGrid.ShowSort = false;
        this.orderGrid.Size = new System.Drawing.Size(347, 235);
        this.orderGrid.Styles = new C1.Win.C1FlexGrid.CellStyleCollection(resources.GetString("bhu.Styles"));
        this.orderGrid.TabIndex = 24;
        this.orderGrid.Resize += new System.EventHandler(this.OnGridResize);
        // 
        // codeTextBox
        // 
        this.codeTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.codeTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.codeTextBox.Location = new System.Drawing.Point(35, 5);
        this.codeTextBox.Name = "bhv";
        this.codeTextBox.Size = new System.Drawing.Size(85, 21);
        this.codeTextBox.TabIndex = 19;
        this.codeTextBox.TextChanged += new System.EventHandler(this.OnCodeTextChanged);
        this.codeTextBox.Enter += new System.EventHandler(this.OnCodeEnter);
        this.codeTextBox.Leave += new System.EventHandler(this.OnCodeLeave);
        // 
        // marketTextBox
        // 
        this.marketTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.marketTextBox.ContextMenuStrip = this.marketMenu;
        this.marketTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.marketTextBox.Location = new System.Drawing.Point(1, 5);
        this.marketTextBox.Name = "bhw";
        this.marketTextBox.Size = new System.Drawing.Size(32, 21);
        this.marketTextBox.TabIndex = 22;
        this.marketTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMarketMouseClick);
        this.marketTextBox.TextChanged += new System.EventHandler(this.OnCodeTextChanged);
        // 
        // marketMenu
        // 
        this.marketMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.kospiMenuItem,
        this.mainBoardMenuItem,
        this.kospi200MenuItem,
        this.kosdaqMenuItem,
        this.kosdaq50MenuItem,
        this.kosdaq300MenuItem});
        this.marketMenu.Name = "contextMenuStrip1";
        this.marketMenu.Size = new System.Drawing.Size(98, 136);
        // 
        // kospiMenuItem
        // 
        this.kospiMenuItem.Name = "KOSPI";
        this.kospiMenuItem.Size = new System.Drawing.Size(97, 22);
        this.kospiMenuItem.Text = "KOSPI";
        this.kospiMenuItem.Click += new System.EventHandler(this.OnMarketMenuItemClick);
        // 
        // mainBoardMenuItem
        // 
        this.mainBoardMenuItem.Name = "Main Board";
        this.mainBoardMenuItem.Size = new System.Drawing.Size(97, 22);
        this.mainBoardMenuItem.Text = "Main Board";
        this.mainBoardMenuItem.Click += new System.EventHandler(this.OnMarketMenuItemClick);
        // 
        // kospi200MenuItem
        // 
        this.kospi200MenuItem.Name = "KOSPI200";
        this.kospi200MenuItem.Size = new System.Drawing.Size(97, 22);
        this.kospi200MenuItem.Text = "KOSPI200";
        this.kospi200MenuItem.Click += new System.EventHandler(this.OnMarketMenuItemClick);
        // 
        // kosdaqMenuItem
        // 
        this.kosdaqMenuItem.Name = "KOSDAQ";
        this.kosdaqMenuItem.Size = new System.Drawing.Size(97, 22);
        this.kosdaqMenuItem.Text = "KOSDAQ";
        this.kosdaqMenuItem.Click += new System.EventHandler(this.OnMarketMenuItemClick);
        // 
        // kosdaq50MenuItem
        // 
        this.kosdaq50MenuItem.Name = "KOSDAQ 50";
        this.kosdaq50MenuItem.Size = new System.Drawing.Size(97, 22);
        this.kosdaq50MenuItem.Text = "KOSDAQ 50";
        this.kosdaq50MenuItem.Click += new System.EventHandler(this.OnMarketMenuItemClick);
        // 
        // kosdaq300MenuItem
        // 
        this.kosdaq300MenuItem.Name = "KOSDAQ 300";
        this.kosdaq300MenuItem.Size = new System.Drawing.Size(97, 22);
        this.kosdaq300MenuItem.Text = "KOSDAQ 300";
        this.kosdaq300MenuItem.Click += new System.EventHandler(this.OnMarketMenuItemClick);
        // 
        // headerPanel
        // 
        this.headerPanel.Controls.Add(this.codeLabel);
        this.headerPanel.Controls.Add(this.weightLabel);
        this.headerPanel.Controls.Add(this.upLabel);
        this.headerPanel.Controls.Add(this.downLabel);
        this.headerPanel.Controls.Add(this.changeLabel);
        this.headerPanel.Controls.Add(this.rateCaptionLabel);
        this.headerPanel.Controls.Add(this.lowerLimitLabel);
        this.headerPanel.Controls.Add(this.upperLimitLabel);
        this.headerPanel.Controls.Add(this.priceLabel);
        this.headerPanel.Controls.Add(this.priceCaptionLabel);
        this.headerPanel.Controls.Add(this.marketTextBox);
        this.headerPanel.Controls.Add(this.codeTextBox);
        this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.headerPanel.Location = new System.Drawing.Point(0, 0);
        this.headerPanel.Name = "bhx";
        this.headerPanel.Size = new System.Drawing.Size(347, 33);
        this.headerPanel.TabIndex = 26;
        this.headerPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnHeaderPaint);
        // 
        // codeLabel
        // 
        this.codeLabel.BackColor = System.Drawing.Color.Transparent;
        this.codeLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.codeLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.codeLabel.Location = new System.Drawing.Point(271, 17);
        this.codeLabel.Name = "lblBidAmount";
        this.codeLabel.Size = new System.Drawing.Size(70, 14);
        this.codeLabel.TabIndex = 108;
        this.codeLabel.Text = "-";
        this.codeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // weightLabel
        // 
        this.weightLabel.BackColor = System.Drawing.Color.Transparent;
        this.weightLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.weightLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.weightLabel.ForeColor = System.Drawing.Color.Blue;
        this.weightLabel.Location = new System.Drawing.Point(271, 2);
        this.weightLabel.Name = "lblBidPrice1";
        this.weightLabel.Size = new System.Drawing.Size(70, 14);
        this.weightLabel.TabIndex = 107;
        this.weightLabel.Text = "-";
        this.weightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // upLabel
        // 
        this.upLabel.AutoSize = true;
        this.upLabel.BackColor = System.Drawing.Color.Transparent;
        this.upLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.upLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
        this.upLabel.ForeColor = System.Drawing.Color.Green;
        this.upLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.upLabel.Location = new System.Drawing.Point(122, 1);
        this.upLabel.Name = "lblp";
        this.upLabel.Size = new System.Drawing.Size(18, 14);
        this.upLabel.TabIndex = 106;
        this.upLabel.Text = "▲";
        this.upLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // downLabel
        // 
        this.downLabel.AutoSize = true;
        this.downLabel.BackColor = System.Drawing.Color.Transparent;
        this.downLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.downLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
        this.downLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(38)))), ((int)(((byte)(44)))));
        this.downLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.downLabel.Location = new System.Drawing.Point(122, 16);
        this.downLabel.Name = "label4";
        this.downLabel.Size = new System.Drawing.Size(18, 14);
        this.downLabel.TabIndex = 105;
        this.downLabel.Text = "▼";
        this.downLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // changeLabel
        // 
        this.changeLabel.BackColor = System.Drawing.Color.Transparent;
        this.changeLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.changeLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.changeLabel.Location = new System.Drawing.Point(218, 15);
        this.changeLabel.Name = "lblChange2";
        this.changeLabel.Size = new System.Drawing.Size(44, 16);
        this.changeLabel.TabIndex = 104;
        this.changeLabel.Text = "-";
        this.changeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // rateCaptionLabel
        // 
        this.rateCaptionLabel.AutoSize = true;
        this.rateCaptionLabel.BackColor = System.Drawing.Color.Transparent;
        this.rateCaptionLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.rateCaptionLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rateCaptionLabel.Location = new System.Drawing.Point(191, 15);
        this.rateCaptionLabel.Name = "label1";
        this.rateCaptionLabel.Size = new System.Drawing.Size(30, 14);
        this.rateCaptionLabel.TabIndex = 103;
        this.rateCaptionLabel.Text = "Rate";
        this.rateCaptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lowerLimitLabel
        // 
        this.lowerLimitLabel.BackColor = System.Drawing.Color.Transparent;
        this.lowerLimitLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.lowerLimitLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lowerLimitLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(38)))), ((int)(((byte)(44)))));
        this.lowerLimitLabel.Location = new System.Drawing.Point(142, 15);
        this.lowerLimitLabel.Name = "label4";
        this.lowerLimitLabel.Size = new System.Drawing.Size(44, 16);
        this.lowerLimitLabel.TabIndex = 100;
        this.lowerLimitLabel.Text = "-";
        this.lowerLimitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // upperLimitLabel
        // 
        this.upperLimitLabel.BackColor = System.Drawing.Color.Transparent;
        this.upperLimitLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.upperLimitLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.upperLimitLabel.ForeColor = System.Drawing.Color.Green;
        this.upperLimitLabel.Location = new System.Drawing.Point(142, 1);
        this.upperLimitLabel.Name = "lblp";
        this.upperLimitLabel.Size = new System.Drawing.Size(44, 16);
        this.upperLimitLabel.TabIndex = 99;
        this.upperLimitLabel.Text = "-";
        this.upperLimitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // priceLabel
        // 
        this.priceLabel.BackColor = System.Drawing.Color.Transparent;
        this.priceLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.priceLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.priceLabel.ForeColor = System.Drawing.Color.Blue;
        this.priceLabel.Location = new System.Drawing.Point(218, 1);
        this.priceLabel.Name = "lblPrice1";
        this.priceLabel.Size = new System.Drawing.Size(44, 16);
        this.priceLabel.TabIndex = 98;
        this.priceLabel.Text = "-";
        this.priceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // priceCaptionLabel
        // 
        this.priceCaptionLabel.AutoSize = true;
        this.priceCaptionLabel.BackColor = System.Drawing.Color.Transparent;
        this.priceCaptionLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.priceCaptionLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.priceCaptionLabel.ForeColor = System.Drawing.Color.Blue;
        this.priceCaptionLabel.Location = new System.Drawing.Point(191, 1);
        this.priceCaptionLabel.Name = "lblBrand";
        this.priceCaptionLabel.Size = new System.Drawing.Size(27, 14);
        this.priceCaptionLabel.TabIndex = 97;
        this.priceCaptionLabel.Text = "Price";
        this.priceCaptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // TradeDetailForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(347, 268);
        this.Controls.Add(this.orderGrid);
        this.Controls.Add(this.headerPanel);
        this.Name = "bx";
        this.Text = "OrderBook";
        this.Load += new System.EventHandler(this.OnFormLoad);
        ((System.ComponentModel.ISupportInitialize)(this.orderGrid)).EndInit();
        this.marketMenu.ResumeLayout(false);
        this.headerPanel.ResumeLayout(false);
        this.headerPanel.PerformLayout();
        this.ResumeLayout(false);

	}
}
