/*
 * Shows a two-column table of text in a grid that fills the window. InitializeComponent sets the
 * grid to 15 rows and loads its column layout and cell styles from the form's resources. The load
 * handler then writes a string into columns 0 and 1 of rows 1 through 14.
 */
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class GridForm : BaseForm
{
	private IContainer components;
	private C1FlexGrid grid;
	public GridForm(MainForm mainForm)
	{
		base.owner = mainForm;
		this.InitializeComponent();
	}
	/// <summary>
	/// Relies on the grid having at least 15 rows, as set in InitializeComponent. Lowering
	/// Rows.Count would put these indexed writes outside the grid.
	/// </summary>
	private void GridForm_Load(object sender, EventArgs e)
	{
		this.grid[1, 0] = StringTable.Get(587940614);
		this.grid[1, 1] = StringTable.Get(587940623);
		this.grid[2, 0] = StringTable.Get(587940649);
		this.grid[2, 1] = StringTable.Get(587940825);
		this.grid[3, 0] = StringTable.Get(587940855);
		this.grid[3, 1] = StringTable.Get(587940856);
		this.grid[4, 0] = StringTable.Get(587940740);
		this.grid[4, 1] = StringTable.Get(587940788);
		this.grid[5, 0] = StringTable.Get(587940770);
		this.grid[5, 1] = StringTable.Get(587940779);
		this.grid[6, 0] = StringTable.Get(587940456);
		this.grid[6, 1] = StringTable.Get(587940369);
		this.grid[7, 0] = StringTable.Get(587940395);
		this.grid[7, 1] = StringTable.Get(587940572);
		this.grid[8, 0] = StringTable.Get(587940497);
		this.grid[8, 1] = StringTable.Get(587940506);
		this.grid[9, 0] = StringTable.Get(587940513);
		this.grid[9, 1] = StringTable.Get(587940177);
		this.grid[10, 0] = StringTable.Get(587940210);
		this.grid[10, 1] = StringTable.Get(587940219);
		this.grid[11, 0] = StringTable.Get(587940304);
		this.grid[11, 1] = StringTable.Get(587940313);
		this.grid[12, 0] = StringTable.Get(587940233);
		this.grid[12, 1] = StringTable.Get(587940274);
		this.grid[13, 0] = StringTable.Get(587939957);
		this.grid[13, 1] = StringTable.Get(587939967);
		this.grid[14, 0] = StringTable.Get(587939876);
		this.grid[14, 1] = StringTable.Get(587939886);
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
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(GridForm));
		this.grid = new C1FlexGrid();
		this.grid.BeginInit();
		base.SuspendLayout();
		this.grid.AllowDragging = AllowDraggingEnum.None;
		this.grid.BackColor = Color.WhiteSmoke;
		this.grid.ColumnInfo = componentResourceManager.GetString(StringTable.Get(587950911));
		this.grid.Dock = DockStyle.Fill;
		this.grid.ExtendLastCol = true;
		this.grid.FocusRect = FocusRectEnum.Heavy;
		this.grid.Font = new Font(StringTable.Get(587955523), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.grid.ForeColor = SystemColors.WindowText;
		this.grid.HighLight = HighLightEnum.WithFocus;
		this.grid.Location = new Point(0, 0);
		this.grid.Name = StringTable.Get(587951060);
		this.grid.Rows.Count = 15;
		this.grid.ScrollTips = true;
		this.grid.ShowCursor = true;
		this.grid.Size = new Size(886, 580);
		this.grid.Styles = new CellStyleCollection(componentResourceManager.GetString(StringTable.Get(587951070)));
		this.grid.TabIndex = 16;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(886, 580);
		base.Controls.Add(this.grid);
		base.Name = StringTable.Get(587940075);
		base.Tag = StringTable.Get(587939998);
		this.Text = StringTable.Get(587939974);
		base.Load += new EventHandler(this.GridForm_Load);
		this.grid.EndInit();
		base.ResumeLayout(false);
	}
}
