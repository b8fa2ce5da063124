using System.Drawing;
using System.ComponentModel;
using System;
using System.Windows.Forms;

public sealed class RecordForm : BaseForm
{

    private IContainer components = null;
    // Required designer variable.

    private Label notesLabel;
    private Label cusipLabel;
    private Label sectorLabel;
    private Label isinLabel;
    private Label currencyLabel;
    private Label exchangeLabel;
    private Label keyLabel;
    private Label notesCaptionLabel;
    private Label cusipCaptionLabel;
    private Label sectorCaptionLabel;
    private Label isinCaptionLabel;
    private Label currencyCaptionLabel;
    private Label exchangeCaptionLabel;
    private Label keyCaptionLabel;
    private Label industryLabel;
    private Label websiteLabel;
    private Label regionLabel;
    private Label regionCaptionLabel;
    private Label sessionCurrencyLabel;
    private Label sessionCurrencyCaptionLabel;
    private GroupBox headerGroupBox;
    private GroupBox footerGroupBox;
    private Label symbolCaptionLabel;
    private Label detailLabel;
    private Label symbolLabel;
    private Label detailCaptionLabel;
    private Label descriptionLabel;
    private Label descriptionCaptionLabel;
    private Label extraLabel;
    private Label extraCaptionLabel;

    public RecordForm(MainForm mainForm)
        : base()
    {
        owner = mainForm;

        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();
    }
    public void ShowRecord(SymbolInfo symbol)
    {
        lock (syncLock)
        {
            sessionCurrencyLabel.Text = SharedState.Currency;
	    regionLabel.Text = SharedState.Region;
            
            exchangeLabel.Text = symbol.Exchange;
            symbolLabel.Text = symbol.Symbol;
            currencyLabel.Text = symbol.Currency;

            descriptionLabel.Text = symbol.Description;
            isinLabel.Text = symbol.Isin;
            sectorLabel.Text = symbol.Sector;
            industryLabel.Text = symbol.Industry;
            websiteLabel.Text = symbol.Website;
            cusipLabel.Text = symbol.Cusip;
            notesLabel.Text = symbol.Notes;
        }
    }
    public void ShowLine(string data)
    {
        lock (syncLock)
        {
            try
            {
                sessionCurrencyLabel.Text = SharedState.Currency;

	        regionLabel.Text = SharedState.Region;

                string[] values = data.Split('|');
                if (values.Length > 12)
                {
                    keyLabel.Text = values[1];
                    if (MainForm.Symbols.ContainsKey(values[1]))
                    {
                        SymbolInfo symbol = MainForm.Symbols[values[1]];

                        exchangeLabel.Text = symbol.Exchange;
                        symbolLabel.Text = symbol.Symbol;
                        detailLabel.Text = values[12];
                        currencyLabel.Text = symbol.Currency;

                        if (!symbol.HasDetails)
                        {
                            symbol.Description = values[3];
                            symbol.Isin = values[5];
                            symbol.Sector = values[6];
                            symbol.Industry = values[7];
                            symbol.Website = values[8];
                            symbol.Cusip = values[9];
                            symbol.Notes = values[10];
                            symbol.HasDetails = true;
                        }
                        descriptionLabel.Text = symbol.Description;
                        isinLabel.Text = symbol.Isin;
                        sectorLabel.Text = symbol.Sector;
                        industryLabel.Text = symbol.Industry;
                        websiteLabel.Text = symbol.Website;
                        cusipLabel.Text = symbol.Cusip;
                        notesLabel.Text = symbol.Notes;
                    }
                }
            }
            catch
            {
            }
        }
    }
    private void OnFormPaint(object sender, PaintEventArgs e)
    {
        MainForm.PaintBackground(sender, e);
    }
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
                components.Dispose();
        }
        base.Dispose(disposing);
    }
	
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.notesLabel = new Label();
        this.cusipLabel = new Label();
        this.sectorLabel = new Label();
        this.isinLabel = new Label();
        this.currencyLabel = new Label();
        this.exchangeLabel = new Label();
        this.keyLabel = new Label();
        this.notesCaptionLabel = new Label();
        this.cusipCaptionLabel = new Label();
        this.sectorCaptionLabel = new Label();
        this.isinCaptionLabel = new Label();
        this.currencyCaptionLabel = new Label();
        this.exchangeCaptionLabel = new Label();
        this.keyCaptionLabel = new Label();
        this.industryLabel = new Label();
        this.websiteLabel = new Label();
        this.regionLabel = new Label();
        this.regionCaptionLabel = new Label();
        this.sessionCurrencyLabel = new Label();
        this.sessionCurrencyCaptionLabel = new Label();
        this.headerGroupBox = new GroupBox();
        this.descriptionLabel = new Label();
        this.descriptionCaptionLabel = new Label();
        this.footerGroupBox = new GroupBox();
        this.symbolCaptionLabel = new Label();
        this.detailLabel = new Label();
        this.symbolLabel = new Label();
        this.detailCaptionLabel = new Label();
        this.extraLabel = new Label();
        this.extraCaptionLabel = new Label();
        this.headerGroupBox.SuspendLayout();
        this.footerGroupBox.SuspendLayout();
        this.SuspendLayout();
        // 
        // notesLabel
        // 
        this.notesLabel.BackColor = Color.Transparent;
        this.notesLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.notesLabel.ForeColor = SystemColors.Desktop;
        this.notesLabel.Location = new Point(321, 178);
        this.notesLabel.Name = StringTable.Get(587946986);
        this.notesLabel.Size = new System.Drawing.Size(120, 16);
        this.notesLabel.TabIndex = 31;
        this.notesLabel.Text = StringTable.Get(587946906);
        // 
        // cusipLabel
        // 
        this.cusipLabel.BackColor = Color.Transparent;
        this.cusipLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.cusipLabel.ForeColor = SystemColors.Desktop;
        this.cusipLabel.Location = new Point(102, 178);
        this.cusipLabel.Name = StringTable.Get(587946892);
        this.cusipLabel.Size = new System.Drawing.Size(153, 16);
        this.cusipLabel.TabIndex = 30;
        this.cusipLabel.Text = StringTable.Get(587946906);
        // 
        // sectorLabel
        // 
        this.sectorLabel.BackColor = Color.Transparent;
        this.sectorLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.sectorLabel.ForeColor = SystemColors.Desktop;
        this.sectorLabel.Location = new Point(102, 111);
        this.sectorLabel.Name = StringTable.Get(587946929);
        this.sectorLabel.Size = new System.Drawing.Size(537, 13);
        this.sectorLabel.TabIndex = 29;
        this.sectorLabel.Text = StringTable.Get(587946906);
        // 
        // isinLabel
        // 
        this.isinLabel.AutoSize = true;
        this.isinLabel.BackColor = Color.Transparent;
        this.isinLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.isinLabel.ForeColor = SystemColors.Desktop;
        this.isinLabel.Location = new Point(102, 87);
        this.isinLabel.Name = StringTable.Get(587946915);
        this.isinLabel.Size = new System.Drawing.Size(20, 16);
        this.isinLabel.TabIndex = 28;
        this.isinLabel.Text = StringTable.Get(587946906);
        // 
        // currencyLabel
        // 
        this.currencyLabel.BackColor = Color.Transparent;
        this.currencyLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.currencyLabel.ForeColor = SystemColors.Desktop;
        this.currencyLabel.Location = new Point(102, 63);
        this.currencyLabel.Name = StringTable.Get(587948239);
        this.currencyLabel.Size = new System.Drawing.Size(462, 13);
        this.currencyLabel.TabIndex = 27;
        this.currencyLabel.Text = StringTable.Get(587946906);
        // 
        // exchangeLabel
        // 
        this.exchangeLabel.BackColor = Color.Transparent;
        this.exchangeLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.exchangeLabel.ForeColor = SystemColors.Desktop;
        this.exchangeLabel.Location = new Point(259, 39);
        this.exchangeLabel.Name = StringTable.Get(587946578);
        this.exchangeLabel.Size = new System.Drawing.Size(84, 16);
        this.exchangeLabel.TabIndex = 25;
        this.exchangeLabel.Text = StringTable.Get(587946906);
        this.exchangeLabel.TextAlign = ContentAlignment.TopCenter;
        // 
        // keyLabel
        // 
        this.keyLabel.BackColor = Color.Transparent;
        this.keyLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.keyLabel.ForeColor = SystemColors.Desktop;
        this.keyLabel.Location = new Point(102, 39);
        this.keyLabel.Name = StringTable.Get(587946561);
        this.keyLabel.Size = new System.Drawing.Size(66, 16);
        this.keyLabel.TabIndex = 24;
        this.keyLabel.Text = StringTable.Get(587946906);
        // 
        // notesCaptionLabel
        // 
        this.notesCaptionLabel.AutoSize = true;
        this.notesCaptionLabel.BackColor = Color.Transparent;
        this.notesCaptionLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.notesCaptionLabel.Location = new Point(264, 178);
        this.notesCaptionLabel.Name = StringTable.Get(587953984);
        this.notesCaptionLabel.Size = new System.Drawing.Size(55, 16);
        this.notesCaptionLabel.TabIndex = 23;
        this.notesCaptionLabel.Text = StringTable.Get(587946615);
        // 
        // cusipCaptionLabel
        // 
        this.cusipCaptionLabel.AutoSize = true;
        this.cusipCaptionLabel.BackColor = Color.Transparent;
        this.cusipCaptionLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.cusipCaptionLabel.Location = new Point(12, 178);
        this.cusipCaptionLabel.Name = StringTable.Get(587953934);
        this.cusipCaptionLabel.Size = new System.Drawing.Size(60, 16);
        this.cusipCaptionLabel.TabIndex = 22;
        this.cusipCaptionLabel.Text = StringTable.Get(587946596);
        // 
        // sectorCaptionLabel
        // 
        this.sectorCaptionLabel.AutoSize = true;
        this.sectorCaptionLabel.BackColor = Color.Transparent;
        this.sectorCaptionLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.sectorCaptionLabel.Location = new Point(12, 111);
        this.sectorCaptionLabel.Name = StringTable.Get(587953718);
        this.sectorCaptionLabel.Size = new System.Drawing.Size(66, 16);
        this.sectorCaptionLabel.TabIndex = 21;
        this.sectorCaptionLabel.Text = StringTable.Get(587946602);
        // 
        // isinCaptionLabel
        // 
        this.isinCaptionLabel.AutoSize = true;
        this.isinCaptionLabel.BackColor = Color.Transparent;
        this.isinCaptionLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.isinCaptionLabel.Location = new Point(12, 87);
        this.isinCaptionLabel.Name = StringTable.Get(587953705);
        this.isinCaptionLabel.Size = new System.Drawing.Size(47, 16);
        this.isinCaptionLabel.TabIndex = 20;
        this.isinCaptionLabel.Text = StringTable.Get(587946520);
        // 
        // currencyCaptionLabel
        // 
        this.currencyCaptionLabel.AutoSize = true;
        this.currencyCaptionLabel.BackColor = Color.Transparent;
        this.currencyCaptionLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.currencyCaptionLabel.Location = new Point(12, 63);
        this.currencyCaptionLabel.Name = StringTable.Get(587953891);
        this.currencyCaptionLabel.Size = new System.Drawing.Size(49, 16);
        this.currencyCaptionLabel.TabIndex = 19;
        this.currencyCaptionLabel.Text = StringTable.Get(587946508);
        // 
        // exchangeCaptionLabel
        // 
        this.exchangeCaptionLabel.AutoSize = true;
        this.exchangeCaptionLabel.BackColor = Color.Transparent;
        this.exchangeCaptionLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.exchangeCaptionLabel.Location = new Point(174, 39);
        this.exchangeCaptionLabel.Name = StringTable.Get(587953855);
        this.exchangeCaptionLabel.Size = new System.Drawing.Size(79, 16);
        this.exchangeCaptionLabel.TabIndex = 17;
        this.exchangeCaptionLabel.Text = StringTable.Get(587946551);
        // 
        // keyCaptionLabel
        // 
        this.keyCaptionLabel.AutoSize = true;
        this.keyCaptionLabel.BackColor = Color.Transparent;
        this.keyCaptionLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.keyCaptionLabel.Location = new Point(12, 39);
        this.keyCaptionLabel.Name = StringTable.Get(587955953);
        this.keyCaptionLabel.Size = new System.Drawing.Size(88, 16);
        this.keyCaptionLabel.TabIndex = 16;
        this.keyCaptionLabel.Text = StringTable.Get(587946535);
        // 
        // industryLabel
        // 
        this.industryLabel.BackColor = Color.Transparent;
        this.industryLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.industryLabel.ForeColor = SystemColors.Desktop;
        this.industryLabel.Location = new Point(102, 132);
        this.industryLabel.Name = StringTable.Get(587946705);
        this.industryLabel.Size = new System.Drawing.Size(537, 13);
        this.industryLabel.TabIndex = 32;
        this.industryLabel.Text = StringTable.Get(587946906);
        // 
        // websiteLabel
        // 
        this.websiteLabel.BackColor = Color.Transparent;
        this.websiteLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.websiteLabel.ForeColor = SystemColors.Desktop;
        this.websiteLabel.Location = new Point(102, 153);
        this.websiteLabel.Name = StringTable.Get(587946691);
        this.websiteLabel.Size = new System.Drawing.Size(537, 13);
        this.websiteLabel.TabIndex = 33;
        this.websiteLabel.Text = StringTable.Get(587946906);
        // 
        // regionLabel
        // 
        this.regionLabel.BackColor = Color.Transparent;
        this.regionLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.regionLabel.ForeColor = Color.DodgerBlue;
        this.regionLabel.Location = new Point(165, 10);
        this.regionLabel.Name = StringTable.Get(587946749);
        this.regionLabel.Size = new System.Drawing.Size(66, 16);
        this.regionLabel.TabIndex = 37;
        this.regionLabel.Text = StringTable.Get(587946906);
        // 
        // regionCaptionLabel
        // 
        this.regionCaptionLabel.AutoSize = true;
        this.regionCaptionLabel.BackColor = Color.Transparent;
        this.regionCaptionLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.regionCaptionLabel.ForeColor = Color.DodgerBlue;
        this.regionCaptionLabel.Location = new Point(6, 10);
        this.regionCaptionLabel.Name = StringTable.Get(587953664);
        this.regionCaptionLabel.Size = new System.Drawing.Size(158, 16);
        this.regionCaptionLabel.TabIndex = 36;
        this.regionCaptionLabel.Text = StringTable.Get(587946735);
        // 
        // sessionCurrencyLabel
        // 
        this.sessionCurrencyLabel.BackColor = Color.Transparent;
        this.sessionCurrencyLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.sessionCurrencyLabel.ForeColor = Color.DodgerBlue;
        this.sessionCurrencyLabel.Location = new Point(348, 10);
        this.sessionCurrencyLabel.Name = StringTable.Get(587946624);
        this.sessionCurrencyLabel.Size = new System.Drawing.Size(66, 16);
        this.sessionCurrencyLabel.TabIndex = 39;
        this.sessionCurrencyLabel.Text = StringTable.Get(587946906);
        // 
        // sessionCurrencyCaptionLabel
        // 
        this.sessionCurrencyCaptionLabel.AutoSize = true;
        this.sessionCurrencyCaptionLabel.BackColor = Color.Transparent;
        this.sessionCurrencyCaptionLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.sessionCurrencyCaptionLabel.ForeColor = Color.DodgerBlue;
        this.sessionCurrencyCaptionLabel.Location = new Point(239, 10);
        this.sessionCurrencyCaptionLabel.Name = StringTable.Get(587952233);
        this.sessionCurrencyCaptionLabel.Size = new System.Drawing.Size(101, 16);
        this.sessionCurrencyCaptionLabel.TabIndex = 38;
        this.sessionCurrencyCaptionLabel.Text = StringTable.Get(587946672);
        // 
        // headerGroupBox
        // 
        this.headerGroupBox.Controls.Add(this.descriptionLabel);
        this.headerGroupBox.Controls.Add(this.descriptionCaptionLabel);
        this.headerGroupBox.Controls.Add(this.regionCaptionLabel);
        this.headerGroupBox.Controls.Add(this.sessionCurrencyLabel);
        this.headerGroupBox.Controls.Add(this.regionLabel);
        this.headerGroupBox.Controls.Add(this.sessionCurrencyCaptionLabel);
        this.headerGroupBox.Dock = DockStyle.Top;
        this.headerGroupBox.Location = new Point(0, 0);
        this.headerGroupBox.Name = StringTable.Get(587946669);
        this.headerGroupBox.Size = new System.Drawing.Size(644, 30);
        this.headerGroupBox.TabIndex = 40;
        this.headerGroupBox.TabStop = false;
        // 
        // descriptionLabel
        // 
        this.descriptionLabel.BackColor = Color.Transparent;
        this.descriptionLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.descriptionLabel.ForeColor = Color.DodgerBlue;
        this.descriptionLabel.Location = new Point(521, 10);
        this.descriptionLabel.Name = StringTable.Get(587946333);
        this.descriptionLabel.Size = new System.Drawing.Size(64, 16);
        this.descriptionLabel.TabIndex = 41;
        this.descriptionLabel.Text = StringTable.Get(587946906);
        // 
        // descriptionCaptionLabel
        // 
        this.descriptionCaptionLabel.AutoSize = true;
        this.descriptionCaptionLabel.BackColor = Color.Transparent;
        this.descriptionCaptionLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.descriptionCaptionLabel.ForeColor = Color.DodgerBlue;
        this.descriptionCaptionLabel.Location = new Point(414, 10);
        this.descriptionCaptionLabel.Name = StringTable.Get(587953797);
        this.descriptionCaptionLabel.Size = new System.Drawing.Size(98, 16);
        this.descriptionCaptionLabel.TabIndex = 40;
        this.descriptionCaptionLabel.Text = StringTable.Get(587946316);
        // 
        // footerGroupBox
        // 
        this.footerGroupBox.Controls.Add(this.symbolCaptionLabel);
        this.footerGroupBox.Controls.Add(this.detailLabel);
        this.footerGroupBox.Controls.Add(this.symbolLabel);
        this.footerGroupBox.Controls.Add(this.detailCaptionLabel);
        this.footerGroupBox.Dock = DockStyle.Bottom;
        this.footerGroupBox.Location = new Point(0, 209);
        this.footerGroupBox.Name = StringTable.Get(587946366);
        this.footerGroupBox.Size = new System.Drawing.Size(644, 30);
        this.footerGroupBox.TabIndex = 41;
        this.footerGroupBox.TabStop = false;
        // 
        // symbolCaptionLabel
        // 
        this.symbolCaptionLabel.AutoSize = true;
        this.symbolCaptionLabel.BackColor = Color.Transparent;
        this.symbolCaptionLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.symbolCaptionLabel.ForeColor = Color.DodgerBlue;
        this.symbolCaptionLabel.Location = new Point(13, 10);
        this.symbolCaptionLabel.Name = StringTable.Get(587954345);
        this.symbolCaptionLabel.Size = new System.Drawing.Size(96, 16);
        this.symbolCaptionLabel.TabIndex = 36;
        this.symbolCaptionLabel.Text = StringTable.Get(587946350);
        // 
        // detailLabel
        // 
        this.detailLabel.BackColor = Color.Transparent;
        this.detailLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.detailLabel.ForeColor = Color.DodgerBlue;
        this.detailLabel.Location = new Point(286, 10);
        this.detailLabel.Name = StringTable.Get(587946264);
        this.detailLabel.Size = new System.Drawing.Size(333, 16);
        this.detailLabel.TabIndex = 39;
        this.detailLabel.Text = StringTable.Get(587946906);
        // 
        // symbolLabel
        // 
        this.symbolLabel.BackColor = Color.Transparent;
        this.symbolLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.symbolLabel.ForeColor = Color.DodgerBlue;
        this.symbolLabel.Location = new Point(117, 10);
        this.symbolLabel.Name = StringTable.Get(587946293);
        this.symbolLabel.Size = new System.Drawing.Size(66, 16);
        this.symbolLabel.TabIndex = 37;
        this.symbolLabel.Text = StringTable.Get(587946906);
        // 
        // detailCaptionLabel
        // 
        this.detailCaptionLabel.AutoSize = true;
        this.detailCaptionLabel.BackColor = Color.Transparent;
        this.detailCaptionLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.detailCaptionLabel.ForeColor = Color.DodgerBlue;
        this.detailCaptionLabel.Location = new Point(180, 10);
        this.detailCaptionLabel.Name = StringTable.Get(587946277);
        this.detailCaptionLabel.Size = new System.Drawing.Size(100, 16);
        this.detailCaptionLabel.TabIndex = 38;
        this.detailCaptionLabel.Text = StringTable.Get(587946283);
        // 
        // extraLabel
        // 
        this.extraLabel.BackColor = Color.Transparent;
        this.extraLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.extraLabel.ForeColor = SystemColors.Desktop;
        this.extraLabel.Location = new Point(403, 39);
        this.extraLabel.Name = StringTable.Get(587946437);
        this.extraLabel.Size = new System.Drawing.Size(90, 16);
        this.extraLabel.TabIndex = 43;
        this.extraLabel.Text = StringTable.Get(587946906);
        this.extraLabel.TextAlign = ContentAlignment.TopCenter;
        // 
        // extraCaptionLabel
        // 
        this.extraCaptionLabel.AutoSize = true;
        this.extraCaptionLabel.BackColor = Color.Transparent;
        this.extraCaptionLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.extraCaptionLabel.Location = new Point(355, 39);
        this.extraCaptionLabel.Name = StringTable.Get(587946442);
        this.extraCaptionLabel.Size = new System.Drawing.Size(39, 16);
        this.extraCaptionLabel.TabIndex = 42;
        this.extraCaptionLabel.Text = StringTable.Get(587946488);
        this.extraCaptionLabel.Visible = false;
        // 
        // RecordForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(644, 239);
        this.Controls.Add(this.extraLabel);
        this.Controls.Add(this.extraCaptionLabel);
        this.Controls.Add(this.footerGroupBox);
        this.Controls.Add(this.headerGroupBox);
        this.Controls.Add(this.websiteLabel);
        this.Controls.Add(this.industryLabel);
        this.Controls.Add(this.notesLabel);
        this.Controls.Add(this.cusipLabel);
        this.Controls.Add(this.sectorLabel);
        this.Controls.Add(this.isinLabel);
        this.Controls.Add(this.currencyLabel);
        this.Controls.Add(this.exchangeLabel);
        this.Controls.Add(this.keyLabel);
        this.Controls.Add(this.notesCaptionLabel);
        this.Controls.Add(this.cusipCaptionLabel);
        this.Controls.Add(this.sectorCaptionLabel);
        this.Controls.Add(this.isinCaptionLabel);
        this.Controls.Add(this.currencyCaptionLabel);
        this.Controls.Add(this.exchangeCaptionLabel);
        this.Controls.Add(this.keyCaptionLabel);
        this.Name = StringTable.Get(587946466);
        this.Text = StringTable.Get(587946387);
        this.Paint += new PaintEventHandler(this.OnFormPaint);
        this.headerGroupBox.ResumeLayout(false);
        this.headerGroupBox.PerformLayout();
        this.footerGroupBox.ResumeLayout(false);
        this.footerGroupBox.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
