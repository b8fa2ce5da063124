using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

public sealed partial class MarginCalculatorForm {

	private static C1.Win.C1FlexGrid.CellStyle cellStyle;
	private static C1.Win.C1FlexGrid.CellRange cellRange;

	private IContainer components;
	private TextBox codeTextBox;
	private Button searchButton;
	private Label codeLabel;
	private Label nameLabel;
	private Panel headerPanel;
	private StatusStrip statusStrip;
	private ToolStripStatusLabel marketCapLabel;
	private TabControl tabControl;
	private TabPage tradingTabPage;
	private C1.Win.C1FlexGrid.C1FlexGrid tradingGrid;
	private TabPage valuationTabPage;
	private C1.Win.C1FlexGrid.C1FlexGrid valuationGrid;

	protected override void Dispose(bool disposing) {
		if (disposing && components != null) {
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		ComponentResourceManager resources = new ComponentResourceManager(typeof(MarginCalculatorForm));
		this.codeTextBox = new System.Windows.Forms.TextBox();
		this.searchButton = new System.Windows.Forms.Button();
		this.codeLabel = new System.Windows.Forms.Label();
		this.nameLabel = new System.Windows.Forms.Label();
		this.headerPanel = new System.Windows.Forms.Panel();
		this.statusStrip = new System.Windows.Forms.StatusStrip();
		this.marketCapLabel = new System.Windows.Forms.ToolStripStatusLabel();
		this.tabControl = new System.Windows.Forms.TabControl();
		this.tradingTabPage = new System.Windows.Forms.TabPage();
		this.valuationTabPage = new System.Windows.Forms.TabPage();
		this.tradingGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
		this.valuationGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
		this.headerPanel.SuspendLayout();
		this.statusStrip.SuspendLayout();
		this.tabControl.SuspendLayout();
		this.tradingTabPage.SuspendLayout();
		this.valuationTabPage.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.tradingGrid)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.valuationGrid)).BeginInit();
		this.SuspendLayout();
		// 
		// codeTextBox
		// 
		this.codeTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
		this.codeTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.codeTextBox.Location = new System.Drawing.Point(46, 3);
		this.codeTextBox.Name = "_cm";
		this.codeTextBox.Size = new System.Drawing.Size(76, 20);
		this.codeTextBox.TabIndex = 15;
		this.codeTextBox.Enter += new System.EventHandler(this.CodeTextBox_Enter);
		this.codeTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CodeTextBox_KeyPress);
		// 
		// searchButton
		// 
		this.searchButton.BackColor = System.Drawing.Color.Transparent;
		this.searchButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.searchButton.Location = new System.Drawing.Point(128, 2);
		this.searchButton.Name = "_cn";
		this.searchButton.Size = new System.Drawing.Size(75, 21);
		this.searchButton.TabIndex = 16;
		this.searchButton.Text = "cui";
		this.searchButton.UseVisualStyleBackColor = false;
		this.searchButton.Click += new System.EventHandler(this.SearchButton_Click);
		// 
		// codeLabel
		// 
		this.codeLabel.AutoSize = true;
		this.codeLabel.BackColor = System.Drawing.Color.Transparent;
		this.codeLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.codeLabel.Location = new System.Drawing.Point(3, 6);
		this.codeLabel.Name = "_co";
		this.codeLabel.Size = new System.Drawing.Size(39, 13);
		this.codeLabel.TabIndex = 21;
		this.codeLabel.Text = "Code";
		// 
		// nameLabel
		// 
		this.nameLabel.BackColor = System.Drawing.Color.Transparent;
		this.nameLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
		this.nameLabel.Location = new System.Drawing.Point(207, 6);
		this.nameLabel.Name = "_cp";
		this.nameLabel.Size = new System.Drawing.Size(152, 15);
		this.nameLabel.TabIndex = 22;
		// 
		// headerPanel
		// 
		this.headerPanel.Controls.Add(this.codeLabel);
		this.headerPanel.Controls.Add(this.searchButton);
		this.headerPanel.Controls.Add(this.nameLabel);
		this.headerPanel.Controls.Add(this.codeTextBox);
		this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.headerPanel.Location = new System.Drawing.Point(0, 0);
		this.headerPanel.Name = "_cq";
		this.headerPanel.Size = new System.Drawing.Size(392, 26);
		this.headerPanel.TabIndex = 23;
		this.headerPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.HeaderPanel_Paint);
		// 
		// statusStrip
		// 
		this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.marketCapLabel});
		this.statusStrip.Location = new System.Drawing.Point(0, 368);
		this.statusStrip.Name = "_cr";
		this.statusStrip.Size = new System.Drawing.Size(392, 25);
		this.statusStrip.TabIndex = 24;
		this.statusStrip.Text = "_cr";
		// 
		// marketCapLabel
		// 
		this.marketCapLabel.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.marketCapLabel.Name = "_cs";
		this.marketCapLabel.Size = new System.Drawing.Size(67, 20);
		this.marketCapLabel.Text = "Sample User";
		// 
		// tabControl
		// 
		this.tabControl.Controls.Add(this.tradingTabPage);
		this.tabControl.Controls.Add(this.valuationTabPage);
		this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tabControl.Location = new System.Drawing.Point(0, 26);
		this.tabControl.Name = "_ct";
		this.tabControl.Padding = new System.Drawing.Point(0, 0);
		this.tabControl.SelectedIndex = 0;
		this.tabControl.Size = new System.Drawing.Size(392, 342);
		this.tabControl.TabIndex = 34;
		// 
		// tradingTabPage
		// 
		this.tradingTabPage.Controls.Add(this.tradingGrid);
		this.tradingTabPage.Location = new System.Drawing.Point(4, 22);
		this.tradingTabPage.Name = "_cu";
		this.tradingTabPage.Size = new System.Drawing.Size(384, 316);
		this.tradingTabPage.TabIndex = 0;
		this.tradingTabPage.Text = "cv";
		this.tradingTabPage.UseVisualStyleBackColor = true;
		// 
		// valuationTabPage
		// 
		this.valuationTabPage.Controls.Add(this.valuationGrid);
		this.valuationTabPage.Location = new System.Drawing.Point(4, 22);
		this.valuationTabPage.Name = "_cw";
		this.valuationTabPage.Size = new System.Drawing.Size(384, 316);
		this.valuationTabPage.TabIndex = 1;
		this.valuationTabPage.Text = "ck";
		this.valuationTabPage.UseVisualStyleBackColor = true;
		// 
		// tradingGrid
		// 
		this.tradingGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
		this.tradingGrid.AllowEditing = false;
		this.tradingGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows;
		this.tradingGrid.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
		this.tradingGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
		this.tradingGrid.AutoResize = false;
		this.tradingGrid.BackColor = System.Drawing.SystemColors.HighlightText;
		this.tradingGrid.ColumnInfo = resources.GetString("_cx");
		this.tradingGrid.Cursor = System.Windows.Forms.Cursors.Default;
		this.tradingGrid.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tradingGrid.ExtendLastCol = true;
		this.tradingGrid.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.tradingGrid.ForeColor = System.Drawing.SystemColors.WindowText;
		this.tradingGrid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
		this.tradingGrid.Location = new System.Drawing.Point(0, 0);
		this.tradingGrid.Name = "_cy";
		this.tradingGrid.Rows.Count = 16;
		this.tradingGrid.Rows.Fixed = 0;
		this.tradingGrid.ScrollTips = true;
		this.tradingGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
		this.tradingGrid.ShowSort = false;
		this.tradingGrid.Size = new System.Drawing.Size(384, 316);
		this.tradingGrid.Styles = new C1.Win.C1FlexGrid.CellStyleCollection(resources.GetString("_cz"));
		this.tradingGrid.TabIndex = 18;
		this.tradingGrid.Tree.Indent = 17;
		// 
		// valuationGrid
		// 
		this.valuationGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
		this.valuationGrid.AllowEditing = false;
		this.valuationGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
		this.valuationGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
		this.valuationGrid.BackColor = System.Drawing.SystemColors.HighlightText;
		this.valuationGrid.ColumnInfo = resources.GetString("_da");
		this.valuationGrid.Cursor = System.Windows.Forms.Cursors.Default;
		this.valuationGrid.Dock = System.Windows.Forms.DockStyle.Fill;
		this.valuationGrid.ExtendLastCol = true;
		this.valuationGrid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.Heavy;
		this.valuationGrid.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.valuationGrid.ForeColor = System.Drawing.SystemColors.WindowText;
		this.valuationGrid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
		this.valuationGrid.Location = new System.Drawing.Point(0, 0);
		this.valuationGrid.Name = "_db";
		this.valuationGrid.Rows.Count = 12;
		this.valuationGrid.Rows.Fixed = 0;
		this.valuationGrid.ScrollTips = true;
		this.valuationGrid.ShowCursor = true;
		this.valuationGrid.ShowSort = false;
		this.valuationGrid.Size = new System.Drawing.Size(384, 316);
		this.valuationGrid.Styles = new C1.Win.C1FlexGrid.CellStyleCollection(resources.GetString("_dc"));
		this.valuationGrid.TabIndex = 34;
		// 
		// MarginCalculatorForm
		// 
		this.AcceptButton = this.searchButton;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(392, 393);
		this.Controls.Add(this.tabControl);
		this.Controls.Add(this.statusStrip);
		this.Controls.Add(this.headerPanel);
		this.DoubleBuffered = true;
		this.Name = "de";
		this.Text = "dh";

		this.Activated += new System.EventHandler(this.MarginCalculatorForm_Activated);
		this.Load += new System.EventHandler(this.MarginCalculatorForm_Load);
		this.headerPanel.ResumeLayout(false);
		this.headerPanel.PerformLayout();
		this.statusStrip.ResumeLayout(false);
		this.statusStrip.PerformLayout();
		this.tabControl.ResumeLayout(false);
		this.tradingTabPage.ResumeLayout(false);
		this.valuationTabPage.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.tradingGrid)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.valuationGrid)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
