/*
 * Shows pivot levels for one symbol in a Windows Forms dialog, from a high, low and close passed
 * in as strings. ShowPivots fills the read-only input boxes, parses them back, computes the pivot
 * with three resistances and three supports, and writes each with four decimals.
 * InitializeComponent lays out fixed-position labels and boxes and routes painting to
 * MainForm.PaintBackground.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class PivotReportForm : BaseForm
{
    private IContainer components;
    private Label label1;
    private Label label2;
    private Label label3;
    private Label label4;
    private Label label5;
    private Label label6;
    private Label label7;
    private Label label8;
    private Label label9;
    private Label label10;
    private Label label11;
    private TextBox support3TextBox;
    private TextBox support2TextBox;
    private TextBox support1TextBox;
    private TextBox pivotTextBox;
    private TextBox resistance1TextBox;
    private TextBox resistance2TextBox;
    private TextBox resistance3TextBox;
    private TextBox lowTextBox;
    private TextBox highTextBox;
    private TextBox closeTextBox;
    private TextBox dateTextBox;

    public PivotReportForm(MainForm mainForm)
    {
        base.owner = mainForm;
        this.InitializeComponent();
    }

    public void ShowPivots(string symbol, string date, string high, string low, string close)
    {
        this.Text = string.Format("Pivotpoints {0}", symbol);
        this.closeTextBox.Text = close;
        this.dateTextBox.Text = date;
        this.highTextBox.Text = high;
        this.lowTextBox.Text = low;
        // Parsing uses the current culture; non-numeric text throws here after the input boxes are
        // already filled.
        double highValue = Convert.ToDouble(this.highTextBox.Text);
        double lowValue = Convert.ToDouble(this.lowTextBox.Text);
        double closeValue = Convert.ToDouble(this.closeTextBox.Text);
        // Example: high 12, low 9, close 10.5 gives pivot 10.5, R1 12, S1 9, R2 13.5, S2 7.5, R3
        // 15, S3 6.
        double pivot = Math.Round((highValue + closeValue + lowValue) / 3.0, 4);
        double resistance1 = 2.0 * pivot - lowValue;
        double support1 = 2.0 * pivot - highValue;
        // R1 minus S1 works out to high minus low, so R2 and S2 sit one full range from the pivot.
        double resistance2 = pivot + (resistance1 - support1);
        double support2 = pivot - (resistance1 - support1);
        double resistance3 = highValue + 2.0 * (pivot - lowValue);
        double support3 = lowValue - 2.0 * (highValue - pivot);
        // The format always shows four decimals and at least one integer digit, with a minus sign
        // for negatives.
        this.pivotTextBox.Text = pivot.ToString("#0.0000;-#0.0000");
        this.resistance1TextBox.Text = resistance1.ToString("#0.0000;-#0.0000");
        this.resistance2TextBox.Text = resistance2.ToString("#0.0000;-#0.0000");
        this.resistance3TextBox.Text = resistance3.ToString("#0.0000;-#0.0000");
        this.support1TextBox.Text = support1.ToString("#0.0000;-#0.0000");
        this.support2TextBox.Text = support2.ToString("#0.0000;-#0.0000");
        this.support3TextBox.Text = support3.ToString("#0.0000;-#0.0000");
    }

    private void OnFormPaint(object sender, PaintEventArgs e)
    {
        MainForm.PaintBackground(sender, e);
    }

    protected override void Dispose(bool disposing)
    {
        // components is never assigned in InitializeComponent, so the null check matters.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.label1 = new Label();
        this.label2 = new Label();
        this.label3 = new Label();
        this.label4 = new Label();
        this.label5 = new Label();
        this.label6 = new Label();
        this.label7 = new Label();
        this.label8 = new Label();
        this.label9 = new Label();
        this.label10 = new Label();
        this.label11 = new Label();
        this.support3TextBox = new TextBox();
        this.support2TextBox = new TextBox();
        this.support1TextBox = new TextBox();
        this.pivotTextBox = new TextBox();
        this.resistance1TextBox = new TextBox();
        this.resistance2TextBox = new TextBox();
        this.resistance3TextBox = new TextBox();
        this.lowTextBox = new TextBox();
        this.highTextBox = new TextBox();
        this.closeTextBox = new TextBox();
        this.dateTextBox = new TextBox();
        base.SuspendLayout();
        this.label1.AutoSize = true;
        this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.label1.Location = new Point(0xf3, 0xb5);
        this.label1.Name = "label1";
        this.label1.Size = new Size(0x3e, 13);
        this.label1.TabIndex = 50;
        this.label1.Text = "Resist. 1";
        this.label2.AutoSize = true;
        this.label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.label2.Location = new Point(0xf3, 0x99);
        this.label2.Name = "label2";
        this.label2.Size = new Size(0x3e, 13);
        this.label2.TabIndex = 0x31;
        this.label2.Text = "Resist. 2";
        this.label3.AutoSize = true;
        this.label3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.label3.Location = new Point(0xf3, 0x29);
        this.label3.Name = "label3";
        this.label3.Size = new Size(0x51, 13);
        this.label3.TabIndex = 0x30;
        this.label3.Text = "Pivot Point";
        this.label4.AutoSize = true;
        this.label4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.label4.Location = new Point(0xf3, 0x7d);
        this.label4.Name = "label4";
        this.label4.Size = new Size(0x3e, 13);
        this.label4.TabIndex = 0x2f;
        this.label4.Text = "Resist. 3";
        this.label5.AutoSize = true;
        this.label5.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.label5.ForeColor = SystemColors.Desktop;
        this.label5.Location = new Point(0xf3, 0x61);
        this.label5.Name = "label5";
        this.label5.Size = new Size(0x45, 13);
        this.label5.TabIndex = 0x2e;
        this.label5.Text = "Pivot Diário ";
        this.label6.AutoSize = true;
        this.label6.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.label6.Location = new Point(0xf3, 0x45);
        this.label6.Name = "label6";
        this.label6.Size = new Size(0x51, 13);
        this.label6.TabIndex = 0x2d;
        this.label6.Text = "Suporte 3";
        this.label7.AutoSize = true;
        this.label7.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.label7.Location = new Point(0xf3, 13);
        this.label7.Name = "label7";
        this.label7.Size = new Size(0x51, 13);
        this.label7.TabIndex = 0x2c;
        this.label7.Text = "Suporte 2";
        this.label8.AutoSize = true;
        this.label8.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.label8.Location = new Point(0x13, 0x70);
        this.label8.Name = "label8";
        this.label8.Size = new Size(30, 13);
        this.label8.TabIndex = 0x2b;
        this.label8.Text = "Low:";
        this.label9.AutoSize = true;
        this.label9.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.label9.Location = new Point(0x13, 80);
        this.label9.Name = "label9";
        this.label9.Size = new Size(0x21, 13);
        this.label9.TabIndex = 0x2a;
        this.label9.Text = "High:";
        this.label10.AutoSize = true;
        this.label10.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.label10.Location = new Point(0x13, 0x30);
        this.label10.Name = "label10";
        this.label10.Size = new Size(0x40, 13);
        this.label10.TabIndex = 0x29;
        this.label10.Text = "Ult. Cotação";
        this.label11.AutoSize = true;
        this.label11.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.label11.Location = new Point(0x13, 0x10);
        this.label11.Name = "label11";
        this.label11.Size = new Size(0x25, 13);
        this.label11.TabIndex = 40;
        this.label11.Text = "Data";
        this.support3TextBox.Location = new Point(0x150, 0xb1);
        this.support3TextBox.Name = "tbSup3";
        this.support3TextBox.ReadOnly = true;
        this.support3TextBox.Size = new Size(0x74, 20);
        this.support3TextBox.TabIndex = 0x27;
        this.support3TextBox.TextAlign = HorizontalAlignment.Right;
        this.support2TextBox.Location = new Point(0x150, 0x95);
        this.support2TextBox.Name = "tbSup2";
        this.support2TextBox.ReadOnly = true;
        this.support2TextBox.Size = new Size(0x74, 20);
        this.support2TextBox.TabIndex = 0x26;
        this.support2TextBox.TextAlign = HorizontalAlignment.Right;
        this.support1TextBox.Location = new Point(0x150, 0x79);
        this.support1TextBox.Name = "tbSup1";
        this.support1TextBox.ReadOnly = true;
        this.support1TextBox.Size = new Size(0x74, 20);
        this.support1TextBox.TabIndex = 0x25;
        this.support1TextBox.TextAlign = HorizontalAlignment.Right;
        this.pivotTextBox.Location = new Point(0x150, 0x5d);
        this.pivotTextBox.Name = "tbPv";
        this.pivotTextBox.ReadOnly = true;
        this.pivotTextBox.Size = new Size(0x74, 20);
        this.pivotTextBox.TabIndex = 0x24;
        this.pivotTextBox.TextAlign = HorizontalAlignment.Right;
        this.resistance1TextBox.Location = new Point(0x150, 0x41);
        this.resistance1TextBox.Name = "tbRes1";
        this.resistance1TextBox.ReadOnly = true;
        this.resistance1TextBox.Size = new Size(0x74, 20);
        this.resistance1TextBox.TabIndex = 0x23;
        this.resistance1TextBox.TextAlign = HorizontalAlignment.Right;
        this.resistance2TextBox.Location = new Point(0x150, 0x25);
        this.resistance2TextBox.Name = "tbRes2";
        this.resistance2TextBox.ReadOnly = true;
        this.resistance2TextBox.Size = new Size(0x74, 20);
        this.resistance2TextBox.TabIndex = 0x22;
        this.resistance2TextBox.TextAlign = HorizontalAlignment.Right;
        this.resistance3TextBox.Location = new Point(0x150, 9);
        this.resistance3TextBox.Name = "tbRes3";
        this.resistance3TextBox.ReadOnly = true;
        this.resistance3TextBox.Size = new Size(0x74, 20);
        this.resistance3TextBox.TabIndex = 0x21;
        this.resistance3TextBox.TextAlign = HorizontalAlignment.Right;
        this.lowTextBox.Location = new Point(0x5b, 0x6c);
        this.lowTextBox.Name = "tbLow";
        this.lowTextBox.ReadOnly = true;
        this.lowTextBox.Size = new Size(0x74, 20);
        this.lowTextBox.TabIndex = 0x20;
        this.lowTextBox.TextAlign = HorizontalAlignment.Right;
        this.highTextBox.Location = new Point(0x5b, 0x4c);
        this.highTextBox.Name = "tbHigh";
        this.highTextBox.ReadOnly = true;
        this.highTextBox.Size = new Size(0x74, 20);
        this.highTextBox.TabIndex = 0x1f;
        this.highTextBox.TextAlign = HorizontalAlignment.Right;
        this.closeTextBox.Location = new Point(0x5b, 0x2c);
        this.closeTextBox.Name = "tbLow";
        this.closeTextBox.ReadOnly = true;
        this.closeTextBox.Size = new Size(0x74, 20);
        this.closeTextBox.TabIndex = 30;
        this.closeTextBox.TextAlign = HorizontalAlignment.Right;
        this.dateTextBox.Location = new Point(0x5b, 12);
        this.dateTextBox.Name = "tbClose";
        this.dateTextBox.ReadOnly = true;
        this.dateTextBox.Size = new Size(0x74, 20);
        this.dateTextBox.TabIndex = 0x1d;
        this.dateTextBox.TextAlign = HorizontalAlignment.Right;
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(0x1e2, 210);
        base.Controls.Add(this.label1);
        base.Controls.Add(this.label2);
        base.Controls.Add(this.label3);
        base.Controls.Add(this.label4);
        base.Controls.Add(this.label5);
        base.Controls.Add(this.label6);
        base.Controls.Add(this.label7);
        base.Controls.Add(this.label8);
        base.Controls.Add(this.label9);
        base.Controls.Add(this.label10);
        base.Controls.Add(this.label11);
        base.Controls.Add(this.support3TextBox);
        base.Controls.Add(this.support2TextBox);
        base.Controls.Add(this.support1TextBox);
        base.Controls.Add(this.pivotTextBox);
        base.Controls.Add(this.resistance1TextBox);
        base.Controls.Add(this.resistance2TextBox);
        base.Controls.Add(this.resistance3TextBox);
        base.Controls.Add(this.lowTextBox);
        base.Controls.Add(this.highTextBox);
        base.Controls.Add(this.closeTextBox);
        base.Controls.Add(this.dateTextBox);
        base.Name = "frmPivot";
        this.Text = "frmPivot";
        base.Paint += new PaintEventHandler(this.OnFormPaint);
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}
