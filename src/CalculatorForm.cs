/*
 * Computes commission, tax already included in the price, margin and a combined figure from a sale
 * price, a cost and optional percentage rates, and builds the window that collects them.
 * InitializeComponent creates the controls and attaches every handler. Each rate check box turns
 * its text boxes on or off. The calculate click reads all seven text boxes, fills the result label
 * of each checked option and writes the combined figure to the result box. Nothing is kept between
 * clicks beyond what the controls hold.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class CalculatorForm : BaseForm
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.GroupBox priceGroupBox;
	private System.Windows.Forms.Label costLabel;
	private System.Windows.Forms.Label priceLabel;
	private System.Windows.Forms.TextBox costTextBox;
	private System.Windows.Forms.TextBox priceTextBox;
	private System.Windows.Forms.GroupBox optionsGroupBox;
	private System.Windows.Forms.Label commissionRateLabel;
	private System.Windows.Forms.TextBox deductedCostTextBox;
	private System.Windows.Forms.Label deductedCostLabel;
	private System.Windows.Forms.Label addedCostLabel;
	private System.Windows.Forms.TextBox addedCostTextBox;
	private System.Windows.Forms.TextBox marginRateTextBox;
	private System.Windows.Forms.TextBox taxRateTextBox;
	private System.Windows.Forms.TextBox commissionRateTextBox;
	private System.Windows.Forms.CheckBox marginCheckBox;
	private System.Windows.Forms.CheckBox taxCheckBox;
	private System.Windows.Forms.CheckBox commissionCheckBox;
	private System.Windows.Forms.CheckBox unusedCheckBox2;
	private System.Windows.Forms.CheckBox unusedCheckBox1;
	private System.Windows.Forms.Label marginRateLabel;
	private System.Windows.Forms.Label taxRateLabel;
	private System.Windows.Forms.Label marginPercentLabel;
	private System.Windows.Forms.Label taxPercentLabel;
	private System.Windows.Forms.Label commissionPercentLabel;
	private System.Windows.Forms.Button calculateButton;
	private System.Windows.Forms.TextBox resultTextBox;
	private System.Windows.Forms.Label marginResultLabel;
	private System.Windows.Forms.Label taxResultLabel;
	private System.Windows.Forms.Label commissionResultLabel;
	public CalculatorForm()
	{
		this.InitializeComponent();
	}
	/// <summary>
	/// Reads every input again on each click. double.TryParse leaves a value at 0 when its text is
	/// empty or unparsable, so bad input gives zeros rather than an exception.
	/// </summary>
	private void CalculateButton_Click(object sender, EventArgs e)
	{
		// Clears the labels first, so a result from an earlier click does not stay visible once
		// its option is unchecked.
		this.commissionResultLabel.Text = string.Empty;
		this.taxResultLabel.Text = string.Empty;
		this.marginResultLabel.Text = string.Empty;
		double salePrice = 0.0;
		double costPrice = 0.0;
		double commission = 0.0;
		double taxRate = 0.0;
		double addedCost = 0.0;
		double deductedCost = 0.0;
		double marginRate = 0.0;
		double tax = 0.0;
		double margin = 0.0;
		double.TryParse(this.priceTextBox.Text, out salePrice);
		double.TryParse(this.costTextBox.Text, out costPrice);
		double.TryParse(this.commissionRateTextBox.Text, out commission);
		double.TryParse(this.taxRateTextBox.Text, out taxRate);
		double.TryParse(this.addedCostTextBox.Text, out addedCost);
		double.TryParse(this.deductedCostTextBox.Text, out deductedCost);
		double.TryParse(this.marginRateTextBox.Text, out marginRate);
		if (this.commissionCheckBox.Checked)
		{
			// Replaces the parsed rate with an amount taken as a percentage of cost, and the final
			// formula subtracts that amount: cost 100 at rate 10 gives 10.
			commission = costPrice * commission / 100.0;
			this.commissionResultLabel.Text = string.Concat(commission);
		}
		if (this.taxCheckBox.Checked)
		{
			// Treats the sale price as already including tax: 120 at 20 gives 120 - 120/1.2 = 20.
			tax = salePrice - salePrice / (1.0 + taxRate / 100.0);
			this.taxResultLabel.Text = string.Concat(Math.Round(tax, 2));
		}
		if (this.marginCheckBox.Checked)
		{
			// Example: sale 150, margin 50, cost 100 and no added or deducted cost gives 150 -
			// (150 + 50)/1.5 = 16.67.
			margin = salePrice - (salePrice + marginRate / 100.0 * (costPrice + addedCost - deductedCost)) / (1.0 + marginRate / 100.0);
			this.marginResultLabel.Text = string.Concat(Math.Round(margin, 2));
		}
		// Example: sale 200, cost 100, commission amount 10, margin and tax rates 0 gives (190*100
		// + 0)/100 = 190.
		double netAddedCost = addedCost - deductedCost;
		double netSale = (salePrice - commission) * 100.0;
		double marginOnCost = marginRate * (costPrice + netAddedCost);
		double divisor = marginRate + taxRate + 100.0;
		double result = (netSale + marginOnCost) / divisor;
		this.resultTextBox.Text = result.ToString(StringTable.Get(587953399));
	}
	/// <summary>
	/// While checked, the entered rate is kept. When unchecked, it is replaced by a fixed table
	/// string, so the disabled box does not hold stale input.
	/// </summary>
	private void CommissionCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		this.commissionRateTextBox.Enabled = this.commissionCheckBox.Checked;
		this.commissionRateTextBox.Text = this.commissionCheckBox.Checked ? this.commissionRateTextBox.Text : StringTable.Get(587954968);
	}
	private void TaxCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		this.taxRateTextBox.Enabled = this.taxCheckBox.Checked;
		this.taxRateTextBox.Text = this.taxCheckBox.Checked ? this.taxRateTextBox.Text : StringTable.Get(587954968);
	}
	private void MarginCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		this.marginRateTextBox.Enabled = this.marginCheckBox.Checked;
		this.marginRateTextBox.Text = this.marginCheckBox.Checked ? this.marginRateTextBox.Text : StringTable.Get(587954968);
		// The margin option also controls the added and deducted cost boxes, which feed both the
		// margin formula and the combined figure.
		this.addedCostTextBox.Enabled = this.marginCheckBox.Checked;
		this.addedCostTextBox.Text = this.marginCheckBox.Checked ? this.addedCostTextBox.Text : StringTable.Get(587954968);
		this.deductedCostTextBox.Enabled = this.marginCheckBox.Checked;
		this.deductedCostTextBox.Text = this.marginCheckBox.Checked ? this.deductedCostTextBox.Text : StringTable.Get(587954968);
	}
	private void CalculatorForm_Paint(object sender, PaintEventArgs e)
	{
		MainForm.PaintBackground(sender, e);
	}
	private void CalculatorForm_Load(object sender, EventArgs e)
	{
		base.SetDefaultControls(null, this.calculateButton);
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// The rate and cost text boxes start disabled to match their unchecked boxes. The Click,
	/// CheckedChanged, Load and Paint handlers are attached only here.
	/// </summary>
	private void InitializeComponent()
	{
		this.priceGroupBox = new System.Windows.Forms.GroupBox();
		this.costLabel = new System.Windows.Forms.Label();
		this.priceLabel = new System.Windows.Forms.Label();
		this.costTextBox = new System.Windows.Forms.TextBox();
		this.priceTextBox = new System.Windows.Forms.TextBox();
		this.optionsGroupBox = new System.Windows.Forms.GroupBox();
		this.marginResultLabel = new System.Windows.Forms.Label();
		this.taxResultLabel = new System.Windows.Forms.Label();
		this.commissionResultLabel = new System.Windows.Forms.Label();
		this.calculateButton = new System.Windows.Forms.Button();
		this.resultTextBox = new System.Windows.Forms.TextBox();
		this.marginPercentLabel = new System.Windows.Forms.Label();
		this.taxPercentLabel = new System.Windows.Forms.Label();
		this.commissionPercentLabel = new System.Windows.Forms.Label();
		this.unusedCheckBox2 = new System.Windows.Forms.CheckBox();
		this.unusedCheckBox1 = new System.Windows.Forms.CheckBox();
		this.marginRateLabel = new System.Windows.Forms.Label();
		this.taxRateLabel = new System.Windows.Forms.Label();
		this.commissionRateLabel = new System.Windows.Forms.Label();
		this.deductedCostTextBox = new System.Windows.Forms.TextBox();
		this.deductedCostLabel = new System.Windows.Forms.Label();
		this.addedCostLabel = new System.Windows.Forms.Label();
		this.addedCostTextBox = new System.Windows.Forms.TextBox();
		this.marginRateTextBox = new System.Windows.Forms.TextBox();
		this.taxRateTextBox = new System.Windows.Forms.TextBox();
		this.commissionRateTextBox = new System.Windows.Forms.TextBox();
		this.marginCheckBox = new System.Windows.Forms.CheckBox();
		this.taxCheckBox = new System.Windows.Forms.CheckBox();
		this.commissionCheckBox = new System.Windows.Forms.CheckBox();
		this.priceGroupBox.SuspendLayout();
		this.optionsGroupBox.SuspendLayout();
		base.SuspendLayout();
		this.priceGroupBox.BackColor = System.Drawing.Color.Transparent;
		this.priceGroupBox.Controls.Add(this.costLabel);
		this.priceGroupBox.Controls.Add(this.priceLabel);
		this.priceGroupBox.Controls.Add(this.costTextBox);
		this.priceGroupBox.Controls.Add(this.priceTextBox);
		this.priceGroupBox.Location = new System.Drawing.Point(12, 12);
		this.priceGroupBox.Name = StringTable.Get(587946669);
		this.priceGroupBox.Size = new System.Drawing.Size(361, 56);
		this.priceGroupBox.TabIndex = 0;
		this.priceGroupBox.TabStop = false;
		this.costLabel.AutoSize = true;
		this.costLabel.BackColor = System.Drawing.Color.Transparent;
		this.costLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.costLabel.Location = new System.Drawing.Point(174, 23);
		this.costLabel.Name = StringTable.Get(587953855);
		this.costLabel.Size = new System.Drawing.Size(71, 13);
		this.costLabel.TabIndex = 3;
		this.costLabel.Text = StringTable.Get(587941338);
		this.priceLabel.AutoSize = true;
		this.priceLabel.BackColor = System.Drawing.Color.Transparent;
		this.priceLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.priceLabel.Location = new System.Drawing.Point(5, 23);
		this.priceLabel.Name = StringTable.Get(587955953);
		this.priceLabel.Size = new System.Drawing.Size(64, 13);
		this.priceLabel.TabIndex = 2;
		this.priceLabel.Text = StringTable.Get(587941510);
		this.costTextBox.Location = new System.Drawing.Point(250, 19);
		this.costTextBox.Name = StringTable.Get(587941323);
		this.costTextBox.Size = new System.Drawing.Size(100, 20);
		this.costTextBox.TabIndex = 1;
		this.costTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.priceTextBox.Location = new System.Drawing.Point(73, 19);
		this.priceTextBox.Name = StringTable.Get(587941369);
		this.priceTextBox.Size = new System.Drawing.Size(100, 20);
		this.priceTextBox.TabIndex = 0;
		this.priceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.optionsGroupBox.BackColor = System.Drawing.Color.Transparent;
		this.optionsGroupBox.Controls.Add(this.marginResultLabel);
		this.optionsGroupBox.Controls.Add(this.taxResultLabel);
		this.optionsGroupBox.Controls.Add(this.commissionResultLabel);
		this.optionsGroupBox.Controls.Add(this.calculateButton);
		this.optionsGroupBox.Controls.Add(this.resultTextBox);
		this.optionsGroupBox.Controls.Add(this.marginPercentLabel);
		this.optionsGroupBox.Controls.Add(this.taxPercentLabel);
		this.optionsGroupBox.Controls.Add(this.commissionPercentLabel);
		this.optionsGroupBox.Controls.Add(this.unusedCheckBox2);
		this.optionsGroupBox.Controls.Add(this.unusedCheckBox1);
		this.optionsGroupBox.Controls.Add(this.marginRateLabel);
		this.optionsGroupBox.Controls.Add(this.taxRateLabel);
		this.optionsGroupBox.Controls.Add(this.commissionRateLabel);
		this.optionsGroupBox.Controls.Add(this.deductedCostTextBox);
		this.optionsGroupBox.Controls.Add(this.deductedCostLabel);
		this.optionsGroupBox.Controls.Add(this.addedCostLabel);
		this.optionsGroupBox.Controls.Add(this.addedCostTextBox);
		this.optionsGroupBox.Controls.Add(this.marginRateTextBox);
		this.optionsGroupBox.Controls.Add(this.taxRateTextBox);
		this.optionsGroupBox.Controls.Add(this.commissionRateTextBox);
		this.optionsGroupBox.Controls.Add(this.marginCheckBox);
		this.optionsGroupBox.Controls.Add(this.taxCheckBox);
		this.optionsGroupBox.Controls.Add(this.commissionCheckBox);
		this.optionsGroupBox.Location = new System.Drawing.Point(12, 71);
		this.optionsGroupBox.Name = StringTable.Get(587946366);
		this.optionsGroupBox.Size = new System.Drawing.Size(362, 204);
		this.optionsGroupBox.TabIndex = 1;
		this.optionsGroupBox.TabStop = false;
		this.marginResultLabel.AutoSize = true;
		this.marginResultLabel.Location = new System.Drawing.Point(295, 83);
		this.marginResultLabel.Name = StringTable.Get(587941359);
		this.marginResultLabel.Size = new System.Drawing.Size(0, 13);
		this.marginResultLabel.TabIndex = 25;
		this.taxResultLabel.AutoSize = true;
		this.taxResultLabel.Location = new System.Drawing.Point(295, 52);
		this.taxResultLabel.Name = StringTable.Get(587941276);
		this.taxResultLabel.Size = new System.Drawing.Size(0, 13);
		this.taxResultLabel.TabIndex = 24;
		this.commissionResultLabel.AutoSize = true;
		this.commissionResultLabel.Location = new System.Drawing.Point(295, 22);
		this.commissionResultLabel.Name = StringTable.Get(587941249);
		this.commissionResultLabel.Size = new System.Drawing.Size(0, 13);
		this.commissionResultLabel.TabIndex = 23;
		this.calculateButton.BackColor = System.Drawing.Color.Transparent;
		this.calculateButton.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.calculateButton.Location = new System.Drawing.Point(115, 171);
		this.calculateButton.Name = StringTable.Get(587941302);
		this.calculateButton.Size = new System.Drawing.Size(75, 23);
		this.calculateButton.TabIndex = 22;
		this.calculateButton.Text = StringTable.Get(587941284);
		this.calculateButton.UseVisualStyleBackColor = false;
		this.calculateButton.Click += new System.EventHandler(this.CalculateButton_Click);
		this.resultTextBox.Location = new System.Drawing.Point(283, 171);
		this.resultTextBox.Name = StringTable.Get(587940948);
		this.resultTextBox.Size = new System.Drawing.Size(67, 20);
		this.resultTextBox.TabIndex = 21;
		this.resultTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.marginPercentLabel.AutoSize = true;
		this.marginPercentLabel.BackColor = System.Drawing.Color.Transparent;
		this.marginPercentLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.marginPercentLabel.Location = new System.Drawing.Point(256, 81);
		this.marginPercentLabel.Name = StringTable.Get(587954169);
		this.marginPercentLabel.Size = new System.Drawing.Size(16, 13);
		this.marginPercentLabel.TabIndex = 20;
		this.marginPercentLabel.Text = StringTable.Get(587943633);
		this.taxPercentLabel.AutoSize = true;
		this.taxPercentLabel.BackColor = System.Drawing.Color.Transparent;
		this.taxPercentLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.taxPercentLabel.Location = new System.Drawing.Point(256, 52);
		this.taxPercentLabel.Name = StringTable.Get(587954345);
		this.taxPercentLabel.Size = new System.Drawing.Size(16, 13);
		this.taxPercentLabel.TabIndex = 19;
		this.taxPercentLabel.Text = StringTable.Get(587943633);
		this.commissionPercentLabel.AutoSize = true;
		this.commissionPercentLabel.BackColor = System.Drawing.Color.Transparent;
		this.commissionPercentLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.commissionPercentLabel.Location = new System.Drawing.Point(256, 23);
		this.commissionPercentLabel.Name = StringTable.Get(587953984);
		this.commissionPercentLabel.Size = new System.Drawing.Size(16, 13);
		this.commissionPercentLabel.TabIndex = 18;
		this.commissionPercentLabel.Text = StringTable.Get(587943633);
		this.unusedCheckBox2.AutoSize = true;
		this.unusedCheckBox2.BackColor = System.Drawing.Color.Transparent;
		this.unusedCheckBox2.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.unusedCheckBox2.Location = new System.Drawing.Point(14, 137);
		this.unusedCheckBox2.Name = StringTable.Get(587940932);
		this.unusedCheckBox2.Size = new System.Drawing.Size(56, 17);
		this.unusedCheckBox2.TabIndex = 17;
		this.unusedCheckBox2.Text = StringTable.Get(587940980);
		this.unusedCheckBox2.UseVisualStyleBackColor = false;
		this.unusedCheckBox2.Visible = false;
		this.unusedCheckBox1.AutoSize = true;
		this.unusedCheckBox1.BackColor = System.Drawing.Color.Transparent;
		this.unusedCheckBox1.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.unusedCheckBox1.Location = new System.Drawing.Point(14, 108);
		this.unusedCheckBox1.Name = StringTable.Get(587940984);
		this.unusedCheckBox1.Size = new System.Drawing.Size(56, 17);
		this.unusedCheckBox1.TabIndex = 16;
		this.unusedCheckBox1.Text = StringTable.Get(587940980);
		this.unusedCheckBox1.UseVisualStyleBackColor = false;
		this.unusedCheckBox1.Visible = false;
		this.marginRateLabel.AutoSize = true;
		this.marginRateLabel.BackColor = System.Drawing.Color.Transparent;
		this.marginRateLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.marginRateLabel.Location = new System.Drawing.Point(104, 81);
		this.marginRateLabel.Name = StringTable.Get(587953934);
		this.marginRateLabel.Size = new System.Drawing.Size(72, 13);
		this.marginRateLabel.TabIndex = 15;
		this.marginRateLabel.Text = StringTable.Get(587940968);
		this.taxRateLabel.AutoSize = true;
		this.taxRateLabel.BackColor = System.Drawing.Color.Transparent;
		this.taxRateLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.taxRateLabel.Location = new System.Drawing.Point(104, 52);
		this.taxRateLabel.Name = StringTable.Get(587953718);
		this.taxRateLabel.Size = new System.Drawing.Size(72, 13);
		this.taxRateLabel.TabIndex = 14;
		this.taxRateLabel.Text = StringTable.Get(587940968);
		this.commissionRateLabel.AutoSize = true;
		this.commissionRateLabel.BackColor = System.Drawing.Color.Transparent;
		this.commissionRateLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.commissionRateLabel.Location = new System.Drawing.Point(104, 23);
		this.commissionRateLabel.Name = StringTable.Get(587953705);
		this.commissionRateLabel.Size = new System.Drawing.Size(72, 13);
		this.commissionRateLabel.TabIndex = 13;
		this.commissionRateLabel.Text = StringTable.Get(587940968);
		this.deductedCostTextBox.Enabled = false;
		this.deductedCostTextBox.Location = new System.Drawing.Point(180, 135);
		this.deductedCostTextBox.Name = StringTable.Get(587940889);
		this.deductedCostTextBox.Size = new System.Drawing.Size(67, 20);
		this.deductedCostTextBox.TabIndex = 12;
		this.deductedCostTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.deductedCostLabel.AutoSize = true;
		this.deductedCostLabel.BackColor = System.Drawing.Color.Transparent;
		this.deductedCostLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.deductedCostLabel.Location = new System.Drawing.Point(104, 139);
		this.deductedCostLabel.Name = StringTable.Get(587953891);
		this.deductedCostLabel.Size = new System.Drawing.Size(57, 13);
		this.deductedCostLabel.TabIndex = 11;
		this.deductedCostLabel.Text = StringTable.Get(587940875);
		this.addedCostLabel.AutoSize = true;
		this.addedCostLabel.BackColor = System.Drawing.Color.Transparent;
		this.addedCostLabel.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.addedCostLabel.Location = new System.Drawing.Point(104, 110);
		this.addedCostLabel.Name = StringTable.Get(587953797);
		this.addedCostLabel.Size = new System.Drawing.Size(54, 13);
		this.addedCostLabel.TabIndex = 4;
		this.addedCostLabel.Text = StringTable.Get(587940922);
		this.addedCostTextBox.Enabled = false;
		this.addedCostTextBox.Location = new System.Drawing.Point(180, 106);
		this.addedCostTextBox.Name = StringTable.Get(587940904);
		this.addedCostTextBox.Size = new System.Drawing.Size(67, 20);
		this.addedCostTextBox.TabIndex = 10;
		this.addedCostTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.marginRateTextBox.Enabled = false;
		this.marginRateTextBox.Location = new System.Drawing.Point(180, 77);
		this.marginRateTextBox.Name = StringTable.Get(587941081);
		this.marginRateTextBox.Size = new System.Drawing.Size(67, 20);
		this.marginRateTextBox.TabIndex = 9;
		this.marginRateTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.taxRateTextBox.Enabled = false;
		this.taxRateTextBox.Location = new System.Drawing.Point(180, 48);
		this.taxRateTextBox.Name = StringTable.Get(587941064);
		this.taxRateTextBox.Size = new System.Drawing.Size(67, 20);
		this.taxRateTextBox.TabIndex = 8;
		this.taxRateTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.commissionRateTextBox.Enabled = false;
		this.commissionRateTextBox.Location = new System.Drawing.Point(180, 19);
		this.commissionRateTextBox.Name = StringTable.Get(587941119);
		this.commissionRateTextBox.Size = new System.Drawing.Size(67, 20);
		this.commissionRateTextBox.TabIndex = 7;
		this.commissionRateTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.marginCheckBox.AutoSize = true;
		this.marginCheckBox.BackColor = System.Drawing.Color.Transparent;
		this.marginCheckBox.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.marginCheckBox.Location = new System.Drawing.Point(14, 79);
		this.marginCheckBox.Name = StringTable.Get(587941100);
		this.marginCheckBox.Size = new System.Drawing.Size(56, 17);
		this.marginCheckBox.TabIndex = 6;
		this.marginCheckBox.Text = StringTable.Get(587940980);
		this.marginCheckBox.UseVisualStyleBackColor = false;
		this.marginCheckBox.CheckedChanged += new System.EventHandler(this.MarginCheckBox_CheckedChanged);
		this.taxCheckBox.AutoSize = true;
		this.taxCheckBox.BackColor = System.Drawing.Color.Transparent;
		this.taxCheckBox.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.taxCheckBox.Location = new System.Drawing.Point(14, 50);
		this.taxCheckBox.Name = StringTable.Get(587941011);
		this.taxCheckBox.Size = new System.Drawing.Size(61, 17);
		this.taxCheckBox.TabIndex = 5;
		this.taxCheckBox.Text = StringTable.Get(587940994);
		this.taxCheckBox.UseVisualStyleBackColor = false;
		this.taxCheckBox.CheckedChanged += new System.EventHandler(this.TaxCheckBox_CheckedChanged);
		this.commissionCheckBox.AutoSize = true;
		this.commissionCheckBox.BackColor = System.Drawing.Color.Transparent;
		this.commissionCheckBox.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.commissionCheckBox.Location = new System.Drawing.Point(14, 21);
		this.commissionCheckBox.Name = StringTable.Get(587941046);
		this.commissionCheckBox.Size = new System.Drawing.Size(73, 17);
		this.commissionCheckBox.TabIndex = 4;
		this.commissionCheckBox.Text = StringTable.Get(587941051);
		this.commissionCheckBox.UseVisualStyleBackColor = false;
		this.commissionCheckBox.CheckedChanged += new System.EventHandler(this.CommissionCheckBox_CheckedChanged);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(385, 286);
		base.Controls.Add(this.optionsGroupBox);
		base.Controls.Add(this.priceGroupBox);
		base.Name = StringTable.Get(587941034);
		this.Text = StringTable.Get(587940699);
		base.Load += new System.EventHandler(this.CalculatorForm_Load);
		base.Paint += new System.Windows.Forms.PaintEventHandler(this.CalculatorForm_Paint);
		this.priceGroupBox.ResumeLayout(false);
		this.priceGroupBox.PerformLayout();
		this.optionsGroupBox.ResumeLayout(false);
		this.optionsGroupBox.PerformLayout();
		base.ResumeLayout(false);
	}
}
