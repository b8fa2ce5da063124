/*
 * Shows page records in a five-column grid with one row per category. On load it fills the grid
 * from the shared MainForm.PageRecords collection. Later calls to AddRecord update the row whose
 * first cell matches the record's category, or append a new row if none matches. Hiding the form
 * unchecks "Monitor" on the owner's selection tracker.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

public sealed class RecordsForm : BaseForm
{
    private IContainer components;
    private DataGridView gridView;
    private DataGridViewTextBoxColumn columnFid, columnOwg, columnCapital, columnSettled, columnTime;
    private object syncLock = new object();

    public RecordsForm(MainForm mainForm)
    {
        owner = mainForm;
        InitializeComponent();
    }

    private void RecordsForm_Load(object sender, EventArgs e)
    {
        gridView.ColumnCount = 5;
        gridView.RowCount = 0;
        foreach (var kvp in MainForm.PageRecords)
        {
            try
            {
                AddRecord(kvp.Value);
            }
            catch (Exception)
            {
                // ignored
            }
        }
    }

    public void AddRecord(PageRecord record)
    {
        try
        {
            // Invoke runs the update on the form's UI thread and blocks until it finishes, so
            // AddRecord can be called from other threads.
            Invoke(new MethodInvoker(delegate
            {
                int rowCount = gridView.Rows.Count;
                int rowIndex = -1;

                for (int i = 0; i < rowCount; i++)
                {
                    // Column 0 holds the category and the first match wins, so each category keeps
                    // a single row.
                    if (record.Category != gridView[0, i].Value.ToString()) continue;
                    rowIndex = i;
                    break;
                }

                if (rowIndex == -1)
                {
                    // New rows fill category, size text, formatted size, weight and code in column
                    // order; an updated row keeps its original size text in column 1.
                    gridView.Rows.Add(record.Category, record.SizeText, record.Size, record.Weight, record.Code);
                }
                else
                {
                    gridView[2, rowIndex].Value = record.Size;
                    gridView[3, rowIndex].Value = record.Weight;
                    gridView[4, rowIndex].Value = record.Code;
                }
            }));
        }
        catch (Exception)
        {
            // ignored
        }
    }

    private void RecordsForm_VisibleChanged(object sender, EventArgs e)
    {
        if (!Visible)
        {
            owner.SelectionTracker.Uncheck("Monitor");
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///     Required method for Designer support - do not modify
    ///     the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        var dataGridViewCellStyle1 = new DataGridViewCellStyle();
        var dataGridViewCellStyle2 = new DataGridViewCellStyle();
        var dataGridViewCellStyle3 = new DataGridViewCellStyle();
        var dataGridViewCellStyle4 = new DataGridViewCellStyle();
        var dataGridViewCellStyle5 = new DataGridViewCellStyle();
        var dataGridViewCellStyle6 = new DataGridViewCellStyle();
        gridView = new DataGridView();
        columnFid = new DataGridViewTextBoxColumn();
        columnOwg = new DataGridViewTextBoxColumn();
        columnCapital = new DataGridViewTextBoxColumn();
        columnSettled = new DataGridViewTextBoxColumn();
        columnTime = new DataGridViewTextBoxColumn();
        ((ISupportInitialize)(gridView)).BeginInit();
        SuspendLayout();
        //
        // dataGridView1
        //
        gridView.AllowUserToAddRows = false;
        gridView.AllowUserToDeleteRows = false;
        dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle1.BackColor = SystemColors.Control;
        dataGridViewCellStyle1.Font = new Font("Arial", 8.25F, FontStyle.Regular,
                                               GraphicsUnit.Point, 0);
        dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
        gridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        gridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        gridView.Columns.AddRange(new DataGridViewColumn[] { columnFid, columnOwg, columnCapital, columnSettled, columnTime });
        dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle2.BackColor = SystemColors.Window;
        dataGridViewCellStyle2.Font = new Font("Arial", 8.25F, FontStyle.Regular,
                                               GraphicsUnit.Point, 0);
        dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
        dataGridViewCellStyle2.SelectionBackColor = SystemColors.Window;
        dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
        dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
        gridView.DefaultCellStyle = dataGridViewCellStyle2;
        gridView.Dock = DockStyle.Fill;
        gridView.Enabled = false;
        gridView.Location = new Point(0, 0);
        gridView.Name = "GridView";
        dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle3.BackColor = SystemColors.Control;
        dataGridViewCellStyle3.Font = new Font("Arial", 8.25F, FontStyle.Regular,
                                               GraphicsUnit.Point, 0);
        dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
        gridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
        gridView.RowHeadersVisible = false;
        gridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        gridView.Size = new Size(538, 135);
        gridView.TabIndex = 34;
        //
        // Fid
        //
        columnFid.HeaderText = "Fid";
        columnFid.Name = "Fid";
        //
        // OWG
        //
        dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle4.Format = "N0";
        dataGridViewCellStyle4.NullValue = null;
        columnOwg.DefaultCellStyle = dataGridViewCellStyle4;
        columnOwg.HeaderText = "OWG";
        columnOwg.Name = "OWG";
        //
        // Capital
        //
        dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle5.Format = "N2";
        dataGridViewCellStyle5.NullValue = null;
        columnCapital.DefaultCellStyle = dataGridViewCellStyle5;
        columnCapital.HeaderText = "Capital";
        columnCapital.Name = "Capital";
        //
        // Settled
        //
        dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle6.Format = "N2";
        dataGridViewCellStyle6.NullValue = null;
        columnSettled.DefaultCellStyle = dataGridViewCellStyle6;
        columnSettled.HeaderText = "Settled";
        columnSettled.Name = "Settled";
        //
        // Time
        //
        columnTime.HeaderText = "Time";
        columnTime.Name = "Time";
        //
        // FormMonitor
        //
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(538, 135);
        Controls.Add(gridView);
        Name = "Settled";
        Text = "Monitor";
        Load += RecordsForm_Load;
        VisibleChanged += new EventHandler(RecordsForm_VisibleChanged);
        ((ISupportInitialize)(gridView)).EndInit();
        ResumeLayout(false);
    }
    #endregion
}
