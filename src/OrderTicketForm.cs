using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

// The order-entry window: a new order, or the modification or cancellation of one of the user's orders. The screens
// fill it under several names (ShowClientOrder, ShowOutstandingOrder, ShowOrderToChange, ShowOwnOrder), each with its
// own order of arguments, and then show it (MainForm.ShowOrderTicket); Send sends the order to the server
// (ORDNEW|ORDMOD|ORDCXL|product|side|board|qty|symbol|price|client|type|validity|user|clOrdId|exchId), whose
// answer (ORDREPLY: OK|text or ERR|text) shows in the status line.
public sealed class OrderTicketForm : BaseForm
{
	private static readonly string[] Sides = { "BUY", "SELL", "MARGIN", "FORWARD", "SHORT", "CBUY", "MTS" };
	private static readonly string[] Boards = { "REG", "ODL", "FUT" };
	private static readonly string[] PriceTypes = { "LIMIT", "MARKET" };
	private static readonly string[] Validities = { "DAY", "GTC", "IOC" };

	private string request = "ORDNEW";
	private Label sideLabel, boardLabel, symbolLabel, clientLabel, priceTypeLabel, validityLabel, quantityLabel, priceLabel, orderNoLabel, exchangeIdLabel, firmLabel, quoteLabel, statusLabel;
	private ComboBox sideComboBox, boardComboBox, priceTypeComboBox, validityComboBox;
	private TextBox symbolTextBox, clientTextBox, quantityTextBox, priceTextBox, orderNoTextBox, exchangeIdTextBox, firmTextBox;
	private Button sendButton, closeButton;

	public OrderTicketForm(MainForm mainForm)
	{
		owner = mainForm;
		InitializeComponent();
	}

	public string Symbol => symbolTextBox.Text.Trim();

	// Fills the window. mode: N (new), M/B/Module (modify), C/BD/Cancel (cancel); an order number or exchange id
	// of one of the user's orders (MainForm.OwnOrders) makes it a modification unless it is a cancellation, and
	// that order fills in what the caller left out; its firm is the order's own (OutstandingOrdersForm hands on the
	// participant code of the order number, which is the branch).
	public void ShowOrder(string mode, string caption, string side, string symbol, string board, string client, string quantity, string price, string priceType, string validity, string orderNo, string exchangeId, string firm, string state)
	{
		string m = (mode ?? string.Empty).Trim().ToUpperInvariant();
		string[] own = FindOwnOrder(orderNo, exchangeId);
		request = m == "C" || m == "BD" || m == "CANCEL" ? "ORDCXL" : m == "M" || m == "B" || m == "MODULE" || own != null ? "ORDMOD" : "ORDNEW";
		if (own != null)
		{
			exchangeId = own[0];
			orderNo = own[5];
			symbol = Valid(symbol, own[2]);
			board = Valid(board, own[3]);
			client = Valid(client, own[4]);
			priceType = PriceTypes.Contains(priceType) ? priceType : own[6];
			side = Sides.Contains(side) ? side : own[7];
			price = Valid(price, own[8]);
			quantity = Valid(quantity, own[9]);
			validity = Valid(validity, own[10]);
			firm = Valid(own[12], firm);
		}
		side = Sides.Contains(side) ? side : Sides[0];
		symbol = (symbol ?? string.Empty).Trim().ToUpperInvariant();
		sideComboBox.SelectedItem = side;
		boardComboBox.Text = Valid(board, Boards[0]);
		symbolTextBox.Text = symbol;
		clientTextBox.Text = Valid(client, DefaultClient());
		priceTypeComboBox.SelectedItem = PriceTypes.Contains(priceType) ? priceType : PriceTypes[0];
		validityComboBox.SelectedItem = Validities.Contains(validity) ? validity : Validities[0];
		quantityTextBox.Text = Number(quantity, "0");
		priceTextBox.Text = Number(price, "0.00");
		if (request == "ORDNEW" && priceTextBox.Text.Length == 0)
		{
			QuoteData quote = MainForm.LastQuote(symbol);
			priceTextBox.Text = quote != null ? quote.Price.ToString("0.00", CultureInfo.InvariantCulture) : string.Empty;
		}
		orderNoTextBox.Text = request == "ORDNEW" ? string.Empty : orderNo ?? string.Empty;
		exchangeIdTextBox.Text = request == "ORDNEW" ? string.Empty : exchangeId ?? string.Empty;
		firmTextBox.Text = Valid(firm, owner.GetClientFirm(clientTextBox.Text));
		Text = Valid(caption, request == "ORDCXL" ? "Cancel Order" : request == "ORDMOD" ? "Modify Order" : side.Substring(0, 1) + side.Substring(1).ToLowerInvariant() + " Order") + (string.IsNullOrEmpty(state) ? string.Empty : " [" + state + "]");
		BackColor = MainForm.Buys(side) ? Color.FromArgb(167, 220, 246) : Color.FromArgb(227, 211, 162);
		sideComboBox.Enabled = boardComboBox.Enabled = symbolTextBox.Enabled = clientTextBox.Enabled = request == "ORDNEW";
		quantityTextBox.Enabled = priceTextBox.Enabled = priceTypeComboBox.Enabled = validityComboBox.Enabled = request != "ORDCXL";
		sendButton.Text = request == "ORDCXL" ? "Cancel Order" : request == "ORDMOD" ? "Modify" : "Send";
		sendButton.Enabled = true;
		statusLabel.ForeColor = Color.Black;
		statusLabel.Text = string.Empty;
		ShowQuote();
	}

	// CostEstimateForm (mode N, symbol, side, caption, READY, ..., quantity, client code) and MessageLogForm
	// (B modify / BD cancel, contract, side, caption, state, kind, client, order number, price, quantity, message id, session).
	public void ShowClientOrder(string mode, string symbol, string side, string caption, string state, string kind, string client, string orderNo, string price, string quantity, string reference, string session) => ShowOrder(mode, caption, side, symbol, null, client, quantity, price, null, null, orderNo, null, null, state);

	// The outstanding-order screens' double-click: mode, symbol, side, price type, state, firm, exchange id, order number, price, quantity, client, broker, flag.
	public void ShowOutstandingOrder(string mode, string symbol, string side, string priceType, string state, string firm, string exchangeId, string orderNo, string price, string quantity, string client, string broker, string flag) => ShowOrder(mode, null, side, symbol, null, client, quantity, price, priceType, null, orderNo, exchangeId, firm, state);

	// OutstandingTradesForm: mode (C cancel, M modify), symbol, side, caption, state, firm, exchange id, order number, price, quantity, client, broker (and its short flag).
	public void ShowOrderToChange(string mode, string symbol, string side, string caption, string state, string firm, string exchangeId, string orderNo, string price, string quantity, string client, string broker) => ShowOrder(mode, caption, side, symbol, null, client, quantity, price, null, null, orderNo, exchangeId, firm, state);

	public void ShowOrderToChange(string mode, string symbol, string side, string caption, string state, string firm, string exchangeId, string orderNo, string price, string quantity, string client, string broker, string flag) => ShowOrderToChange(mode, symbol, side, caption, state, firm, exchangeId, orderNo, price, quantity, client, broker);

	// PriceGridForm2 and the Order menu's Modify/Cancel, from MainForm.OwnOrders: action (Module modify, Cancel), user, symbol, status, price type, board, client, order number, price, quantity, exchange id, side.
	public void ShowOwnOrder(string action, string user, string symbol, string status, string priceType, string board, string client, string orderNo, string price, string quantity, string exchangeId, string side) => ShowOrder(action, null, side, symbol, board, client, quantity, price, priceType, null, orderNo, exchangeId, null, status);

	// A symbol chosen in another screen (MainForm.ChooseSymbol) while a new order is open.
	public void SetSymbol(string code)
	{
		if (request == "ORDNEW")
		{
			symbolTextBox.Text = (code ?? string.Empty).Trim().ToUpperInvariant();
			ShowQuote();
		}
	}

	// The server's answer to Send, or news of a fill: OK|text or ERR|text.
	public void ShowReply(string payload)
	{
		int bar = payload.IndexOf('|');
		bool ok = payload.StartsWith("OK");
		statusLabel.ForeColor = ok ? Color.DarkGreen : Color.Red;
		statusLabel.Text = bar < 0 ? payload : payload.Substring(bar + 1);
		if (ok && request != "ORDNEW")
		{
			sendButton.Enabled = false;
		}
	}

	private static string Valid(string value, string fallback) => string.IsNullOrEmpty(value) || value.Trim().Length == 0 || value == "Unknown" ? fallback : value.Trim();

	private static string Number(string text, string format)
	{
		double value;
		return double.TryParse((text ?? string.Empty).Replace(",", string.Empty), NumberStyles.Float, CultureInfo.InvariantCulture, out value) && value > 0 ? value.ToString(format, CultureInfo.InvariantCulture) : string.Empty;
	}

	private static string[] FindOwnOrder(string orderNo, string exchangeId)
	{
		string[] own;
		if (!string.IsNullOrEmpty(exchangeId) && MainForm.OwnOrders.TryGetValue(exchangeId, out own))
		{
			return own;
		}
		if (!string.IsNullOrEmpty(orderNo) && MainForm.OwnOrders.TryGetValue(orderNo, out own))
		{
			return own;
		}
		return string.IsNullOrEmpty(orderNo) ? null : MainForm.OwnOrders.Values.FirstOrDefault(o => o[5] == orderNo);
	}

	// The user's own account when he is a client, else the first account he handles.
	private static string DefaultClient() => MainForm.ClientFirms.ContainsKey(SharedState.UserName) || MainForm.ClientFirms.Count == 0 ? SharedState.UserName : MainForm.ClientFirms.Keys.First();

	private void ShowQuote()
	{
		string symbol, name;
		QuoteData quote = MainForm.LastQuote(Symbol);
		SharedState.TryParseSymbol(Symbol, out symbol, out name);
		quoteLabel.Text = name + (quote == null ? string.Empty : string.Format(CultureInfo.InvariantCulture, "   Last {0:0.00}   Ask {1:0.00}   Chg {2:0.00}", quote.Price, quote.Ask, quote.Change));
	}

	private void OnSendButtonClick(object sender, EventArgs e)
	{
		string symbol, name;
		long quantity;
		double price;
		bool known = SharedState.TryParseSymbol(symbolTextBox.Text, out symbol, out name);
		bool market = (string)priceTypeComboBox.SelectedItem == "MARKET";
		string error = request == "ORDNEW" && !known ? "Unknown symbol"
			: request != "ORDCXL" && quantityTextBox.Text.Trim().Length == 0 ? "Enter the quantity"
			: request != "ORDCXL" && (!long.TryParse(quantityTextBox.Text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out quantity) || quantity <= 0) ? "Invalid quantity"
			: request != "ORDCXL" && !market && (!double.TryParse(priceTextBox.Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out price) || price <= 0) ? "Enter the price"
			: clientTextBox.Text.Trim().Length == 0 ? "Enter the client account"
			: null;
		if (error != null)
		{
			statusLabel.ForeColor = Color.Red;
			statusLabel.Text = error;
			return;
		}
		symbolTextBox.Text = symbol;
		owner.SendRequest(string.Join("|", request, SharedState.ProductName, sideComboBox.SelectedItem, boardComboBox.Text.Trim().ToUpperInvariant(), quantityTextBox.Text.Trim(), symbol, market ? "0" : priceTextBox.Text.Trim(), clientTextBox.Text.Trim().ToUpperInvariant(), priceTypeComboBox.SelectedItem, validityComboBox.SelectedItem, SharedState.UserName, orderNoTextBox.Text, exchangeIdTextBox.Text));
		statusLabel.ForeColor = Color.Black;
		statusLabel.Text = "Sent, waiting for the server...";
	}

	private void OnCloseButtonClick(object sender, EventArgs e)
	{
		Close();
	}

	private void OnSideChanged(object sender, EventArgs e)
	{
		BackColor = MainForm.Buys((string)sideComboBox.SelectedItem) ? Color.FromArgb(167, 220, 246) : Color.FromArgb(227, 211, 162);
	}

	private void OnSymbolLeave(object sender, EventArgs e)
	{
		symbolTextBox.Text = Symbol.ToUpperInvariant();
		ShowQuote();
	}

	private void OnClientLeave(object sender, EventArgs e)
	{
		firmTextBox.Text = owner.GetClientFirm(clientTextBox.Text.Trim().ToUpperInvariant());
	}

	// Digits only (and a decimal point in the price).
	private void OnNumberKeyPress(object sender, KeyPressEventArgs e)
	{
		e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && !(sender == priceTextBox && e.KeyChar == '.');
	}

	private void OnFormLoad(object sender, EventArgs e)
	{
		SetDefaultControls(quantityTextBox, sendButton);
		closeButton.BackColor = sendButton.BackColor;
		closeButton.ForeColor = sendButton.ForeColor;
	}

	private void InitializeComponent()
	{
		Font labelFont = new Font("Arial", 8.25F, FontStyle.Bold);
		Font inputFont = new Font("Arial", 9.75F, FontStyle.Bold);
		SuspendLayout();
		sideLabel = NewLabel("Side", 8, 8, labelFont);
		boardLabel = NewLabel("Board", 104, 8, labelFont);
		symbolLabel = NewLabel("Symbol", 170, 8, labelFont);
		clientLabel = NewLabel("Client", 266, 8, labelFont);
		priceTypeLabel = NewLabel("Type", 362, 8, labelFont);
		validityLabel = NewLabel("Validity", 448, 8, labelFont);
		quantityLabel = NewLabel("Quantity", 8, 56, labelFont);
		priceLabel = NewLabel("Price", 104, 56, labelFont);
		orderNoLabel = NewLabel("Order No", 200, 56, labelFont);
		exchangeIdLabel = NewLabel("Exch Id", 306, 56, labelFont);
		firmLabel = NewLabel("Firm", 382, 56, labelFont);
		sideComboBox = NewCombo("sideComboBox", Sides, 8, 90, inputFont);
		sideComboBox.SelectedIndexChanged += OnSideChanged;
		boardComboBox = NewCombo("boardComboBox", Boards, 104, 60, inputFont);
		boardComboBox.DropDownStyle = ComboBoxStyle.DropDown;
		symbolTextBox = NewTextBox("symbolTextBox", 170, 24, 90, inputFont);
		symbolTextBox.Leave += OnSymbolLeave;
		clientTextBox = NewTextBox("clientTextBox", 266, 24, 90, inputFont);
		clientTextBox.Leave += OnClientLeave;
		priceTypeComboBox = NewCombo("priceTypeComboBox", PriceTypes, 362, 80, inputFont);
		validityComboBox = NewCombo("validityComboBox", Validities, 448, 70, inputFont);
		quantityTextBox = NewTextBox("quantityTextBox", 8, 72, 90, inputFont);
		quantityTextBox.TextAlign = HorizontalAlignment.Right;
		quantityTextBox.KeyPress += OnNumberKeyPress;
		priceTextBox = NewTextBox("priceTextBox", 104, 72, 90, inputFont);
		priceTextBox.TextAlign = HorizontalAlignment.Right;
		priceTextBox.KeyPress += OnNumberKeyPress;
		orderNoTextBox = NewTextBox("orderNoTextBox", 200, 72, 100, inputFont);
		exchangeIdTextBox = NewTextBox("exchangeIdTextBox", 306, 72, 70, inputFont);
		firmTextBox = NewTextBox("firmTextBox", 382, 72, 136, inputFont);
		orderNoTextBox.ReadOnly = exchangeIdTextBox.ReadOnly = firmTextBox.ReadOnly = true;
		quoteLabel = NewLabel(string.Empty, 8, 106, labelFont);
		quoteLabel.Name = "quoteLabel";
		quoteLabel.AutoSize = false;
		quoteLabel.Size = new Size(350, 16);
		sendButton = new Button { Name = "sendButton", Text = "Send", Font = labelFont, Location = new Point(372, 102), Size = new Size(70, 24), TabIndex = 20 };
		sendButton.Click += OnSendButtonClick;
		closeButton = new Button { Name = "closeButton", Text = "Close", Font = labelFont, Location = new Point(448, 102), Size = new Size(70, 24), TabIndex = 21 };
		closeButton.Click += OnCloseButtonClick;
		statusLabel = new Label { Name = "statusLabel", Dock = DockStyle.Bottom, Height = 20, Font = labelFont, BackColor = Color.WhiteSmoke, TextAlign = ContentAlignment.MiddleLeft };
		Controls.AddRange(new Control[] { sideLabel, boardLabel, symbolLabel, clientLabel, priceTypeLabel, validityLabel, quantityLabel, priceLabel, orderNoLabel, exchangeIdLabel, firmLabel, sideComboBox, boardComboBox, symbolTextBox, clientTextBox, priceTypeComboBox, validityComboBox, quantityTextBox, priceTextBox, orderNoTextBox, exchangeIdTextBox, firmTextBox, quoteLabel, sendButton, closeButton, statusLabel });
		symbolTextBox.TabIndex = 1;
		clientTextBox.TabIndex = 2;
		quantityTextBox.TabIndex = 3;
		priceTextBox.TabIndex = 4;
		AcceptButton = sendButton;
		CancelButton = closeButton;
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(528, 154);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		MaximizeBox = false;
		Name = "OrderTicketForm";
		Text = "Order";
		Load += OnFormLoad;
		ResumeLayout(false);
		PerformLayout();
	}

	private static Label NewLabel(string text, int x, int y, Font font) => new Label { Text = text, Location = new Point(x, y), AutoSize = true, Font = font, BackColor = Color.Transparent };

	private static ComboBox NewCombo(string name, string[] items, int x, int width, Font font)
	{
		ComboBox combo = new ComboBox { Name = name, DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(x, 24), Size = new Size(width, 23), Font = font, TabIndex = 10 };
		combo.Items.AddRange(items);
		return combo;
	}

	private static TextBox NewTextBox(string name, int x, int y, int width, Font font) => new TextBox { Name = name, Location = new Point(x, y), Size = new Size(width, 22), Font = font, CharacterCasing = CharacterCasing.Upper, TabIndex = 10 };
}
