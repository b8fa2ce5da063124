/*
 * Shows market measurements in a grid with one row per symbol and keeps the rows current. When the
 * form loads, each entry in MarketWatchForm.Quotes goes through ApplyRowLocked. That method locks
 * the grid, has the owning form reapply its grid theme, and then lets ApplyRow either update a
 * matching row or append a new one.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System;
using C1.Win.C1FlexGrid;
using System.ComponentModel;

public sealed class MainGridForm : BaseForm
{
	private IContainer components;

	private C1FlexGrid grid;

	private Panel gridPanel;

	private Panel topPanel;

	private Label groupLabel;

	private ComboBox groupComboBox;

	private Label passwordLabel;

	private TextBox passwordTextBox;

	private CheckBox passwordCheckBox;

	private Label typeLabel;

	private ComboBox typeComboBox;

	private Button submitButton;

	private Label symbolLabel;

	private TextBox symbolTextBox;

	private Label modeLabel;

	private ComboBox modeComboBox;

	public MainGridForm(MainForm mainForm)
	{
		this.owner = mainForm;
		this.InitializeComponent();
	}

	/// <summary>
	/// Data rows start at index 1 because row 0 is the header (Rows.Count is set to 1 at build
	/// time). The first row whose cell text equals the symbol gets its seven value cells
	/// overwritten and ends the scan; if no row matches, a row is appended.
	/// </summary>
	private void ApplyRow(Measurement measurement)
	{
		bool isNew = true;
		for (int i = 1; i < this.grid.Rows.Count; i++)
		{
			if (this.grid[i, StringTable.Get(587946420)].ToString() == measurement.Symbol)
			{
				this.grid[i, StringTable.Get(587946424)] = measurement.Price;
				this.grid[i, StringTable.Get(587953802)] = measurement.Volume;
				this.grid[i, StringTable.Get(587946414)] = measurement.Value;
				this.grid[i, StringTable.Get(587946066)] = measurement.Low;
				this.grid[i, StringTable.Get(587946053)] = measurement.High;
				this.grid[i, StringTable.Get(587947036)] = measurement.Change;
				this.grid[i, StringTable.Get(587946063)] = measurement.PreviousClose;
				// The colour is set on the whole column style, so the latest update decides it for
				// every row: a change of -0.5 turns all change cells red. A change of zero counts
				// as green.
				if (measurement.Change >= 0.0)
				{
					this.grid.Cols[StringTable.Get(587947036)].Style.ForeColor = Color.Green;
				}
				else
				{
					this.grid.Cols[StringTable.Get(587947036)].Style.ForeColor = Color.Red;
				}
				isNew = false;
				break;
			}
		}
		if (isNew)
		{
			Row row = this.grid.Rows.Add();
			row[StringTable.Get(587946110)] = measurement.Symbol;
			row[StringTable.Get(587946424)] = measurement.Price;
			row[StringTable.Get(587953802)] = measurement.Volume;
			row[StringTable.Get(587946414)] = measurement.Value;
			row[StringTable.Get(587946066)] = measurement.Low;
			row[StringTable.Get(587946053)] = measurement.High;
			row[StringTable.Get(587947036)] = measurement.Change;
			row[StringTable.Get(587946063)] = measurement.PreviousClose;
		}
	}

	public void ApplyRowLocked(Measurement measurement)
	{
		// Locking on the grid stops two callers from updating it at the same time, and each update
		// applies the theme before the row is written.
		lock (this.grid)
		{
			this.owner.ApplyGridTheme(this.grid);
			this.ApplyRow(measurement);
		}
	}

	private void MainGridForm_Load(object sender, EventArgs e)
	{
		this.SetDefaultControls(null, this.submitButton);
		// Fills the grid with the quotes that already exist when the form opens.
		foreach (KeyValuePair<string, Measurement> entry in MarketWatchForm.Quotes)
		{
			this.ApplyRowLocked(entry.Value);
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(MainGridForm));
		this.grid = new C1FlexGrid();
		this.gridPanel = new Panel();
		this.topPanel = new Panel();
		this.modeLabel = new Label();
		this.modeComboBox = new ComboBox();
		this.groupLabel = new Label();
		this.groupComboBox = new ComboBox();
		this.passwordLabel = new Label();
		this.passwordTextBox = new TextBox();
		this.passwordCheckBox = new CheckBox();
		this.typeLabel = new Label();
		this.typeComboBox = new ComboBox();
		this.submitButton = new Button();
		this.symbolLabel = new Label();
		this.symbolTextBox = new TextBox();
		((ISupportInitialize)this.grid).BeginInit();
		this.gridPanel.SuspendLayout();
		this.topPanel.SuspendLayout();
		base.SuspendLayout();
		this.grid.AllowDragging = AllowDraggingEnum.None;
		this.grid.AllowEditing = false;
		this.grid.AllowMerging = AllowMergingEnum.Nodes;
		this.grid.AllowSorting = AllowSortingEnum.None;
		this.grid.BackColor = SystemColors.HighlightText;
		this.grid.ColumnInfo = resources.GetString(StringTable.Get(587950911));
		this.grid.Dock = DockStyle.Fill;
		this.grid.ExtendLastCol = true;
		this.grid.FocusRect = FocusRectEnum.Heavy;
		this.grid.Font = new Font(StringTable.Get(587955523), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.grid.ForeColor = SystemColors.WindowText;
		this.grid.HighLight = HighLightEnum.WithFocus;
		this.grid.Location = new Point(0, 0);
		this.grid.Name = StringTable.Get(587951060);
		this.grid.Rows.Count = 1;
		this.grid.ScrollTips = true;
		this.grid.ShowCursor = true;
		this.grid.ShowSort = false;
		this.grid.Size = new Size(775, 329);
		this.grid.Styles = new CellStyleCollection(resources.GetString(StringTable.Get(587951070)));
		this.grid.TabIndex = 33;
		this.gridPanel.Controls.Add(this.grid);
		this.gridPanel.Location = new Point(1, 121);
		this.gridPanel.Name = StringTable.Get(587954383);
		this.gridPanel.Size = new Size(775, 329);
		this.gridPanel.TabIndex = 34;
		this.topPanel.Controls.Add(this.modeLabel);
		this.topPanel.Controls.Add(this.modeComboBox);
		this.topPanel.Controls.Add(this.groupLabel);
		this.topPanel.Controls.Add(this.groupComboBox);
		this.topPanel.Controls.Add(this.passwordLabel);
		this.topPanel.Controls.Add(this.passwordTextBox);
		this.topPanel.Controls.Add(this.passwordCheckBox);
		this.topPanel.Controls.Add(this.typeLabel);
		this.topPanel.Controls.Add(this.typeComboBox);
		this.topPanel.Controls.Add(this.submitButton);
		this.topPanel.Controls.Add(this.symbolLabel);
		this.topPanel.Controls.Add(this.symbolTextBox);
		this.topPanel.Dock = DockStyle.Top;
		this.topPanel.Location = new Point(0, 0);
		this.topPanel.Name = StringTable.Get(587955465);
		this.topPanel.Size = new Size(776, 100);
		this.topPanel.TabIndex = 35;
		this.modeLabel.AutoSize = true;
		this.modeLabel.BackColor = Color.Transparent;
		this.modeLabel.Font = new Font(StringTable.Get(587955523), 8.25f, FontStyle.Bold);
		this.modeLabel.ImeMode = ImeMode.NoControl;
		this.modeLabel.Location = new Point(174, 10);
		this.modeLabel.Name = StringTable.Get(587953797);
		this.modeLabel.Size = new Size(43, 14);
		this.modeLabel.TabIndex = 116;
		this.modeLabel.Text = StringTable.Get(587953836);
		this.modeComboBox.BackColor = Color.White;
		this.modeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.modeComboBox.Font = new Font(StringTable.Get(587955523), 9f, FontStyle.Bold);
		this.modeComboBox.Items.AddRange(new object[]
		{
			StringTable.Get(587953526),
			StringTable.Get(587954788),
			StringTable.Get(587946082)
		});
		this.modeComboBox.Location = new Point(167, 27);
		this.modeComboBox.Name = StringTable.Get(587953530);
		this.modeComboBox.Size = new Size(56, 23);
		this.modeComboBox.TabIndex = 117;
		this.groupLabel.AutoSize = true;
		this.groupLabel.BackColor = Color.Transparent;
		this.groupLabel.Font = new Font(StringTable.Get(587955523), 8.25f, FontStyle.Bold);
		this.groupLabel.ImeMode = ImeMode.NoControl;
		this.groupLabel.Location = new Point(20, 10);
		this.groupLabel.Name = StringTable.Get(587953855);
		this.groupLabel.Size = new Size(48, 14);
		this.groupLabel.TabIndex = 115;
		this.groupLabel.Text = StringTable.Get(587953808);
		this.groupComboBox.BackColor = Color.White;
		this.groupComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.groupComboBox.Font = new Font(StringTable.Get(587955523), 9f, FontStyle.Bold);
		this.groupComboBox.Location = new Point(4, 27);
		this.groupComboBox.Name = StringTable.Get(587946004);
		this.groupComboBox.Size = new Size(80, 23);
		this.groupComboBox.TabIndex = 114;
		this.passwordLabel.AutoSize = true;
		this.passwordLabel.BackColor = Color.Transparent;
		this.passwordLabel.Font = new Font(StringTable.Get(587955523), 8.25f, FontStyle.Bold);
		this.passwordLabel.ImeMode = ImeMode.NoControl;
		this.passwordLabel.Location = new Point(513, 71);
		this.passwordLabel.Name = StringTable.Get(587953984);
		this.passwordLabel.Size = new Size(24, 14);
		this.passwordLabel.TabIndex = 113;
		this.passwordLabel.Text = StringTable.Get(587953742);
		this.passwordTextBox.Font = new Font(StringTable.Get(587955523), 9f, FontStyle.Bold);
		this.passwordTextBox.Location = new Point(540, 68);
		this.passwordTextBox.Name = StringTable.Get(587953776);
		this.passwordTextBox.PasswordChar = '*';
		this.passwordTextBox.Size = new Size(28, 21);
		this.passwordTextBox.TabIndex = 109;
		this.passwordTextBox.Text = StringTable.Get(587945988);
		this.passwordCheckBox.AutoSize = true;
		this.passwordCheckBox.BackColor = Color.Transparent;
		this.passwordCheckBox.FlatStyle = FlatStyle.Flat;
		this.passwordCheckBox.Font = new Font(StringTable.Get(587955523), 8.25f, FontStyle.Bold);
		this.passwordCheckBox.ImageIndex = 0;
		this.passwordCheckBox.ImeMode = ImeMode.NoControl;
		this.passwordCheckBox.Location = new Point(571, 70);
		this.passwordCheckBox.Name = StringTable.Get(587954121);
		this.passwordCheckBox.Size = new Size(12, 11);
		this.passwordCheckBox.TabIndex = 110;
		this.passwordCheckBox.TextAlign = ContentAlignment.TopCenter;
		this.passwordCheckBox.TextImageRelation = TextImageRelation.ImageBeforeText;
		this.passwordCheckBox.UseVisualStyleBackColor = false;
		this.typeLabel.AutoSize = true;
		this.typeLabel.BackColor = Color.Transparent;
		this.typeLabel.Font = new Font(StringTable.Get(587955523), 8.25f, FontStyle.Bold);
		this.typeLabel.ImeMode = ImeMode.NoControl;
		this.typeLabel.Location = new Point(110, 10);
		this.typeLabel.Name = StringTable.Get(587954169);
		this.typeLabel.Size = new Size(33, 14);
		this.typeLabel.TabIndex = 112;
		this.typeLabel.Text = StringTable.Get(587954159);
		this.typeComboBox.BackColor = Color.White;
		this.typeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.typeComboBox.Font = new Font(StringTable.Get(587955523), 9f, FontStyle.Bold);
		this.typeComboBox.Items.AddRange(new object[]
		{
			StringTable.Get(587954944),
			StringTable.Get(587954954)
		});
		this.typeComboBox.Location = new Point(86, 27);
		this.typeComboBox.Name = StringTable.Get(587954066);
		this.typeComboBox.Size = new Size(80, 23);
		this.typeComboBox.TabIndex = 105;
		this.submitButton.BackColor = Color.Transparent;
		this.submitButton.Font = new Font(StringTable.Get(587955765), 8.25f, FontStyle.Bold);
		this.submitButton.ImeMode = ImeMode.NoControl;
		this.submitButton.Location = new Point(601, 67);
		this.submitButton.Name = StringTable.Get(587954048);
		this.submitButton.Size = new Size(79, 23);
		this.submitButton.TabIndex = 111;
		this.submitButton.Text = StringTable.Get(587954096);
		this.submitButton.UseVisualStyleBackColor = false;
		this.symbolLabel.AutoSize = true;
		this.symbolLabel.BackColor = Color.Transparent;
		this.symbolLabel.Font = new Font(StringTable.Get(587955523), 8.25f, FontStyle.Bold);
		this.symbolLabel.ImeMode = ImeMode.NoControl;
		this.symbolLabel.Location = new Point(533, 10);
		this.symbolLabel.Name = StringTable.Get(587953718);
		this.symbolLabel.Size = new Size(52, 14);
		this.symbolLabel.TabIndex = 107;
		this.symbolLabel.Text = StringTable.Get(587953723);
		this.symbolTextBox.BackColor = Color.White;
		this.symbolTextBox.CharacterCasing = CharacterCasing.Upper;
		this.symbolTextBox.Font = new Font(StringTable.Get(587955523), 10f, FontStyle.Bold);
		this.symbolTextBox.Location = new Point(525, 27);
		this.symbolTextBox.MaximumSize = new Size(73, 23);
		this.symbolTextBox.MinimumSize = new Size(50, 23);
		this.symbolTextBox.Name = StringTable.Get(587953858);
		this.symbolTextBox.Size = new Size(65, 23);
		this.symbolTextBox.TabIndex = 108;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(776, 452);
		base.Controls.Add(this.topPanel);
		base.Controls.Add(this.gridPanel);
		base.Name = StringTable.Get(587945999);
		this.Text = StringTable.Get(587946047);
		base.Load += new EventHandler(this.MainGridForm_Load);
		((ISupportInitialize)this.grid).EndInit();
		this.gridPanel.ResumeLayout(false);
		this.topPanel.ResumeLayout(false);
		this.topPanel.PerformLayout();
		base.ResumeLayout(false);
	}
}
