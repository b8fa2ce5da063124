using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

public sealed partial class OutstandingTradesForm : BaseForm
{
    private IContainer components;
    private C1FlexGrid flexGrid1;
    private System.Windows.Forms.Panel panelHome6;
    private System.Windows.Forms.TextBox txtFirm;
    private System.Windows.Forms.TextBox txtClordId;
    private System.Windows.Forms.TextBox txtSide;
    private System.Windows.Forms.TextBox txtSymbol;
    private System.Windows.Forms.Button btnSearch;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.ComboBox cmbStatus;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label lblTotal;
    private System.Windows.Forms.CheckBox ckhFind;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.TextBox txtTrdMachID;
    private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
    private System.Drawing.Printing.PrintDocument pdToPrint;
    private System.Windows.Forms.Button btnsaveformat;
    private System.Windows.Forms.Button btnClear;
    private System.Windows.Forms.Button btnprint;
    private System.Windows.Forms.CheckBox chkActive;
    private System.Windows.Forms.CheckBox chkTradePage;
    private System.Windows.Forms.CheckBox chksell;
    private System.Windows.Forms.CheckBox chkbuy;
    private System.Windows.Forms.Button btnpocheck;
    private System.Windows.Forms.CheckBox chkTrdaeSD;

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
        this.flexGrid1 = new C1.Win.C1FlexGrid.C1FlexGrid();
        this.panelHome6 = new System.Windows.Forms.Panel();
        this.chkTrdaeSD = new System.Windows.Forms.CheckBox();
        this.btnpocheck = new System.Windows.Forms.Button();
        this.chksell = new System.Windows.Forms.CheckBox();
        this.chkbuy = new System.Windows.Forms.CheckBox();
        this.chkActive = new System.Windows.Forms.CheckBox();
        this.chkTradePage = new System.Windows.Forms.CheckBox();
        this.btnprint = new System.Windows.Forms.Button();
        this.btnClear = new System.Windows.Forms.Button();
        this.btnsaveformat = new System.Windows.Forms.Button();
        this.label13 = new System.Windows.Forms.Label();
        this.txtTrdMachID = new System.Windows.Forms.TextBox();
        this.lblTotal = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.cmbStatus = new System.Windows.Forms.ComboBox();
        this.txtFirm = new System.Windows.Forms.TextBox();
        this.txtClordId = new System.Windows.Forms.TextBox();
        this.txtSide = new System.Windows.Forms.TextBox();
        this.txtSymbol = new System.Windows.Forms.TextBox();
        this.btnSearch = new System.Windows.Forms.Button();
        this.ckhFind = new System.Windows.Forms.CheckBox();
        this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
        this.pdToPrint = new System.Drawing.Printing.PrintDocument();
        ((System.ComponentModel.ISupportInitialize)(this.flexGrid1)).BeginInit();
        this.panelHome6.SuspendLayout();
        this.SuspendLayout();
        // 
        // flexGrid1
        // 
        this.flexGrid1.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
        this.flexGrid1.BackColor = System.Drawing.SystemColors.HighlightText;
        this.flexGrid1.ColumnInfo = resources.GetString("flexGrid1.ColumnInfo");
        this.flexGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.flexGrid1.ExtendLastCol = true;
        this.flexGrid1.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.Heavy;
        this.flexGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.flexGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
        this.flexGrid1.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Always;
        this.flexGrid1.Location = new System.Drawing.Point(0, 41);
        this.flexGrid1.Name = "flexGrid1";
        this.flexGrid1.Rows.Count = 1;
        this.flexGrid1.ScrollTips = true;
        this.flexGrid1.ShowCursor = true;
        this.flexGrid1.Size = new System.Drawing.Size(911, 459);
        this.flexGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection(resources.GetString("flexGrid1.Styles"));
        this.flexGrid1.TabIndex = 15;
        this.flexGrid1.AfterSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.OnAfterSort);
        this.flexGrid1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.flexGrid1_BeginPrint);
        this.flexGrid1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.flexGrid1_MouseClick);
        this.flexGrid1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.flexGrid1_MouseDoubleClick);
        // 
        // panelHome6
        // 
        this.panelHome6.Controls.Add(this.chkTrdaeSD);
        this.panelHome6.Controls.Add(this.btnpocheck);
        this.panelHome6.Controls.Add(this.chksell);
        this.panelHome6.Controls.Add(this.chkbuy);
        this.panelHome6.Controls.Add(this.chkActive);
        this.panelHome6.Controls.Add(this.chkTradePage);
        this.panelHome6.Controls.Add(this.btnprint);
        this.panelHome6.Controls.Add(this.btnClear);
        this.panelHome6.Controls.Add(this.btnsaveformat);
        this.panelHome6.Controls.Add(this.label13);
        this.panelHome6.Controls.Add(this.txtTrdMachID);
        this.panelHome6.Controls.Add(this.lblTotal);
        this.panelHome6.Controls.Add(this.label3);
        this.panelHome6.Controls.Add(this.label2);
        this.panelHome6.Controls.Add(this.label1);
        this.panelHome6.Controls.Add(this.label4);
        this.panelHome6.Controls.Add(this.label6);
        this.panelHome6.Controls.Add(this.cmbStatus);
        this.panelHome6.Controls.Add(this.txtFirm);
        this.panelHome6.Controls.Add(this.txtClordId);
        this.panelHome6.Controls.Add(this.txtSide);
        this.panelHome6.Controls.Add(this.txtSymbol);
        this.panelHome6.Controls.Add(this.btnSearch);
        this.panelHome6.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelHome6.Location = new System.Drawing.Point(0, 0);
        this.panelHome6.Name = "panelHome6";
        this.panelHome6.Size = new System.Drawing.Size(911, 41);
        this.panelHome6.TabIndex = 17;
        this.panelHome6.Paint += new System.Windows.Forms.PaintEventHandler(this.panelHome6_Paint);
        // 
        // chkTrdaeSD
        // 
        this.chkTrdaeSD.AutoSize = true;
        this.chkTrdaeSD.BackColor = System.Drawing.Color.Transparent;
        this.chkTrdaeSD.Checked = true;
        this.chkTrdaeSD.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkTrdaeSD.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.chkTrdaeSD.ForeColor = System.Drawing.Color.Blue;
        this.chkTrdaeSD.Location = new System.Drawing.Point(398, 22);
        this.chkTrdaeSD.Name = "chkTrdaeSD";
        this.chkTrdaeSD.Size = new System.Drawing.Size(51, 17);
        this.chkTrdaeSD.TabIndex = 18;
        this.chkTrdaeSD.Text = StringTable.Get(587955145);
        this.chkTrdaeSD.UseVisualStyleBackColor = false;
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
        // chksell
        // 
        this.chksell.AutoSize = true;
        this.chksell.BackColor = System.Drawing.Color.Transparent;
        this.chksell.Checked = true;
        this.chksell.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chksell.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.chksell.ForeColor = System.Drawing.Color.OrangeRed;
        this.chksell.Location = new System.Drawing.Point(450, 21);
        this.chksell.Name = "chksell";
        this.chksell.Size = new System.Drawing.Size(56, 17);
        this.chksell.TabIndex = 10;
        this.chksell.Text = StringTable.Get(587950517);
        this.chksell.UseVisualStyleBackColor = false;
        // 
        // chkbuy
        // 
        this.chkbuy.AutoSize = true;
        this.chkbuy.BackColor = System.Drawing.Color.Transparent;
        this.chkbuy.Checked = true;
        this.chkbuy.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkbuy.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.chkbuy.ForeColor = System.Drawing.Color.OrangeRed;
        this.chkbuy.Location = new System.Drawing.Point(450, 3);
        this.chkbuy.Name = "chkbuy";
        this.chkbuy.Size = new System.Drawing.Size(47, 17);
        this.chkbuy.TabIndex = 9;
        this.chkbuy.Text = StringTable.Get(587950976);
        this.chkbuy.UseVisualStyleBackColor = false;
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
        // chkTradePage
        // 
        this.chkTradePage.AutoSize = true;
        this.chkTradePage.BackColor = System.Drawing.Color.Transparent;
        this.chkTradePage.Checked = true;
        this.chkTradePage.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkTradePage.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.chkTradePage.ForeColor = System.Drawing.Color.Blue;
        this.chkTradePage.Location = new System.Drawing.Point(346, 4);
        this.chkTradePage.Name = "chkTradePage";
        this.chkTradePage.Size = new System.Drawing.Size(47, 17);
        this.chkTradePage.TabIndex = 7;
        this.chkTradePage.Text = "OPEN";
        this.chkTradePage.UseVisualStyleBackColor = false;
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
        // btnClear
        // 
        this.btnClear.BackColor = System.Drawing.Color.Transparent;
        this.btnClear.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnClear.Location = new System.Drawing.Point(704, 9);
        this.btnClear.Name = "btnClear";
        this.btnClear.Size = new System.Drawing.Size(61, 23);
        this.btnClear.TabIndex = 13;
        this.btnClear.Text = StringTable.Get(587950708);
        this.btnClear.UseVisualStyleBackColor = false;
        this.btnClear.Click += new System.EventHandler(this.btnprintpreview_Click);
        // 
        // btnsaveformat
        // 
        this.btnsaveformat.BackColor = System.Drawing.Color.Transparent;
        this.btnsaveformat.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnsaveformat.Location = new System.Drawing.Point(571, 9);
        this.btnsaveformat.Name = "btnsaveformat";
        this.btnsaveformat.Size = new System.Drawing.Size(61, 23);
        this.btnsaveformat.TabIndex = 12;
        this.btnsaveformat.Text = StringTable.Get(587950608);
        this.btnsaveformat.UseVisualStyleBackColor = false;
        this.btnsaveformat.Click += new System.EventHandler(this.SendSelectedRows_Click);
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
        // cmbStatus
        // 
        this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbStatus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cmbStatus.FormattingEnabled = true;
        this.cmbStatus.Items.AddRange(new object[] {
        "ALL",
        StringTable.Get(587954373),
        StringTable.Get(587954217),
        StringTable.Get(587953429),
        StringTable.Get(587955102),
        StringTable.Get(587950800),
        StringTable.Get(587954387),
        StringTable.Get(587985465)});
        this.cmbStatus.Location = new System.Drawing.Point(5, 17);
        this.cmbStatus.Name = "cmbStatus";
        this.cmbStatus.Size = new System.Drawing.Size(47, 21);
        this.cmbStatus.TabIndex = 1;
        // 
        // txtFirm
        // 
        this.txtFirm.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.txtFirm.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtFirm.Location = new System.Drawing.Point(244, 17);
        this.txtFirm.Name = "txtFirm";
        this.txtFirm.Size = new System.Drawing.Size(43, 20);
        this.txtFirm.TabIndex = 5;
        this.txtFirm.Enter += new System.EventHandler(this.TextBox_Enter);
        this.txtFirm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFirm_KeyPress);
        // 
        // txtClordId
        // 
        this.txtClordId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.txtClordId.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtClordId.Location = new System.Drawing.Point(202, 17);
        this.txtClordId.Name = "txtClordId";
        this.txtClordId.Size = new System.Drawing.Size(41, 20);
        this.txtClordId.TabIndex = 4;
        this.txtClordId.Enter += new System.EventHandler(this.TextBox_Enter);
        this.txtClordId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFirm_KeyPress);
        // 
        // txtSide
        // 
        this.txtSide.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.txtSide.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtSide.Location = new System.Drawing.Point(52, 17);
        this.txtSide.Name = "txtSide";
        this.txtSide.Size = new System.Drawing.Size(60, 20);
        this.txtSide.TabIndex = 2;
        this.txtSide.Enter += new System.EventHandler(this.TextBox_Enter);
        this.txtSide.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFirm_KeyPress);
        this.txtSide.Validating += new System.ComponentModel.CancelEventHandler(this.txtSide_Validating);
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
        this.txtSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFirm_KeyPress);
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
        this.btnSearch.Click += new System.EventHandler(this.Button1_Click);
        // 
        // ckhFind
        // 
        this.ckhFind.AutoSize = true;
        this.ckhFind.Location = new System.Drawing.Point(10, 46);
        this.ckhFind.Name = "ckhFind";
        this.ckhFind.Size = new System.Drawing.Size(15, 14);
        this.ckhFind.TabIndex = 16;
        this.ckhFind.UseVisualStyleBackColor = true;
        this.ckhFind.CheckedChanged += new System.EventHandler(this.ckcAll_CheckedChanged);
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
        this.Controls.Add(this.ckhFind);
        this.Controls.Add(this.flexGrid1);
        this.Controls.Add(this.panelHome6);
        this.Name = StringTable.Get(587953279);
        this.Text = "Outstanding Orders";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CashPosition_FormClosing);
        this.Load += new System.EventHandler(this.Outstanding_Grids_Load);
        this.VisibleChanged += new System.EventHandler(this.Outstanding_VisibleChanged);
        ((System.ComponentModel.ISupportInitialize)(this.flexGrid1)).EndInit();
        this.panelHome6.ResumeLayout(false);
        this.panelHome6.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
