/*
 * Shows the quote log of one symbol either as a chart of price points over time with volume bars,
 * or as a grid of time, price and volume step, and lets the user draw lines over the chart with
 * the mouse. The Go button, the Enter key and a five-second timer all send a request for the
 * symbol through the owner form. LoadQuotes takes a SampleLog, rebuilds the parallel price and
 * volume lists, fills the grid, sets the axes and then pushes the lists into the chart series.
 * Loading runs under syncLock, and the drawn lines are kept in two parallel point lists that
 * Chart_Paint redraws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Chart;

public sealed class ChartForm : BaseForm
{
    /// <summary>
    /// Price axis range, seeded from the log's MinValue and MaxValue in LoadQuotes; UpdateAxes
    /// widens it when both are equal.
    /// </summary>
    private double minPrice = 0;
    private double maxPrice = 0;
    /// <summary>
    /// Top of the volume axis, set to 1.3 times the largest volume step so the tallest bar stays
    /// below the top edge.
    /// </summary>
    private long maxVolume = 0;

    /// <summary>
    /// Parallel lists with one entry per kept quote row; LoadVolumes appends to all six together,
    /// so index i in each belongs to the same row.
    /// </summary>
    private ArrayList times = new ArrayList();
    private ArrayList highs = new ArrayList();
    private ArrayList lows = new ArrayList();
    private ArrayList opens = new ArrayList();
    private ArrayList closes = new ArrayList();
    private ArrayList volumes = new ArrayList();
    /// <summary>
    /// Start and end of the line being dragged; (0,0) to (0,0) after a clear.
    /// </summary>
    private Point dragStart;
    private Point dragEnd;
    /// <summary>
    /// Finished lines, paired by index: lineStarts[i] goes with lineEnds[i].
    /// </summary>
    private List<Point> lineStarts = new List<Point>();
    private List<Point> lineEnds = new List<Point>();
    private ChartDataSeries priceSeries;
    private ChartDataSeries volumeSeries;
    private Hashtable intervalNames = new Hashtable();
    /// <summary>
    /// Default time bounds for the X axis; LoadQuotes replaces them with the first and last kept
    /// row times, and UpdateAxes parses them with DateTime.Parse.
    /// </summary>
    private string firstTime = StringTable.Get(587942045);
    private string lastTime = StringTable.Get(587942028);
    public ChartForm(MainForm mainForm)
    {
        // owner must be set and InitializeComponent run before SetupChart, because SetupChart uses
        // the chart control that InitializeComponent creates.
        lock (this.syncLock)
        {
            this.owner = mainForm;
            InitializeComponent();
            this.intervalNames.Add(0, StringTable.Get(587954968));
            this.intervalNames.Add(1, StringTable.Get(587942612));
            this.intervalNames.Add(2, StringTable.Get(587942620));
            SetupChart();
        }
    }

    /// <summary>
    /// Sets the header and the three axis ranges from the values LoadQuotes left in the fields, so
    /// it must run after those fields are filled.
    /// </summary>
    private void UpdateAxes()
    {
        string name = this.symbolBox.Text.ToUpper();
        string market = string.Empty;
        string title = this.symbolBox.Text.ToUpper();
        // When the owner knows the instrument, the title becomes a formatted string of the symbol
        // and its name; otherwise the title stays the upper-case symbol.
        if (this.owner.TryGetInstrumentName(title, out market, out name))
        {
            chart.Header.Text = this.symbolBox.Text.ToUpper();
            title = string.Format(StringTable.Get(587954233), this.symbolBox.Text, name);
        }

        // A zero-height range would give no axis span and a zero UnitMajor; e.g. min and max of 10
        // become 9 and 11, giving a major unit of 0.4.
        if (this.minPrice == this.maxPrice)
        {
            this.minPrice--;
            this.maxPrice++;
        }

        // Whatever was written to the header above, this assignment decides the final header text.
        chart.Header.Text = title;
        chart.ChartArea.AxisY.Min = this.minPrice;
        chart.ChartArea.AxisY.Max = this.maxPrice;
        chart.ChartArea.AxisY2.Max = this.maxVolume;
        chart.ChartArea.AxisY2.Min = 0;


        double minx;
        double maxx;
        // X values are OLE Automation dates, the same numeric form the chart uses for the DateTime
        // data copied into the series.
        DateTime time = DateTime.Parse(this.firstTime);
        minx = time.ToOADate();
        time = DateTime.Parse(this.lastTime);
        // Extends the axis five minutes past the last kept time so the last point does not sit on
        // the right edge.
        time = time.AddMinutes(5);
        maxx = time.ToOADate();
        chart.ChartArea.AxisX.Min = minx;
        chart.ChartArea.AxisX.Max = maxx;
        // Makes about five major grid divisions across the price range.
        chart.ChartArea.AxisY.UnitMajor = ((this.maxPrice - this.minPrice) / 5);
    }

    private void SetupChart()
    {

        chart.ChartArea.AxisX.Thickness = 1;
        chart.ChartArea.AxisX.AnnoFormat = FormatEnum.DateManual;
        chart.ChartArea.AxisX.AnnoFormatString = StringTable.Get(587942143);
        chart.ChartArea.AxisX.GridMajor.Color = Color.DarkGray;
        chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dash;
        chart.ChartArea.AxisX.GridMajor.Visible = true;
        chart.ChartArea.AxisX.Compass = CompassEnum.South;

        chart.ChartArea.AxisY.Thickness = 1;
        chart.ChartArea.AxisY.AnnoFormat = FormatEnum.NumericGeneral;
        chart.ChartArea.AxisY.GridMajor.Color = Color.DarkGray;
        chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Solid;
        chart.ChartArea.AxisY.GridMajor.Visible = true;
        chart.ChartArea.AxisY.Text = StringTable.Get(587942115);

        chart.ChartArea.AxisY2.Thickness = 1;
        chart.ChartArea.AxisY2.Min = 0;
        chart.ChartArea.AxisY2.Text = StringTable.Get(587953802);
        chart.ChartArea.AxisY2.Visible = true;

        chart.ChartArea.PlotArea.Boxed = true;

        // Group 0 holds the price series as an XY plot with the high-low settings below; group 1
        // holds the volume bars on the second Y axis.
        chart.ChartGroups[0].ChartType = Chart2DTypeEnum.XYPlot;
        chart.ChartGroups[0].ChartData.SeriesList.RemoveAll();
        chart.ChartGroups[0].HiLoData.FillTransparent = false;
        chart.ChartGroups[0].HiLoData.FillFalling = true;
        chart.ChartGroups[0].HiLoData.ShowOpen = true;
        chart.ChartGroups[0].HiLoData.ShowClose = true;

        this.priceSeries = chart.ChartGroups[0].ChartData.SeriesList.AddNewSeries();
        this.priceSeries.LineStyle.Color = Color.Green;
        this.priceSeries.SymbolStyle.Color = Color.Green;

        chart.ChartGroups[1].ChartType = Chart2DTypeEnum.Bar;
        chart.ChartGroups[1].ChartData.SeriesList.RemoveAll();
        this.volumeSeries = chart.ChartGroups[1].ChartData.SeriesList.AddNewSeries();
        this.volumeSeries.LineStyle.Color = Color.FromArgb(40, Color.Blue);


        // The styled price series is removed and a new one added, so priceSeries ends up as a
        // fresh series without the green colours set above; LoadPrices styles it again later.
        chart.ChartGroups[0].ChartData.SeriesList.Remove(this.priceSeries);
        this.priceSeries = chart.ChartGroups[0].ChartData.SeriesList.AddNewSeries();
    }

    /// <summary>
    /// Turns the cumulative volume column into per-row steps and appends one entry to each parallel
    /// list for every row whose step is positive.
    /// </summary>
    private void LoadVolumes(DataRow[] rows)
    {
        // Only the volume series is filled here; the price series is filled from the same lists
        // later by LoadPrices.
        if (this.priceSeries == null)
        {
            return;
        }
        int lastTotal = 0;
        for (int i = 0; i < rows.Length; i++)
        {
            int step = 0;
            int total = Convert.ToInt32(rows[i][StringTable.Get(587949929)]);
            // The column holds a running total, so the step is the difference from the previous
            // row; the first row's step equals its total because lastTotal starts at 0. Totals
            // 100, 100 and 250 give steps 100, 0 and 150, so only the first and third rows are
            // kept.
            step = total - lastTotal;

            if (step > 0)
            {
                // Each kept row has a single price, so open, high, low and close all get that same
                // value.
                this.opens.Add(double.Parse(rows[i][StringTable.Get(587946207)].ToString()));
                this.highs.Add(double.Parse(rows[i][StringTable.Get(587946207)].ToString()));
                this.lows.Add(double.Parse(rows[i][StringTable.Get(587946207)].ToString()));
                this.closes.Add(double.Parse(rows[i][StringTable.Get(587946207)].ToString()));
                this.times.Add(DateTime.Parse(rows[i][StringTable.Get(587946239)].ToString()));
                this.volumes.Add(double.Parse(step.ToString()));
            }
            // lastTotal advances on every row, kept or not, so a skipped row still becomes the
            // base for the next difference.
            lastTotal = total;
        }
        this.volumeSeries.X.CopyDataIn(times.ToArray(typeof(DateTime)));
        this.volumeSeries.Y.CopyDataIn(volumes.ToArray(typeof(double)));

    }

    /// <summary>
    /// Setting SelectedIndex raises ViewCombo_SelectedIndexChanged when the index changes, so the
    /// view is switched before the request goes out.
    /// </summary>
    public void LoadSymbol(string symbol, int view)
    {
        symbolBox.Text = symbol;
        viewCombo.SelectedIndex = view;
        GoButton_Click(null, null);
    }

    /// <summary>
    /// Rebuilds all displayed data from a log: clears the lists, fills the grid and the time
    /// bounds, then calls UpdateAxes, LoadVolumes, LoadPrices and the view switch in that order,
    /// since LoadPrices reads the lists LoadVolumes fills.
    /// </summary>
    public void LoadQuotes(SampleLog log)
    {
        try
        {
            lock (this.syncLock)
            {
                this.times.Clear();
                this.highs.Clear();
                this.lows.Clear();
                this.opens.Clear();
                this.closes.Clear();
                this.volumes.Clear();

                int maxStep = 0;
                int minStep = 100000;

                this.minPrice = log.MinValue;
                this.maxPrice = log.MaxValue;
                this.maxVolume = 0;

                // The grid uses the same positive-step rule as LoadVolumes, so grid rows and chart
                // points match one to one.
                DataRow[] rows = log.GetRows();
                try
                {
                    int lastTotal = 0;
                    int row = 0;
                    bool first = true;
                    // Sized for every log row plus the header row; only rows with a positive step
                    // are written, from row 1 downward.
                    grid.Rows.Count = rows.Length + 1;
                    for (int i = 0; i < rows.Length; i++)
                    {
                        int total = Convert.ToInt32(rows[i][StringTable.Get(587949929)]);
                        int step = total - lastTotal;

                        if (step > 0)
                        {
                            if (first)
                            {
                                first = false;
                                this.firstTime = rows[i][StringTable.Get(587946239)].ToString();
                            }

                            if (step > maxStep)
                            {
                                maxStep = step;
                            }
                            if (step < minStep)
                            {
                                minStep = step;
                            }
                            grid[row + 1, 0] = rows[i][StringTable.Get(587946239)].ToString();
                            grid[row + 1, 1] = rows[i][StringTable.Get(587946207)].ToString();
                            grid[row + 1, 2] = step;
                            row++;

                            this.lastTime = rows[i][StringTable.Get(587946239)].ToString();

                        }

                        lastTotal = total;
                    }
                }
                catch (Exception er)
                {
                    // A conversion error ends the grid loop, but the axes and series are still
                    // built from what was read.
                    er.ToString();
                }

                // The (long) cast truncates; e.g. a largest step of 205 gives 266.5 and so a
                // maximum of 266.
                this.maxVolume = (long)(maxStep * 1.3);
                UpdateAxes();
                LoadVolumes(rows);
                LoadPrices();
                ViewCombo_SelectedIndexChanged(null, null);
            }
        }
        catch
        {

        }
        // Re-enabled whether or not loading threw, because the outer catch swallows every
        // exception.
        this.goButton.Enabled = true;
    }

    public string GetSymbolText()
    {
        return symbolBox.Text;
    }

    /// <summary>
    /// Sends a request for the trimmed symbol with the level of its stored intraday log, or level 0
    /// when no log exists; nothing is sent for an empty symbol. The response is not handled in this
    /// method.
    /// </summary>
    private void GoButton_Click(object sender, EventArgs e)
    {

        this.goButton.Enabled = false;
        symbolBox.Text = symbolBox.Text.Trim();
        string symbol = this.symbolBox.Text;
        Text = StringTable.Get(587942067) + symbol;
        if (this.symbolBox.Text != string.Empty)
        {
            int level = 0;
            if (MainForm.IntradayLogs.ContainsKey(symbol))
            {
                level = MainForm.IntradayLogs[symbol].GetLevel();
            }
            this.owner.SendRequest(string.Format(StringTable.Get(587942059), symbol, level));
        }

        this.goButton.Enabled = true;
    }

    private void LoadPrices()
    {

        chart.ChartGroups[0].ChartData.SeriesList.Remove(this.priceSeries);
        this.priceSeries = chart.ChartGroups[0].ChartData.SeriesList.AddNewSeries();
        chart.ChartGroups[0].HiLoData.FillTransparent = true;
        chart.ChartGroups[0].HiLoData.FillFalling = false;

        this.priceSeries.X.CopyDataIn(times.ToArray(typeof(DateTime)));
        this.priceSeries.Y.CopyDataIn(highs.ToArray(typeof(double)));
        this.priceSeries.Y1.CopyDataIn(lows.ToArray(typeof(double)));
        this.priceSeries.Y2.CopyDataIn(opens.ToArray(typeof(double)));
        this.priceSeries.Y3.CopyDataIn(closes.ToArray(typeof(double)));
        this.priceSeries.LineStyle.Color = Color.Blue;
        this.priceSeries.LineStyle.Thickness = 1;

        this.priceSeries.SymbolStyle.Color = Color.Chocolate;
        this.priceSeries.SymbolStyle.Size = 3;
        if (this.symbolsCheck.Checked)
        {
            this.priceSeries.SymbolStyle.Shape = SymbolShapeEnum.Box;
        }
        else
        {
            this.priceSeries.SymbolStyle.Shape = SymbolShapeEnum.None;
        }


    }

    private void ViewCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The chart is shown only when the combo text equals its first item; any other text shows
        // the grid.
        if (viewCombo.Text == StringTable.Get(587942554))
        {
            chart.Visible = true;
            chart.Dock = DockStyle.Fill;
            grid.Visible = false;
        }
        else
        {
            grid.Visible = true;
            grid.Dock = DockStyle.Fill;
            chart.Visible = false;
        }
    }

    private void SymbolBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Enter sends the request; because 13 is not in the allowed set below, the key is also
        // marked handled and no character is inserted.
        if (e.KeyChar == 13)
        {
            GoButton_Click(null, null);
        }
        // Allows letters, digits, backspace (8), '-', backslash (92) and '/'; every other key is
        // suppressed.
        if ((e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8) || (e.KeyChar == '-') || (e.KeyChar == 92) || (e.KeyChar == '/'))
        {
            e.Handled = false;
        }
        else
        {
            e.Handled = true;
        }

    }

    private void ClearButton_Click(object sender, EventArgs e)
    {
        lineStarts.Clear();
        lineEnds.Clear();
        // Resetting both drag points to (0,0) leaves Chart_Paint drawing only a zero-length line
        // for the drag.
        dragStart.X = 0;
        dragStart.Y = 0;
        dragEnd.X = 0;
        dragEnd.Y = 0;
        chart.Invalidate();
    }

    private void Chart_MouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {

            dragStart = e.Location;
        }
    }

    private void Chart_MouseMove(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {

            // Draws straight onto the control for instant feedback; the Invalidate call that
            // follows makes Chart_Paint redraw everything from the stored points.
            Graphics g = chart.CreateGraphics();
            Pen p = new Pen(Color.Blue, (float)0.5);
            g.DrawLine(p, dragStart.X, dragStart.Y, e.X, e.Y);
            p.Dispose();
            g.Dispose();
            dragEnd.X = e.X;
            dragEnd.Y = e.Y;
            chart.Invalidate();
        }
    }

    private void Chart_MouseUp(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            // Stores the current drag as a finished line so it survives later repaints.
            lineStarts.Add(dragStart);
            lineEnds.Add(dragEnd);
            chart.Invalidate();
        }
    }

    private void Chart_Paint(object sender, PaintEventArgs e)
    {

        Graphics g = e.Graphics;
        Pen p = new Pen(Color.Blue, (float)0.5);
        // The current drag line is drawn first, then every stored line.
        g.DrawLine(p, dragStart.X, dragStart.Y, dragEnd.X, dragEnd.Y);
        p.Dispose();

        for (int i = 0; i < lineStarts.Count; i++)
        {

            Graphics gp = e.Graphics;
            p = new Pen(Color.Blue, (float)0.5);
            gp.DrawLine(p, lineStarts[i].X, lineStarts[i].Y, lineEnds[i].X, lineEnds[i].Y);
            p.Dispose();

        }

    }

    /// <summary>
    /// Fires every 5000 ms once ChartForm_Load starts the timer, re-sending the request for the
    /// current symbol.
    /// </summary>
    private void RefreshTimer_Tick(object sender, EventArgs e)
    {
        GoButton_Click(null, null);
    }

    private void SymbolsCheck_CheckedChanged(object sender, EventArgs e)
    {

        // priceSeries is never null here, because SetupChart already ran in the constructor.
        if (symbolsCheck.Checked)
        {
            this.priceSeries.SymbolStyle.Shape = SymbolShapeEnum.Box;
        }
        else
        {
            this.priceSeries.SymbolStyle.Shape = SymbolShapeEnum.None;
        }
    }

    private void ExportButton_Click(object sender, EventArgs e)
    {
        SaveFileDialog dialog = new SaveFileDialog();
        dialog.FileName = symbolBox.Text + StringTable.Get(587942575);
        dialog.Filter = StringTable.Get(587942226);
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            // Writes the grid contents as comma-separated text.
            grid.SaveGrid(dialog.FileName, FileFormatEnum.TextComma, true);
        }
    }

    private void TopPanel_Paint(object sender, PaintEventArgs e)
    {
        MainForm.PaintHeader(sender, e);
    }

    private void ClearLinesItem_Click(object sender, EventArgs e)
    {
        lineStarts.Clear();
        lineEnds.Clear();
        dragStart.X = 0;
        dragStart.Y = 0;
        dragEnd.X = 0;
        dragEnd.Y = 0;
        chart.Invalidate();
    }

    private void ChartForm_Load(object sender, EventArgs e)
    {
        // The clear and export buttons are given whatever colours goButton has once
        // SetDefaultControls has run.
        SetDefaultControls(null, this.goButton);
        this.clearButton.BackColor = this.goButton.BackColor;
        this.clearButton.ForeColor = this.goButton.ForeColor;

        this.exportButton.BackColor = this.goButton.BackColor;
        this.exportButton.ForeColor = this.goButton.ForeColor;

        chart.ChartGroups[0].ChartType = Chart2DTypeEnum.XYPlot;

        chart.ChartArea.Margins.Top = 1;
        chart.ChartArea.Margins.Bottom = 1;
        chart.ChartArea.Margins.Left = 1;
        chart.ChartArea.Margins.Right = 1;
        this.refreshTimer.Start();
    }

    protected override void Dispose(bool disposing)
    {
        if ((disposing && components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #region Windows Form Designer generated code

    /// <summary>
    /// Builds the controls and wires every event handler used above; the chart and grid both fill
    /// the area below the top panel, and ViewCombo_SelectedIndexChanged decides which one is
    /// visible.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ChartForm));
        this.chart = new C1.Win.C1Chart.C1Chart();
        this.topPanel = new System.Windows.Forms.Panel();
        this.exportButton = new System.Windows.Forms.Button();
        this.symbolsCheck = new System.Windows.Forms.CheckBox();
        this.clearButton = new System.Windows.Forms.Button();
        this.viewLabel = new System.Windows.Forms.Label();
        this.viewCombo = new System.Windows.Forms.ComboBox();
        this.symbolLabel = new System.Windows.Forms.Label();
        this.symbolBox = new System.Windows.Forms.TextBox();
        this.goButton = new System.Windows.Forms.Button();
        this.grid = new C1.Win.C1FlexGrid.C1FlexGrid();
        this.refreshTimer = new System.Windows.Forms.Timer(this.components);
        this.chartMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.clearLinesItem = new System.Windows.Forms.ToolStripMenuItem();
        ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
        this.topPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
        this.chartMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // chart
        // 
        this.chart.BackColor = System.Drawing.Color.White;
        this.chart.ContextMenuStrip = this.chartMenu;
        this.chart.DataSource = null;
        this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
        this.chart.Location = new System.Drawing.Point(0, 30);
        this.chart.Name = StringTable.Get(587942252);
        this.chart.PropBag = resources.GetString(StringTable.Get(587942163));
        this.chart.Size = new System.Drawing.Size(721, 475);
        this.chart.TabIndex = 23;
        this.chart.Paint += new System.Windows.Forms.PaintEventHandler(this.Chart_Paint);
        this.chart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Chart_MouseDown);
        this.chart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Chart_MouseMove);
        this.chart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Chart_MouseUp);
        // 
        // topPanel
        // 
        this.topPanel.Controls.Add(this.exportButton);
        this.topPanel.Controls.Add(this.symbolsCheck);
        this.topPanel.Controls.Add(this.clearButton);
        this.topPanel.Controls.Add(this.viewLabel);
        this.topPanel.Controls.Add(this.viewCombo);
        this.topPanel.Controls.Add(this.symbolLabel);
        this.topPanel.Controls.Add(this.symbolBox);
        this.topPanel.Controls.Add(this.goButton);
        this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.topPanel.Location = new System.Drawing.Point(0, 0);
        this.topPanel.Name = StringTable.Get(587946669);
        this.topPanel.Size = new System.Drawing.Size(721, 30);
        this.topPanel.TabIndex = 22;
        this.topPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.TopPanel_Paint);
        // 
        // exportButton
        // 
        this.exportButton.BackColor = System.Drawing.Color.Transparent;
        this.exportButton.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.exportButton.Location = new System.Drawing.Point(423, 5);
        this.exportButton.Name = StringTable.Get(587950662);
        this.exportButton.Size = new System.Drawing.Size(46, 21);
        this.exportButton.TabIndex = 28;
        this.exportButton.Text = StringTable.Get(587950708);
        this.exportButton.UseVisualStyleBackColor = false;
        this.exportButton.Click += new System.EventHandler(this.ExportButton_Click);
        // 
        // symbolsCheck
        // 
        this.symbolsCheck.AutoSize = true;
        this.symbolsCheck.Checked = true;
        this.symbolsCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.symbolsCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.symbolsCheck.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.symbolsCheck.ForeColor = System.Drawing.Color.Chocolate;
        this.symbolsCheck.Location = new System.Drawing.Point(479, 10);
        this.symbolsCheck.Name = StringTable.Get(587941698);
        this.symbolsCheck.Size = new System.Drawing.Size(12, 11);
        this.symbolsCheck.TabIndex = 27;
        this.symbolsCheck.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.symbolsCheck.UseVisualStyleBackColor = true;
        this.symbolsCheck.CheckedChanged += new System.EventHandler(this.SymbolsCheck_CheckedChanged);
        // 
        // clearButton
        // 
        this.clearButton.BackColor = System.Drawing.Color.Transparent;
        this.clearButton.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.clearButton.Location = new System.Drawing.Point(370, 5);
        this.clearButton.Name = StringTable.Get(587948867);
        this.clearButton.Size = new System.Drawing.Size(46, 21);
        this.clearButton.TabIndex = 26;
        this.clearButton.Text = StringTable.Get(587948914);
        this.clearButton.UseVisualStyleBackColor = false;
        this.clearButton.Click += new System.EventHandler(this.ClearButton_Click);
        // 
        // viewLabel
        // 
        this.viewLabel.AutoSize = true;
        this.viewLabel.BackColor = System.Drawing.Color.Transparent;
        this.viewLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.viewLabel.Location = new System.Drawing.Point(207, 9);
        this.viewLabel.Name = StringTable.Get(587953855);
        this.viewLabel.Size = new System.Drawing.Size(78, 13);
        this.viewLabel.TabIndex = 25;
        this.viewLabel.Text = StringTable.Get(587942308);
        // 
        // viewCombo
        // 
        this.viewCombo.FormattingEnabled = true;
        this.viewCombo.Items.AddRange(new object[] {
            StringTable.Get(587942554),
            StringTable.Get(587946207)});
        this.viewCombo.Location = new System.Drawing.Point(295, 5);
        this.viewCombo.Name = StringTable.Get(587941975);
        this.viewCombo.Size = new System.Drawing.Size(70, 21);
        this.viewCombo.TabIndex = 22;
        this.viewCombo.Text = StringTable.Get(587942554);
        this.viewCombo.SelectedIndexChanged += new System.EventHandler(this.ViewCombo_SelectedIndexChanged);
        // 
        // symbolLabel
        // 
        this.symbolLabel.AutoSize = true;
        this.symbolLabel.BackColor = System.Drawing.Color.Transparent;
        this.symbolLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.symbolLabel.Location = new System.Drawing.Point(6, 9);
        this.symbolLabel.Name = StringTable.Get(587947869);
        this.symbolLabel.Size = new System.Drawing.Size(47, 13);
        this.symbolLabel.TabIndex = 22;
        this.symbolLabel.Text = StringTable.Get(587953808);
        // 
        // symbolBox
        // 
        this.symbolBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.symbolBox.Location = new System.Drawing.Point(63, 5);
        this.symbolBox.Name = StringTable.Get(587953907);
        this.symbolBox.Size = new System.Drawing.Size(71, 20);
        this.symbolBox.TabIndex = 16;
        this.symbolBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SymbolBox_KeyPress);
        // 
        // goButton
        // 
        this.goButton.BackColor = System.Drawing.Color.Transparent;
        this.goButton.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.goButton.Location = new System.Drawing.Point(144, 5);
        this.goButton.Name = StringTable.Get(587950954);
        this.goButton.Size = new System.Drawing.Size(59, 21);
        this.goButton.TabIndex = 17;
        this.goButton.Text = StringTable.Get(587950875);
        this.goButton.UseVisualStyleBackColor = false;
        this.goButton.Click += new System.EventHandler(this.GoButton_Click);
        // 
        // grid
        // 
        this.grid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
        this.grid.AllowEditing = false;
        this.grid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly;
        this.grid.BackColor = System.Drawing.SystemColors.HighlightText;
        this.grid.ColumnInfo = resources.GetString(StringTable.Get(587955355));
        this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grid.ExtendLastCol = true;
        this.grid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.Heavy;
        this.grid.Font = new System.Drawing.Font(StringTable.Get(587955523), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.grid.ForeColor = System.Drawing.SystemColors.WindowText;
        this.grid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
        this.grid.Location = new System.Drawing.Point(0, 30);
        this.grid.Name = StringTable.Get(587955386);
        this.grid.Rows.Count = 2;
        this.grid.ScrollTips = true;
        this.grid.ShowCursor = true;
        this.grid.Size = new System.Drawing.Size(721, 475);
        this.grid.Styles = new C1.Win.C1FlexGrid.CellStyleCollection(resources.GetString(StringTable.Get(587955030)));
        this.grid.TabIndex = 24;
        // 
        // refreshTimer
        // 
        this.refreshTimer.Interval = 5000;
        this.refreshTimer.Tick += new System.EventHandler(this.RefreshTimer_Tick);
        // 
        // chartMenu
        // 
        this.chartMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearLinesItem});
        this.chartMenu.Name = StringTable.Get(587942154);
        this.chartMenu.Size = new System.Drawing.Size(102, 26);
        this.chartMenu.Text = StringTable.Get(587942202);
        // 
        // clearLinesItem
        // 
        this.clearLinesItem.Name = StringTable.Get(587942190);
        this.clearLinesItem.Size = new System.Drawing.Size(101, 22);
        this.clearLinesItem.Text = StringTable.Get(587942202);
        this.clearLinesItem.Click += new System.EventHandler(this.ClearLinesItem_Click);
        // 
        // ChartForm
        // 
        this.AcceptButton = this.goButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(721, 505);
        this.Controls.Add(this.chart);
        this.Controls.Add(this.grid);
        this.Controls.Add(this.topPanel);
        this.Name = StringTable.Get(587941745);
        this.Text = StringTable.Get(587941745);
        this.Load += new System.EventHandler(this.ChartForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
        this.topPanel.ResumeLayout(false);
        this.topPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
        this.chartMenu.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    private System.ComponentModel.IContainer components;
    private C1.Win.C1Chart.C1Chart chart;
    private System.Windows.Forms.Panel topPanel;
    private System.Windows.Forms.Label viewLabel;
    private System.Windows.Forms.ComboBox viewCombo;
    private System.Windows.Forms.Label symbolLabel;
    private System.Windows.Forms.TextBox symbolBox;
    private System.Windows.Forms.Button goButton;
    private C1.Win.C1FlexGrid.C1FlexGrid grid;
    private System.Windows.Forms.Button clearButton;
    private System.Windows.Forms.Timer refreshTimer;
    private System.Windows.Forms.CheckBox symbolsCheck;
    private System.Windows.Forms.Button exportButton;
    private System.Windows.Forms.ContextMenuStrip chartMenu;
    private System.Windows.Forms.ToolStripMenuItem clearLinesItem;
    #endregion
}
