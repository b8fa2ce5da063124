using System;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1FlexGrid;
using System.ComponentModel;
using C1.Win.C1FlexGrid.Util;
using System.Text;
using System.Net;

public sealed class PriceGridForm : BaseForm
{
    private static CellStyle _cellStyle;
    private IContainer components;
    private C1FlexGrid _grid;
    private Panel headerPanel;
    private Button checkUpdateButton;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem toolStripMenuItem1;
    private ToolStripMenuItem toolStripMenuItem2;
    private ToolStripSeparator toolStripSeparator5;
    private ToolStripMenuItem toolStripMenuItem3;
    private ToolStripMenuItem toolStripMenuItem4;
    private ToolStripMenuItem toolStripMenuItem5;
    private ToolStripMenuItem toolStripMenuItem6;
    private ToolStripMenuItem toolStripMenuItem7;
    private ToolStripMenuItem toolStripMenuItem8;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripMenuItem setActiveItemVisible;

    public PriceGridForm(MainForm parent)
    {
        owner = parent;
        InitializeComponent();
    }

    private void OnCheckUpdateButtonClick(object sender, EventArgs e)
    {
        try
        {
            _grid.Rows.Count = 1;
            SetStyles();
            checkUpdateButton.Enabled = false;
            string firstBlock = string.Empty;
            string secondBlock = string.Empty;

            using (WebClient wc = new WebClient())
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                ServicePointManager.DefaultConnectionLimit = 9999;
                secondBlock = firstBlock = wc.DownloadString(Vtrade.Properties.Settings.Default.UpdatesUrl);
            }
            firstBlock = firstBlock.Substring(firstBlock.IndexOf(@"<!--TCL1 -->"), firstBlock.IndexOf(@"<!--TCL2 -->") -
                                                                      firstBlock.IndexOf(@"<!--TCL1 -->"));

            firstBlock = firstBlock.Replace(@"<!--TCL1 -->", string.Empty).Replace(@"<!--TCL2 -->", string.Empty).
                Replace(@"<U>", string.Empty).Replace(@"<p>", string.Empty).Replace(@"</U>", @"</NR><NR>").
                Replace(@"</U>", @"</NR>");

            secondBlock = secondBlock.Substring(secondBlock.IndexOf(@"class=""myhdr1"">"), secondBlock.Length - secondBlock.IndexOf(@"class=""myhdr1"">"));
            secondBlock = secondBlock.Substring(secondBlock.IndexOf(@"<!--TCL1 -->"), secondBlock.IndexOf(@"<!--TCL2 -->") -
                                                                      secondBlock.IndexOf(@"<!--TCL1 -->"));

            secondBlock = secondBlock.Replace(@"<!--TCL1 -->", string.Empty).Replace(@"<!--TCL2 -->", string.Empty).
                Replace(@"<U>", string.Empty).Replace(@"<p>", string.Empty).Replace(@"</U>", @"</NR><NR>").
                Replace(@"</U>", @"</NR>");


            string[] records = (firstBlock + secondBlock).Split('*');

            _grid.Rows.Count = records.Length;
            for (int j = 0; j < records.Length - 1; j++)
            {
                string[] fields = records[j].Split('|');
                fields[1] = fields[1].Replace(@"<U>NR||</NR>", string.Empty);
                fields[1] = fields[1].Replace(@"</U>", "</NR>");
                string[] symbolAndSource = fields[1].Split(new[] {@"</NR><NR>"}, StringSplitOptions.None);

                _grid[j + 1, "ARTICLE"] = fields[5];
                _grid[j + 1, "WHEN"] = fields[2];
                _grid[j + 1, "LINK"] = fields[7];
                _grid[j + 1, "DES"] = fields[8];
                _grid[j + 1, "SYM"] = symbolAndSource[0];
                _grid[j + 1, "RECD"] = symbolAndSource.Length > 1 ? symbolAndSource[1] : string.Empty;
                _grid[j + 1, "TIME"] = fields[3];
                _grid[j + 1, "HEADLINE"] = fields[6];
                _grid[j + 1, "TYPE"] = fields[4];
                _grid.Rows[j + 1].Style = _grid.Styles[fields[4]];
            }
        }
        catch
        {
        }
        checkUpdateButton.Enabled = true;
    }

    private void SetStyles()
    {
        _grid.Rows.MinSize = Convert.ToInt16(owner.Theme.GridFont.Size) + 10;

        {
            _cellStyle = _grid.Styles.Add("WARNING");
            _cellStyle.ForeColor = owner.Theme.Warning.Foreground;
            _cellStyle.Font = owner.Theme.GridFont;
        }
        {
            _cellStyle = _grid.Styles.Add("CRITICAL");
            _cellStyle.ForeColor = owner.Theme.Critical.Foreground;
            _cellStyle.Font = owner.Theme.GridFont;
        }
        {
            _cellStyle = _grid.Styles.Add("RELEASED");
            _cellStyle.ForeColor = owner.Theme.Released.Foreground;
            _cellStyle.Font = owner.Theme.GridFont;
        }
        {
            _cellStyle = _grid.Styles.Alternate;
            _cellStyle.ForeColor = owner.Theme.AlterRow.Foreground;
            _cellStyle.BackColor = owner.Theme.AlterRow.Background;
            _cellStyle.Border.Color = owner.Theme.GridLine.Foreground;
            _cellStyle.Font = owner.Theme.GridFont;
        }
        {
            _cellStyle = _grid.Styles.Normal;
            _cellStyle.ForeColor = owner.Theme.NormalRow.Foreground;
            _cellStyle.BackColor = owner.Theme.NormalRow.Background;
            _cellStyle.Border.Color = owner.Theme.GridLine.Foreground;
            _cellStyle.Font = owner.Theme.GridFont;
        }
        {
            _cellStyle = _grid.Styles.Fixed;
            _cellStyle.Border.Color = owner.Theme.GridLine.Foreground;
        }
        {
            _cellStyle = _grid.Styles.Highlight;
            _cellStyle.Border.Color = owner.Theme.GridLine.Foreground;
        }
        {
            _cellStyle = _grid.Styles.Highlight;
            _cellStyle.BackColor = owner.Theme.Select.Background;
            _cellStyle.Font = owner.Theme.GridFont;
        }
    }

    private void OnHeaderPanelPaint(object sender, PaintEventArgs e)
    {
        MainForm.PaintHeader(sender, e);
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
        SetDefaultControls(null, checkUpdateButton);
    }

    // Clean up any resources being used.
    protected override void Dispose(bool disposing)
    {
        if(disposing && components != null)
        {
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
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceGridForm));
        this._grid = new C1.Win.C1FlexGrid.C1FlexGrid();
        this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.setActiveItemVisible = new System.Windows.Forms.ToolStripMenuItem();
        this.headerPanel = new System.Windows.Forms.Panel();
        this.checkUpdateButton = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
        this.contextMenuStrip1.SuspendLayout();
        this.headerPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // c1FlexGrid1
        // 
        this._grid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
        this._grid.AllowEditing = false;
        this._grid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
        this._grid.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromTop;
        this._grid.BackColor = System.Drawing.SystemColors.HighlightText;
        this._grid.ColumnInfo = resources.GetString("c1FlexGrid1.ColumnInfo");
        this._grid.Dock = System.Windows.Forms.DockStyle.Fill;
        this._grid.ExtendLastCol = true;
        this._grid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.Heavy;
        this._grid.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._grid.ForeColor = System.Drawing.SystemColors.WindowText;
        this._grid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
        this._grid.Location = new System.Drawing.Point(0, 31);
        this._grid.Name = "c1FlexGrid1";
        this._grid.Rows.Count = 2;
        this._grid.ScrollTips = true;
        this._grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
        this._grid.ShowCursor = true;
        this._grid.ShowSort = false;
        this._grid.Size = new System.Drawing.Size(1064, 416);
        this._grid.Styles = new C1.Win.C1FlexGrid.CellStyleCollection(resources.GetString("c1FlexGrid1.Styles"));
        this._grid.TabIndex = 15;
        // 
        // contextMenuStrip1
        // 
        this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripMenuItem1,
        this.toolStripMenuItem2,
        this.toolStripSeparator5,
        this.toolStripMenuItem3,
        this.toolStripMenuItem4,
        this.toolStripMenuItem5,
        this.toolStripMenuItem6,
        this.toolStripMenuItem7,
        this.toolStripMenuItem8,
        this.toolStripSeparator2,
        this.setActiveItemVisible});
        this.contextMenuStrip1.Name = "addurlcontex";
        this.contextMenuStrip1.Size = new System.Drawing.Size(199, 214);
        // 
        // toolStripMenuItem1
        // 
        this.toolStripMenuItem1.Image = ImageResources.GetBrowserIcon();
        this.toolStripMenuItem1.Name = "toolStripMenuItem1";
        this.toolStripMenuItem1.Size = new System.Drawing.Size(198, 22);
        this.toolStripMenuItem1.Text = "Show In Left Tabs/WebNews";
        // 
        // toolStripMenuItem2
        // 
        this.toolStripMenuItem2.Image = ImageResources.GetBrowserIcon();
        this.toolStripMenuItem2.Name = "toolStripMenuItem2";
        this.toolStripMenuItem2.Size = new System.Drawing.Size(198, 22);
        this.toolStripMenuItem2.Text = "Show in Popup Window";
        // 
        // toolStripSeparator5
        // 
        this.toolStripSeparator5.Name = "toolStripSeparator5";
        this.toolStripSeparator5.Size = new System.Drawing.Size(195, 6);
        // 
        // toolStripMenuItem3
        // 
        this.toolStripMenuItem3.Image = ImageResources.GetWarningIcon();
        this.toolStripMenuItem3.Name = "toolStripMenuItem3";
        this.toolStripMenuItem3.Size = new System.Drawing.Size(198, 22);
        this.toolStripMenuItem3.Text = "Highlight as Warning";
        // 
        // toolStripMenuItem4
        // 
        this.toolStripMenuItem4.Image = ImageResources.GetCriticalIcon();
        this.toolStripMenuItem4.Name = "toolStripMenuItem4";
        this.toolStripMenuItem4.Size = new System.Drawing.Size(198, 22);
        this.toolStripMenuItem4.Text = "Highlight as Critical";
        // 
        // toolStripMenuItem5
        // 
        this.toolStripMenuItem5.Image = ImageResources.GetGenuineIcon();
        this.toolStripMenuItem5.Name = "toolStripMenuItem5";
        this.toolStripMenuItem5.Size = new System.Drawing.Size(198, 22);
        this.toolStripMenuItem5.Text = "toolStripMenuItem5";
        // 
        // toolStripMenuItem6
        // 
        this.toolStripMenuItem6.Image = ImageResources.GetGenuineIcon();
        this.toolStripMenuItem6.Name = "toolStripMenuItem6";
        this.toolStripMenuItem6.Size = new System.Drawing.Size(198, 22);
        this.toolStripMenuItem6.Text = "Highlight as Important";
        // 
        // toolStripMenuItem7
        // 
        this.toolStripMenuItem7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem7.Image")));
        this.toolStripMenuItem7.Name = "toolStripMenuItem7";
        this.toolStripMenuItem7.Size = new System.Drawing.Size(198, 22);
        this.toolStripMenuItem7.Text = "Clear Highlight";
        // 
        // toolStripMenuItem8
        // 
        this.toolStripMenuItem8.Name = "toolStripMenuItem8";
        this.toolStripMenuItem8.Size = new System.Drawing.Size(198, 22);
        this.toolStripMenuItem8.Text = "Clear All Highlights";
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new System.Drawing.Size(195, 6);
        // 
        // setActiveItemVisible
        // 
        this.setActiveItemVisible.Checked = true;
        this.setActiveItemVisible.CheckOnClick = true;
        this.setActiveItemVisible.CheckState = System.Windows.Forms.CheckState.Checked;
        this.setActiveItemVisible.Name = "setActiveItemVisible";
        this.setActiveItemVisible.Size = new System.Drawing.Size(198, 22);
        this.setActiveItemVisible.Text = "Set Active Item Always Visible";
        // 
        // headerPanel
        // 
        this.headerPanel.Controls.Add(this.checkUpdateButton);
        this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.headerPanel.Location = new System.Drawing.Point(0, 0);
        this.headerPanel.Name = "headerPanel";
        this.headerPanel.Size = new System.Drawing.Size(1064, 31);
        this.headerPanel.TabIndex = 16;
        this.headerPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnHeaderPanelPaint);
        // 
        // checkUpdateButton
        // 
        this.checkUpdateButton.BackColor = System.Drawing.Color.Transparent;
        this.checkUpdateButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
        this.checkUpdateButton.Location = new System.Drawing.Point(4, 4);
        this.checkUpdateButton.Name = "checkUpdateButton";
        this.checkUpdateButton.Size = new System.Drawing.Size(85, 23);
        this.checkUpdateButton.TabIndex = 17;
        this.checkUpdateButton.Text = "Check Update";
        this.checkUpdateButton.UseVisualStyleBackColor = false;
        this.checkUpdateButton.Click += new System.EventHandler(this.OnCheckUpdateButtonClick);
        // 
        // AddToWatch
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1064, 447);
        this.Controls.Add(this._grid);
        this.Controls.Add(this.headerPanel);
        this.Name = "AddToWatch";
        this.Text = "Updates";
        this.Load += new System.EventHandler(this.OnFormLoad);
        ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
        this.contextMenuStrip1.ResumeLayout(false);
        this.headerPanel.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion

}
