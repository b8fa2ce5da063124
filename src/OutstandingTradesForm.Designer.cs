using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

public sealed partial class OutstandingTradesForm : BaseForm
{
    private IContainer components;
    private C1FlexGrid ordersGrid;
    private System.Windows.Forms.Panel panelHome6;
    private System.Windows.Forms.TextBox txtClOrdId;
    private System.Windows.Forms.TextBox txtFirm;
    private System.Windows.Forms.TextBox txtAccount;
    private System.Windows.Forms.TextBox txtSymbol;
    private System.Windows.Forms.Button btnSearch;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.ComboBox cmbBoard;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label lblTotal;
    private System.Windows.Forms.CheckBox chkSelectAll;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.TextBox txtTrdMachID;
    private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
    private System.Drawing.Printing.PrintDocument pdToPrint;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnExport;
    private System.Windows.Forms.Button btnprint;
    private System.Windows.Forms.CheckBox chkActive;
    private System.Windows.Forms.CheckBox chkBuy;
    private System.Windows.Forms.CheckBox chkShort;
    private System.Windows.Forms.CheckBox chkSell;
    private System.Windows.Forms.Button btnpocheck;
    private System.Windows.Forms.CheckBox chkMts;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutstandingTradesForm));
        this.ordersGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
        this.panelHome6 = new System.Windows.Forms.Panel();
        this.chkMts = new System.Windows.Forms.CheckBox();
        this.btnpocheck = new System.Windows.Forms.Button();
        this.chkShort = new System.Windows.Forms.CheckBox();
        this.chkSell = new System.Windows.Forms.CheckBox();
        this.chkActive = new System.Windows.Forms.CheckBox();
        this.chkBuy = new System.Windows.Forms.CheckBox();
        this.btnprint = new System.Windows.Forms.Button();
        this.btnExport = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.label13 = new System.Windows.Forms.Label();
        this.txtTrdMachID = new System.Windows.Forms.TextBox();
        this.lblTotal = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.cmbBoard = new System.Windows.Forms.ComboBox();
        this.txtClOrdId = new System.Windows.Forms.TextBox();
        this.txtFirm = new System.Windows.Forms.TextBox();
        this.txtAccount = new System.Windows.Forms.TextBox();
        this.txtSymbol = new System.Windows.Forms.TextBox();
        this.btnSearch = new System.Windows.Forms.Button();
        this.chkSelectAll = new System.Windows.Forms.CheckBox();
        this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
        this.pdToPrint = new System.Drawing.Printing.PrintDocument();
        ((System.ComponentModel.ISupportInitialize)(this.ordersGrid)).BeginInit();
        this.panelHome6.SuspendLayout();
        this.SuspendLayout();
        // 
        // ordersGrid
        // 
        this.ordersGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
        this.ordersGrid.BackColor = System.Drawing.SystemColors.HighlightText;
        this.ordersGrid.ColumnInfo = resources.GetString("ordersGrid.ColumnInfo");
        this.ordersGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ordersGrid.ExtendLastCol = true;
        this.ordersGrid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.Heavy;
        this.ordersGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ordersGrid.ForeColor = System.Drawing.SystemColors.WindowText;
        this.ordersGrid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Always;
        this.ordersGrid.Location = new System.Drawing.Point(0, 41);
        this.ordersGrid.Name = "ordersGrid";
        this.ordersGrid.Rows.Count = 1;
        this.ordersGrid.ScrollTips = true;
        this.ordersGrid.ShowCursor = true;
        this.ordersGrid.Size = new System.Drawing.Size(911, 459);
        this.ordersGrid.Styles = new C1.Win.C1FlexGrid.CellStyleCollection(resources.GetString("ordersGrid.Styles"));
        this.ordersGrid.TabIndex = 15;
        this.ordersGrid.AfterSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.OnAfterSort);
        this.ordersGrid.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.ordersGrid_BeginPrint);
        this.ordersGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ordersGrid_MouseClick);
        this.ordersGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ordersGrid_MouseDoubleClick);
        // 
        // panelHome6
        // 
        this.panelHome6.Controls.Add(this.chkMts);
        this.panelHome6.Controls.Add(this.btnpocheck);
        this.panelHome6.Controls.Add(this.chkShort);
        this.panelHome6.Controls.Add(this.chkSell);
        this.panelHome6.Controls.Add(this.chkActive);
        this.panelHome6.Controls.Add(this.chkBuy);
        this.panelHome6.Controls.Add(this.btnprint);
        this.panelHome6.Controls.Add(this.btnExport);
        this.panelHome6.Controls.Add(this.btnCancel);
        this.panelHome6.Controls.Add(this.label13);
        this.panelHome6.Controls.Add(this.txtTrdMachID);
        this.panelHome6.Controls.Add(this.lblTotal);
        this.panelHome6.Controls.Add(this.label3);
        this.panelHome6.Controls.Add(this.label2);
        this.panelHome6.Controls.Add(this.label1);
        this.panelHome6.Controls.Add(this.label4);
        this.panelHome6.Controls.Add(this.label6);
        this.panelHome6.Controls.Add(this.cmbBoard);
        this.panelHome6.Controls.Add(this.txtClOrdId);
        this.panelHome6.Controls.Add(this.txtFirm);
        this.panelHome6.Controls.Add(this.txtAccount);
        this.panelHome6.Controls.Add(this.txtSymbol);
        this.panelHome6.Controls.Add(this.btnSearch);
        this.panelHome6.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelHome6.Location = new System.Drawing.Point(0, 0);
        this.panelHome6.Name = "panelHome6";
        this.panelHome6.Size = new System.Drawing.Size(911, 41);
        this.panelHome6.TabIndex = 17;
        this.panelHome6.Paint += new System.Windows.Forms.PaintEventHandler(this.panelHome6_Paint);
        // 
        // chkMts
        // 
        this.chkMts.AutoSize = true;
        this.chkMts.BackColor = System.Drawing.Color.Transparent;
        this.chkMts.Checked = true;
        this.chkMts.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkMts.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.chkMts.ForeColor = System.Drawing.Color.Blue;
        this.chkMts.Location = new System.Drawing.Point(398, 22);
        this.chkMts.Name = "chkMts";
        this.chkMts.Size = new System.Drawing.Size(51, 17);
        this.chkMts.TabIndex = 18;
        this.chkMts.Text = StringTable.Get(587955145);
        this.chkMts.UseVisualStyleBackColor = false;
        // 
        // btnpocheck
        // 
        this.btnpocheck.BackColor = System.Drawing.Color.Transparent;
        this.btnpocheck.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnpocheck.Location = new System.Drawing.Point(636, 9);
        this.btnpocheck.Name = "btnpocheck";
        this.btnpocheck.Size = new System.Drawing.Size(64, 23);
        this.btnpocheck.TabIndex = 17;
        this.btnpocheck.Text = "POC Check";
        this.btnpocheck.UseVisualStyleBackColor = false;
        this.btnpocheck.Visible = false;
        this.btnpocheck.Click += new System.EventHandler(this.btnpocheck_Click);
        // 
        // chkShort
        // 
        this.chkShort.AutoSize = true;
        this.chkShort.BackColor = System.Drawing.Color.Transparent;
        this.chkShort.Checked = true;
        this.chkShort.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkShort.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.chkShort.ForeColor = System.Drawing.Color.OrangeRed;
        this.chkShort.Location = new System.Drawing.Point(450, 21);
        this.chkShort.Name = "chkShort";
        this.chkShort.Size = new System.Drawing.Size(56, 17);
        this.chkShort.TabIndex = 10;
        this.chkShort.Text = StringTable.Get(587950517);
        this.chkShort.UseVisualStyleBackColor = false;
        // 
        // chkSell
        // 
        this.chkSell.AutoSize = true;
        this.chkSell.BackColor = System.Drawing.Color.Transparent;
        this.chkSell.Checked = true;
        this.chkSell.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkSell.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.chkSell.ForeColor = System.Drawing.Color.OrangeRed;
        this.chkSell.Location = new System.Drawing.Point(450, 3);
        this.chkSell.Name = "chkSell";
        this.chkSell.Size = new System.Drawing.Size(47, 17);
        this.chkSell.TabIndex = 9;
        this.chkSell.Text = StringTable.Get(587950976);
        this.chkSell.UseVisualStyleBackColor = false;
        // 
        // chkActive
        // 
        this.chkActive.AutoSize = true;
        this.chkActive.BackColor = System.Drawing.Color.Transparent;
        this.chkActive.Checked = true;
        this.chkActive.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkActive.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.chkActive.ForeColor = System.Drawing.Color.Blue;
        this.chkActive.Location = new System.Drawing.Point(346, 22);
        this.chkActive.Name = "chkActive";
        this.chkActive.Size = new System.Drawing.Size(54, 17);
        this.chkActive.TabIndex = 8;
        this.chkActive.Text = "ACTIVE";
        this.chkActive.UseVisualStyleBackColor = false;
        // 
        // chkBuy
        // 
        this.chkBuy.AutoSize = true;
        this.chkBuy.BackColor = System.Drawing.Color.Transparent;
        this.chkBuy.Checked = true;
        this.chkBuy.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkBuy.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.chkBuy.ForeColor = System.Drawing.Color.Blue;
        this.chkBuy.Location = new System.Drawing.Point(346, 4);
        this.chkBuy.Name = "chkBuy";
        this.chkBuy.Size = new System.Drawing.Size(47, 17);
        this.chkBuy.TabIndex = 7;
        this.chkBuy.Text = "OPEN";
        this.chkBuy.UseVisualStyleBackColor = false;
        // 
        // btnprint
        // 
        this.btnprint.BackColor = System.Drawing.Color.Transparent;
        this.btnprint.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnprint.Location = new System.Drawing.Point(768, 9);
        this.btnprint.Name = "btnprint";
        this.btnprint.Size = new System.Drawing.Size(61, 23);
        this.btnprint.TabIndex = 14;
        this.btnprint.Text = "Print";
        this.btnprint.UseVisualStyleBackColor = false;
        this.btnprint.Click += new System.EventHandler(this.btnprint_Click);
        // 
        // btnExport
        // 
        this.btnExport.BackColor = System.Drawing.Color.Transparent;
        this.btnExport.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnExport.Location = new System.Drawing.Point(704, 9);
        this.btnExport.Name = "btnExport";
        this.btnExport.Size = new System.Drawing.Size(61, 23);
        this.btnExport.TabIndex = 13;
        this.btnExport.Text = StringTable.Get(587950708);
        this.btnExport.UseVisualStyleBackColor = false;
        this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.BackColor = System.Drawing.Color.Transparent;
        this.btnCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnCancel.Location = new System.Drawing.Point(571, 9);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(61, 23);
        this.btnCancel.TabIndex = 12;
        this.btnCancel.Text = StringTable.Get(587950608);
        this.btnCancel.UseVisualStyleBackColor = false;
        this.btnCancel.Click += new System.EventHandler(this.SendSelectedRows_Click);
        // 
        // label13
        // 
        this.label13.AutoSize = true;
        this.label13.BackColor = System.Drawing.Color.Transparent;
        this.label13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label13.Location = new System.Drawing.Point(289, 3);
        this.label13.Name = "label13";
        this.label13.Size = new System.Drawing.Size(50, 13);
        this.label13.TabIndex = 16;
        this.label13.Text = StringTable.Get(587954091);
        // 
        // txtTrdMachID
        // 
        this.txtTrdMachID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.txtTrdMachID.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtTrdMachID.Location = new System.Drawing.Point(288, 17);
        this.txtTrdMachID.Name = "txtTrdMachID";
        this.txtTrdMachID.Size = new System.Drawing.Size(53, 20);
        this.txtTrdMachID.TabIndex = 6;
        // 
        // lblTotal
        // 
        this.lblTotal.AutoSize = true;
        this.lblTotal.BackColor = System.Drawing.Color.Transparent;
        this.lblTotal.Dock = System.Windows.Forms.DockStyle.Right;
        this.lblTotal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblTotal.Location = new System.Drawing.Point(871, 0);
        this.lblTotal.Name = "lblTotal";
        this.lblTotal.Size = new System.Drawing.Size(40, 13);
        this.lblTotal.TabIndex = 0;
        this.lblTotal.Text = StringTable.Get(587950645);
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.BackColor = System.Drawing.Color.Transparent;
        this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label3.Location = new System.Drawing.Point(244, 3);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(43, 13);
        this.label3.TabIndex = 10;
        this.label3.Text = "ClOrdId";
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.BackColor = System.Drawing.Color.Transparent;
        this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label2.Location = new System.Drawing.Point(200, 3);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(44, 13);
        this.label2.TabIndex = 9;
        this.label2.Text = StringTable.Get(587950649);
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.BackColor = System.Drawing.Color.Transparent;
        this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label1.Location = new System.Drawing.Point(55, 3);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(54, 13);
        this.label1.TabIndex = 8;
        this.label1.Text = StringTable.Get(587953723);
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.BackColor = System.Drawing.Color.Transparent;
        this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label4.Location = new System.Drawing.Point(134, 3);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(47, 13);
        this.label4.TabIndex = 13;
        this.label4.Text = "Symbol";
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.BackColor = System.Drawing.Color.Transparent;
        this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label6.Location = new System.Drawing.Point(5, 3);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(46, 13);
        this.label6.TabIndex = 14;
        this.label6.Text = StringTable.Get(587953489);
        // 
        // cmbBoard
        // 
        this.cmbBoard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbBoard.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cmbBoard.FormattingEnabled = true;
        this.cmbBoard.Items.AddRange(new object[] {
        "ALL",
        StringTable.Get(587954373),
        StringTable.Get(587954217),
        StringTable.Get(587953429),
        StringTable.Get(587955102),
        StringTable.Get(587950800),
        StringTable.Get(587954387),
        StringTable.Get(587985465)});
        this.cmbBoard.Location = new System.Drawing.Point(5, 17);
        this.cmbBoard.Name = "cmbBoard";
        this.cmbBoard.Size = new System.Drawing.Size(47, 21);
        this.cmbBoard.TabIndex = 1;
        // 
        // txtClOrdId
        // 
        this.txtClOrdId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.txtClOrdId.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtClOrdId.Location = new System.Drawing.Point(244, 17);
        this.txtClOrdId.Name = "txtClOrdId";
        this.txtClOrdId.Size = new System.Drawing.Size(43, 20);
        this.txtClOrdId.TabIndex = 5;
        this.txtClOrdId.Enter += new System.EventHandler(this.TextBox_Enter);
        this.txtClOrdId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
        // 
        // txtFirm
        // 
        this.txtFirm.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.txtFirm.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtFirm.Location = new System.Drawing.Point(202, 17);
        this.txtFirm.Name = "txtFirm";
        this.txtFirm.Size = new System.Drawing.Size(41, 20);
        this.txtFirm.TabIndex = 4;
        this.txtFirm.Enter += new System.EventHandler(this.TextBox_Enter);
        this.txtFirm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
        // 
        // txtAccount
        // 
        this.txtAccount.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.txtAccount.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtAccount.Location = new System.Drawing.Point(52, 17);
        this.txtAccount.Name = "txtAccount";
        this.txtAccount.Size = new System.Drawing.Size(60, 20);
        this.txtAccount.TabIndex = 2;
        this.txtAccount.Enter += new System.EventHandler(this.TextBox_Enter);
        this.txtAccount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
        this.txtAccount.Validating += new System.ComponentModel.CancelEventHandler(this.txtAccount_Validating);
        // 
        // txtSymbol
        // 
        this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.txtSymbol.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtSymbol.Location = new System.Drawing.Point(114, 17);
        this.txtSymbol.Name = "txtSymbol";
        this.txtSymbol.Size = new System.Drawing.Size(87, 20);
        this.txtSymbol.TabIndex = 3;
        this.txtSymbol.Enter += new System.EventHandler(this.TextBox_Enter);
        this.txtSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
        // 
        // btnSearch
        // 
        this.btnSearch.BackColor = System.Drawing.Color.Transparent;
        this.btnSearch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnSearch.Location = new System.Drawing.Point(507, 9);
        this.btnSearch.Name = "btnSearch";
        this.btnSearch.Size = new System.Drawing.Size(61, 23);
        this.btnSearch.TabIndex = 11;
        this.btnSearch.Text = "Search";
        this.btnSearch.UseVisualStyleBackColor = false;
        this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
        // 
        // chkSelectAll
        // 
        this.chkSelectAll.AutoSize = true;
        this.chkSelectAll.Location = new System.Drawing.Point(10, 46);
        this.chkSelectAll.Name = "chkSelectAll";
        this.chkSelectAll.Size = new System.Drawing.Size(15, 14);
        this.chkSelectAll.TabIndex = 16;
        this.chkSelectAll.UseVisualStyleBackColor = true;
        this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
        // 
        // printPreviewDialog1
        // 
        this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
        this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
        this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
        this.printPreviewDialog1.Document = this.pdToPrint;
        this.printPreviewDialog1.Enabled = true;
        this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
        this.printPreviewDialog1.Name = "printPreviewDialog1";
        this.printPreviewDialog1.Visible = false;
        // 
        // OutstandingTradesForm
        // 
        this.AcceptButton = this.btnSearch;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(911, 500);
        this.Controls.Add(this.chkSelectAll);
        this.Controls.Add(this.ordersGrid);
        this.Controls.Add(this.panelHome6);
        this.Name = StringTable.Get(587953279);
        this.Text = "Outstanding Orders";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Outstanding_FormClosing);
        this.Load += new System.EventHandler(this.Outstanding_Grids_Load);
        this.VisibleChanged += new System.EventHandler(this.Outstanding_VisibleChanged);
        ((System.ComponentModel.ISupportInitialize)(this.ordersGrid)).EndInit();
        this.panelHome6.ResumeLayout(false);
        this.panelHome6.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
