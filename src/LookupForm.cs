using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

public sealed class LookupForm : BaseForm
{
    private double positionValue;

    private IContainer components;

    private Label lblTickerName;

    private Label lblTransactionValue;

    private Button btnPlaceOrder;

    private TextBox txtQuantity;

    private Label lblPositionValue;

    private TextBox txtPositionValue;

    private Label lblTicker;

    private TextBox txtTicker;

    private Button btnGetPositionValue;

    private Button btnRefresh;

    private ComboBox cmbTerminal;

    private Label lblServer;

    private Panel pnlCenter;

    private C1.Win.C1FlexGrid.C1FlexGrid grdPositions;

    private Panel pnlTop;

    private Panel pnlBottom;

    private TextBox txtAvgPrice;

    private Label lblAvgPrice;

    private Label lblStatus;

    public LookupForm(MainForm mainForm)
    {
        this.owner = mainForm;
        this.InitializeComponent();
    }

    public void ShowPositionValue(string reply)
    {
        string[] fields = reply.Split(new char[] { '\u007C' });
        object obj = this.syncLock;
        Monitor.Enter(obj);
        try
        {
            this.cmbTerminal.Items.Clear();
            this.cmbTerminal.Text = string.Empty;
            double.TryParse(fields[0], out this.positionValue);
            this.txtPositionValue.Text = this.positionValue.ToString("N8");
            if (this.positionValue > 999.99)
            {
                this.txtAvgPrice.Text = (this.positionValue - 1000).ToString("N8");
            }
            else
            {
                this.txtAvgPrice.Text = "-";
            }
            if (fields[1] == "Y")
            {
                this.cmbTerminal.Items.Add("Add To Account");
            }
            if (fields[2] == "Y")
            {
                this.cmbTerminal.Items.Add("Place Order");
            }
            for (int i = 3; i < fields.Length; i++)
            {
                this.cmbTerminal.Items.Add("Select Market " + fields[i]);
            }
        }
        finally
        {
            Monitor.Exit(obj);
        }
    }

    public void FillGrid(string reply)
    {
        string[] records = reply.Split(new char[] { '*' });
        object obj = this.syncLock;
        Monitor.Enter(obj);
        try
        {
            this.grdPositions.Rows.Count = records.Length;
            for (int i = 0; i < records.Length - 1; i++)
            {
                int row = i + 1;
                try
                {
                    string[] fields = records[i].Split(new char[] { '\u007C' });
                    this.grdPositions[row, "TICKER"] = fields[0];
                    string symbol = "";
                    string name = "";
                    SharedState.TryParseSymbol(fields[0], out symbol, out name);
                    this.grdPositions[row, "Currency"] = name;
                    this.grdPositions[row, "QTY"] = fields[1];
                    this.grdPositions[row, "Value"] = fields[2];
                    this.grdPositions[row, "NPL"] = fields[3];
                }
                catch (Exception)
                {
                }
            }
        }
        finally
        {
            Monitor.Exit(obj);
        }
    }

    private void btnGetPositionValue_Click(object sender, EventArgs e)
    {
        this.txtTicker.Text = this.txtTicker.Text.Trim();
        this.lblStatus.Text = string.Empty;
        this.lblTickerName.Text = string.Empty;
        string name = "";
        string symbol = "";
        if (SharedState.TryParseSymbol(this.txtTicker.Text, out symbol, out name))
        {
            this.txtTicker.Text = symbol;
            this.lblTickerName.Text = name;
            this.owner.SendRequest(string.Format("21*{0}", this.txtTicker.Text));
        }
        else
        {
            this.lblTickerName.Text = "INVALID TICKER";
            this.txtPositionValue.Text = "0.00000000";
        }
    }

    private void btnPlaceOrder_Click(object sender, EventArgs e)
    {
        if (this.cmbTerminal.SelectedIndex >= 0)
        {
            this.txtTicker.Text = this.txtTicker.Text.Trim();
            this.lblTickerName.Text = string.Empty;
            double quantity = 0;
            double.TryParse(this.txtQuantity.Text, out quantity);
            if (this.positionValue >= quantity && quantity >= 1000)
            {
                string name = "";
                string symbol = "";
                if (SharedState.TryParseSymbol(this.txtTicker.Text, out symbol, out name))
                {
                    this.txtTicker.Text = symbol;
                    this.lblTickerName.Text = name;
                    this.owner.SendRequest(string.Format("17*{0}*{1}*{2}", new object[] { this.txtTicker.Text, this.txtQuantity.Text, this.cmbTerminal.Text }));
                    this.owner.SendRequest("01*");
                    this.lblStatus.Text = "WAITING";
                }
                else
                {
                    this.lblStatus.Text = "INVALID TICKER";
                    this.txtPositionValue.Text = "0.00000000";
                }
            }
            else
            {
                this.lblStatus.Text = "INVALID QTY";
            }
        }
        else
        {
            this.lblStatus.Text = "SELECT TERMINAL(S)";
        }
    }

    private void btnRefresh_Click(object sender, EventArgs e)
    {
        this.txtTicker.Text = this.txtTicker.Text.Trim();
        this.lblTickerName.Text = string.Empty;
        string name = "";
        string symbol = "";
        if (SharedState.TryParseSymbol(this.txtTicker.Text, out symbol, out name))
        {
            this.txtTicker.Text = symbol;
            this.lblTickerName.Text = name;
            this.owner.SendRequest(string.Format("19*{0}", this.txtTicker.Text));
            this.owner.SendRequest("01*");
        }
        else
        {
            this.lblTickerName.Text = "INVALID TICKER";
            this.txtPositionValue.Text = "0.00000000";
        }
    }

    private void LookupForm_Load(object sender, EventArgs e)
    {
        this.SetDefaultControls(this.txtTicker, this.btnGetPositionValue);
        this.btnPlaceOrder.BackColor = this.btnGetPositionValue.BackColor;
        this.btnPlaceOrder.ForeColor = this.btnGetPositionValue.ForeColor;
        this.btnRefresh.BackColor = this.btnGetPositionValue.BackColor;
        this.btnRefresh.ForeColor = this.btnGetPositionValue.ForeColor;
        this.owner.SendRequest("01*");
    }

    private void LookupForm_Paint(object sender, PaintEventArgs e)
    {
        MainForm.PaintBackground(sender, e);
    }

    private void txtTicker_KeyPress(object sender, KeyPressEventArgs e)
    {
        this.cmbTerminal.Items.Clear();
        this.cmbTerminal.Text = string.Empty;
        if (e.KeyChar == '\r' && this.btnGetPositionValue.Enabled)
        {
            this.btnGetPositionValue_Click(null, null);
        }
        if (e.KeyChar >= 'A' && e.KeyChar <= 'Z' || e.KeyChar >= 'a' && e.KeyChar <= 'z' || e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == '\b' || e.KeyChar == '-' || e.KeyChar == '\\' || e.KeyChar == '/')
        {
            e.Handled = false;
            this.lblTickerName.Text = string.Empty;
            return;
        }
        e.Handled = true;
    }

    private void txtQuantity_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == '\r')
        {
            this.btnPlaceOrder.Focus();
        }
        if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == '\b')
        {
            e.Handled = false;
            this.lblTickerName.Text = string.Empty;
            return;
        }
        e.Handled = true;
    }

    private void pnlCenter_Paint(object sender, PaintEventArgs e)
    {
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
        this.lblTickerName = new Label();
        this.lblTransactionValue = new Label();
        this.btnPlaceOrder = new Button();
        this.txtQuantity = new TextBox();
        this.lblPositionValue = new Label();
        this.txtPositionValue = new TextBox();
        this.lblTicker = new Label();
        this.txtTicker = new TextBox();
        this.btnGetPositionValue = new Button();
        this.btnRefresh = new Button();
        this.cmbTerminal = new ComboBox();
        this.lblServer = new Label();
        this.pnlCenter = new Panel();
        this.grdPositions = new C1.Win.C1FlexGrid.C1FlexGrid();
        this.pnlTop = new Panel();
        this.txtAvgPrice = new TextBox();
        this.lblAvgPrice = new Label();
        this.pnlBottom = new Panel();
        this.lblStatus = new Label();
        this.pnlCenter.SuspendLayout();
        ((ISupportInitialize)this.grdPositions).BeginInit();
        this.pnlTop.SuspendLayout();
        this.pnlBottom.SuspendLayout();
        this.SuspendLayout();
        this.lblTickerName.BackColor = Color.Transparent;
        this.lblTickerName.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
        this.lblTickerName.Location = new Point(193, 8);
        this.lblTickerName.Name = "szTicker";
        this.lblTickerName.Size = new System.Drawing.Size(237, 15);
        this.lblTickerName.TabIndex = 33;
        this.lblTickerName.Text = "N/A";
        this.lblTransactionValue.AutoSize = true;
        this.lblTransactionValue.BackColor = Color.Transparent;
        this.lblTransactionValue.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.lblTransactionValue.Location = new Point(9, 93);
        this.lblTransactionValue.Name = "label4";
        this.lblTransactionValue.Size = new System.Drawing.Size(116, 13);
        this.lblTransactionValue.TabIndex = 32;
        this.lblTransactionValue.Text = "TRANSACTION VALUE";
        this.btnPlaceOrder.BackColor = Color.Transparent;
        this.btnPlaceOrder.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
        this.btnPlaceOrder.Location = new Point(350, 120);
        this.btnPlaceOrder.Name = "btnPlaceOrder";
        this.btnPlaceOrder.Size = new System.Drawing.Size(75, 21);
        this.btnPlaceOrder.TabIndex = 31;
        this.btnPlaceOrder.Text = "PLACE ORDER";
        this.btnPlaceOrder.UseVisualStyleBackColor = false;
        this.btnPlaceOrder.Click += new EventHandler(this.btnPlaceOrder_Click);
        this.txtQuantity.CharacterCasing = CharacterCasing.Upper;
        this.txtQuantity.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.txtQuantity.Location = new Point(138, 89);
        this.txtQuantity.Name = "txtTxtQty";
        this.txtQuantity.Size = new System.Drawing.Size(112, 20);
        this.txtQuantity.TabIndex = 30;
        this.txtQuantity.TextAlign = HorizontalAlignment.Right;
        this.txtQuantity.KeyPress += new KeyPressEventHandler(this.txtQuantity_KeyPress);
        this.lblPositionValue.AutoSize = true;
        this.lblPositionValue.BackColor = Color.Transparent;
        this.lblPositionValue.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.lblPositionValue.Location = new Point(9, 39);
        this.lblPositionValue.Name = "label3";
        this.lblPositionValue.Size = new System.Drawing.Size(109, 13);
        this.lblPositionValue.TabIndex = 29;
        this.lblPositionValue.Text = "POSITION VALUE";
        this.txtPositionValue.CharacterCasing = CharacterCasing.Upper;
        this.txtPositionValue.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.txtPositionValue.Location = new Point(138, 35);
        this.txtPositionValue.Name = "txtPositionValue";
        this.txtPositionValue.ReadOnly = true;
        this.txtPositionValue.Size = new System.Drawing.Size(112, 20);
        this.txtPositionValue.TabIndex = 28;
        this.txtPositionValue.Text = "0.00000000";
        this.txtPositionValue.TextAlign = HorizontalAlignment.Right;
        this.lblTicker.AutoSize = true;
        this.lblTicker.BackColor = Color.Transparent;
        this.lblTicker.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.lblTicker.Location = new Point(6, 9);
        this.lblTicker.Name = "label1";
        this.lblTicker.Size = new System.Drawing.Size(39, 13);
        this.lblTicker.TabIndex = 27;
        this.lblTicker.Text = "TICKER";
        this.txtTicker.CharacterCasing = CharacterCasing.Upper;
        this.txtTicker.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.txtTicker.Location = new Point(51, 5);
        this.txtTicker.Name = "txtTicker";
        this.txtTicker.Size = new System.Drawing.Size(55, 20);
        this.txtTicker.TabIndex = 25;
        this.txtTicker.KeyPress += new KeyPressEventHandler(this.txtTicker_KeyPress);
        this.btnGetPositionValue.BackColor = Color.Transparent;
        this.btnGetPositionValue.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
        this.btnGetPositionValue.Location = new Point(111, 5);
        this.btnGetPositionValue.Name = "btnGetPositionValue";
        this.btnGetPositionValue.Size = new System.Drawing.Size(75, 21);
        this.btnGetPositionValue.TabIndex = 26;
        this.btnGetPositionValue.Text = "GET QUANTITY";
        this.btnGetPositionValue.UseVisualStyleBackColor = false;
        this.btnGetPositionValue.Click += new EventHandler(this.btnGetPositionValue_Click);
        this.btnRefresh.BackColor = Color.Transparent;
        this.btnRefresh.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
        this.btnRefresh.Location = new Point(316, 3);
        this.btnRefresh.Name = "btnRefresh";
        this.btnRefresh.Size = new System.Drawing.Size(109, 23);
        this.btnRefresh.TabIndex = 34;
        this.btnRefresh.Text = "REFRESH MARKETS";
        this.btnRefresh.UseVisualStyleBackColor = false;
        this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
        this.cmbTerminal.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
        this.cmbTerminal.FormattingEnabled = true;
        this.cmbTerminal.Location = new Point(54, 120);
        this.cmbTerminal.Name = "cmbTerminal";
        this.cmbTerminal.Size = new System.Drawing.Size(283, 21);
        this.cmbTerminal.TabIndex = 35;
        this.lblServer.AutoSize = true;
        this.lblServer.BackColor = Color.Transparent;
        this.lblServer.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.lblServer.Location = new Point(8, 124);
        this.lblServer.Name = "label5";
        this.lblServer.Size = new System.Drawing.Size(38, 13);
        this.lblServer.TabIndex = 36;
        this.lblServer.Text = "SERVER";
        this.pnlCenter.Controls.Add(this.grdPositions);
        this.pnlCenter.Dock = DockStyle.Fill;
        this.pnlCenter.Location = new Point(0, 160);
        this.pnlCenter.Name = "pnlCenter";
        this.pnlCenter.Size = new System.Drawing.Size(433, 161);
        this.pnlCenter.TabIndex = 37;
        this.pnlCenter.Paint += new PaintEventHandler(this.pnlCenter_Paint);
        this.grdPositions.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
        this.grdPositions.AllowEditing = false;
        this.grdPositions.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
        this.grdPositions.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
        this.grdPositions.BackColor = SystemColors.HighlightText;
        this.grdPositions.ColumnInfo = "10,1,0,0,0,0,Columns:0{Caption:\"TICKER\";Name:\"Ticker\";OwnerDraw:1;}\t1{Caption:\"CURRENC" +
            "Y\";Name:\"Currency\";}\t2{Caption:\"QUANTITY\";Name:\"QTY\";}\t3{Caption:\"VALUE\";Name:\"Value\";}\t" +
            "4{Caption:\"UNREAL.P\\/L\";Name:\"NPL\";}\t";
        this.grdPositions.Dock = DockStyle.Fill;
        this.grdPositions.ExtendLastCol = true;
        this.grdPositions.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.Heavy;
        this.grdPositions.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.grdPositions.ForeColor = SystemColors.WindowText;
        this.grdPositions.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
        this.grdPositions.Location = new Point(0, 0);
        this.grdPositions.Name = "grdPositions";
        this.grdPositions.Rows.Count = 3;
        this.grdPositions.ScrollTips = true;
        this.grdPositions.ShowCursor = true;
        this.grdPositions.ShowSort = false;
        this.grdPositions.Size = new System.Drawing.Size(433, 161);
        this.grdPositions.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("10,Normal,,0,LightYellow,ControlText,ControlLightLight,ControlDark,ControlLight,False,NonE" +
            ", , ,0,0;20,Fixed,,0,Control,WindowText,ControlLightLight,ControlDark,ControlDark" +
            ",False,Flat, , ,0,2;15,Empty,,0,Color.Empty,Window,Control,Control,,False,NoneTyp" +
            "e, , ,0,0;12,OddRow,,0,Color.Empty,,,,,False, , , , , ;31,Focus,,0,Color.Empty,Hig" +
            "hlightText,Highlight,ControlDark,ControlDark,False,NoneType, , ,0,0;35,Alternate," +
            ",0,AliceBlue,,,,,False, , , , , ;40,Search,,0,Yellow,,,,,False, , , , , ;45,Subtota" +
            "l0,Subtotal,,0,Silver,,,,,False, , , , , ;50,Subtotal1,Subtotal,,0,silver,,,,,False" +
            ", , , , , ;55,Subtotal2,Subtotal,,0,silver,,,,,False, , , , , ;60,Subtotal3,Subtot" +
            "al,,0,silver,,,,,False, , , , , ;65,Subtotal4,Subtotal,,0,silver,,,,,False, , , , " +
            ", ;70,Subtotal5,Subtotal,,0,255 255 192,,,,,False, , , , , ;");
        this.grdPositions.TabIndex = 33;
        this.pnlTop.Controls.Add(this.txtAvgPrice);
        this.pnlTop.Controls.Add(this.lblAvgPrice);
        this.pnlTop.Controls.Add(this.lblTicker);
        this.pnlTop.Controls.Add(this.btnGetPositionValue);
        this.pnlTop.Controls.Add(this.lblServer);
        this.pnlTop.Controls.Add(this.txtTicker);
        this.pnlTop.Controls.Add(this.cmbTerminal);
        this.pnlTop.Controls.Add(this.txtPositionValue);
        this.pnlTop.Controls.Add(this.lblPositionValue);
        this.pnlTop.Controls.Add(this.lblTickerName);
        this.pnlTop.Controls.Add(this.txtQuantity);
        this.pnlTop.Controls.Add(this.lblTransactionValue);
        this.pnlTop.Controls.Add(this.btnPlaceOrder);
        this.pnlTop.Dock = DockStyle.Top;
        this.pnlTop.Location = new Point(0, 0);
        this.pnlTop.Name = "pnlTop";
        this.pnlTop.Size = new System.Drawing.Size(433, 160);
        this.pnlTop.TabIndex = 34;
        this.txtAvgPrice.CharacterCasing = CharacterCasing.Upper;
        this.txtAvgPrice.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.txtAvgPrice.Location = new Point(138, 62);
        this.txtAvgPrice.Name = "txtAvgPrice";
        this.txtAvgPrice.ReadOnly = true;
        this.txtAvgPrice.Size = new System.Drawing.Size(112, 20);
        this.txtAvgPrice.TabIndex = 37;
        this.txtAvgPrice.Text = "0.00000000";
        this.txtAvgPrice.TextAlign = HorizontalAlignment.Right;
        this.lblAvgPrice.AutoSize = true;
        this.lblAvgPrice.BackColor = Color.Transparent;
        this.lblAvgPrice.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.lblAvgPrice.Location = new Point(9, 66);
        this.lblAvgPrice.Name = "label2";
        this.lblAvgPrice.Size = new System.Drawing.Size(100, 13);
        this.lblAvgPrice.TabIndex = 38;
        this.lblAvgPrice.Text = "AVERAGE PRICE";
        this.pnlBottom.Controls.Add(this.lblStatus);
        this.pnlBottom.Controls.Add(this.btnRefresh);
        this.pnlBottom.Dock = DockStyle.Bottom;
        this.pnlBottom.Location = new Point(0, 321);
        this.pnlBottom.Name = "pnlBottom";
        this.pnlBottom.Size = new System.Drawing.Size(433, 27);
        this.pnlBottom.TabIndex = 34;
        this.lblStatus.BackColor = Color.Transparent;
        this.lblStatus.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
        this.lblStatus.Location = new Point(6, 6);
        this.lblStatus.Name = "lblStatus";
        this.lblStatus.Size = new System.Drawing.Size(303, 15);
        this.lblStatus.TabIndex = 39;
        this.lblStatus.Text = "N/A";
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(433, 348);
        base.Controls.Add(this.pnlCenter);
        base.Controls.Add(this.pnlBottom);
        base.Controls.Add(this.pnlTop);
        base.Name = "Positions";
        this.Text = "POSITION EXPOSURE";
        base.Load += new EventHandler(this.LookupForm_Load);
        base.Paint += new PaintEventHandler(this.LookupForm_Paint);
        this.pnlCenter.ResumeLayout(false);
        ((ISupportInitialize)this.grdPositions).EndInit();
        this.pnlTop.ResumeLayout(false);
        this.pnlTop.PerformLayout();
        this.pnlBottom.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
