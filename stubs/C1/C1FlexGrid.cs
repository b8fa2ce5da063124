// Stand-in for ComponentOne's C1FlexGrid control, written from the callers in src/ (not from the
// maker's code or documentation). An unbound grid: it keeps its own cells, paints them (fixed header
// rows with the column captions, styles, merging, grid lines), scrolls, selects by cell or by row,
// sorts on a header click, resizes columns by dragging header borders, groups with Subtotal, prints
// and saves as text.
//
// ColumnInfo format (the ".ColumnInfo" strings in the forms' .resx files and the saved layout files;
// one line, so that a layout file can hold it on a line of its own):
//     <count>[,<other numbers, ignored>],Columns:<index>{Key:Value;...}<TAB><index>{...}<TAB>...
// <count> is the number of columns (0 or nothing keeps the current count; the default is 10). The
// getter writes "<count>,0,Columns:" and then one entry for each column that has anything set.
// Keys (case-insensitive, all optional; a quoted value may use \" \\ \t \n):
//     Name:"Symbol"        the name Cols["symbol"] and grid[row, "symbol"] find (case-insensitive)
//     Caption:"Symbol"     the header text (row 0 when Rows.Fixed > 0)
//     Width:80             in pixels (default 80)
//     Visible:False        hidden column (default True)
//     DataType:System.Boolean   values put in the column are converted to it (Boolean shows a check box)
//     AllowEditing:False   (default True; only Boolean cells are editable, by click or space bar)
//     TextAlign:RightCenter     General, LeftCenter, CenterCenter or RightCenter (the column's Style)
//     Format:"#,##0.00"    .NET format string for the column's numbers and dates (the column's Style)
// Unknown keys are ignored. Setting ColumnInfo resets every column's name, caption, width, visibility,
// data type, editing flag, alignment and format before applying the entries, so get-then-set
// reproduces the columns.
// Example (three columns, the third hidden):
//     3,0,Columns:0{Name:"Symbol";Caption:"Symbol";Width:90;}	1{Name:"Qty";Caption:"Quantity";TextAlign:RightCenter;}	2{Name:"Id";Visible:False;}
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Util.BaseControls;
using GridRow = C1.Win.C1FlexGrid.Row;

namespace C1.Win.C1FlexGrid
{
    public class C1FlexGrid : Control, ISupportInitialize
    {
        const int DefaultColWidth = 80;
        readonly RowCollection rows;
        readonly ColumnCollection cols;
        CellStyleCollection styles;
        readonly VScrollBar vbar = new VScrollBar();
        readonly HScrollBar hbar = new HScrollBar();
        int topRow, scrollX, row = -1, col;
        int initDepth;
        volatile bool invalidatePending;
        int sortCol = -1;
        bool sortDescending, hasNodes, printing;
        int resizeCol = -1, resizeStartX, resizeStartWidth, headerDownCol = -1;
        Cursor savedCursor;
        string searchText = string.Empty;
        DateTime lastSearchKey;
        string printHeader, printFooter;
        int printRow, printPage;

        public C1FlexGrid()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                     | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            rows = new RowCollection(this);
            cols = new ColumnCollection(this);
            styles = new CellStyleCollection(null) { grid = this };
            Tree = new GridTree(this);
            cols.Count = 10;
            rows.Count = 1;
            BackColor = SystemColors.Window;
            vbar.Visible = hbar.Visible = false;
            vbar.Scroll += (s, e) => { topRow = rows.Fixed + e.NewValue; Invalidate(); };
            hbar.Scroll += (s, e) => { scrollX = e.NewValue; Invalidate(); };
            Controls.Add(vbar);
            Controls.Add(hbar);
            PrintParameters = new GridPrinter();
            PrintParameters.PrintDocument.BeginPrint += (s, e) =>
            {
                printRow = rows.Fixed;
                printPage = 0;
                BeginPrint?.Invoke(this, e);
            };
            PrintParameters.PrintDocument.PrintPage += PrintPageHandler;
        }

        // ---- events the forms handle -------------------------------------------------------------
        public event SortColEventHandler AfterSort;              // after a sort by a header click
        public event RowColEventHandler AfterResizeColumn;       // after a header border was dragged
        public event OwnerDrawCellEventHandler OwnerDrawCell;    // for each cell, when DrawMode is OwnerDraw
        public event PrintEventHandler BeginPrint;               // when PrintGrid starts a print or preview

        // ---- settings --------------------------------------------------------------------------------
        public AllowDraggingEnum AllowDragging { get; set; }     // columns are never dragged
        public bool AllowEditing { get; set; } = true;
        public AllowMergingEnum AllowMerging { get => allowMerging; set { allowMerging = value; Changed(); } }
        AllowMergingEnum allowMerging;
        public AllowResizingEnum AllowResizing { get; set; }
        public AllowSortingEnum AllowSorting { get; set; }
        public bool AutoResize { get; set; }                     // columns keep the widths they are given
        public AutoSearchEnum AutoSearch { get; set; }           // typing selects the first row starting so
        public double AutoSearchDelay { get; set; } = 2.0;       // seconds before typed text starts anew
        public BorderStyleEnum BorderStyle { get => borderStyle; set { borderStyle = value; Changed(); } }
        BorderStyleEnum borderStyle = BorderStyleEnum.FixedSingle;
        public DrawModeEnum DrawMode { get => drawMode; set { drawMode = value; Changed(); } }
        DrawModeEnum drawMode;
        public bool ExtendLastCol { get => extendLastCol; set { extendLastCol = value; Changed(); } }
        bool extendLastCol;
        public FocusRectEnum FocusRect { get => focusRect; set { focusRect = value; Changed(); } }
        FocusRectEnum focusRect;
        public HighLightEnum HighLight { get => highLight; set { highLight = value; Changed(); } }
        HighLightEnum highLight;
        public ScrollBars ScrollBars { get => scrollBars; set { scrollBars = value; Changed(); } }
        ScrollBars scrollBars = ScrollBars.Both;
        public bool ScrollTips { get; set; }
        public SelectionModeEnum SelectionMode { get => selectionMode; set { selectionMode = value; Changed(); } }
        SelectionModeEnum selectionMode;
        public bool ShowCursor { get; set; }
        public bool ShowSort { get => showSort; set { showSort = value; Changed(); } }
        bool showSort = true;
        public GridTree Tree { get; }
        public GridPrinter PrintParameters { get; }

        public RowCollection Rows => rows;
        public ColumnCollection Cols => cols;

        public CellStyleCollection Styles
        {
            get => styles;
            set
            {
                styles = value ?? new CellStyleCollection(null);
                styles.grid = this;
                Changed();
            }
        }

        // ---- cells -------------------------------------------------------------------------------
        public object this[int row, int col]
        {
            get
            {
                CheckCell(row, col);
                if (row == 0 && rows.Fixed > 0) return cols.list[col].Caption;
                object[] d = rows.list[row].data;
                return col < d.Length ? d[col] : null;
            }
            set
            {
                CheckCell(row, col);
                if (row == 0 && rows.Fixed > 0) { cols.list[col].Caption = Convert.ToString(value, CultureInfo.CurrentCulture); return; }
                GridRow r = rows.list[row];
                if (r.data.Length < cols.Count) Array.Resize(ref r.data, cols.Count);
                r.data[col] = ToColumnType(value, cols.list[col].DataType);
                Changed();
            }
        }

        public object this[int row, string colName]
        {
            get => this[row, ColIndex(colName)];
            set => this[row, ColIndex(colName)] = value;
        }

        int ColIndex(string name)
        {
            int i = cols.IndexOf(name);
            if (i < 0) throw new ArgumentException("The grid has no column named '" + name + "'.", nameof(name));
            return i;
        }

        void CheckCell(int row, int col)
        {
            if (row < 0 || row >= rows.Count) throw new ArgumentOutOfRangeException(nameof(row), row, "Row out of range (" + rows.Count + " rows).");
            if (col < 0 || col >= cols.Count) throw new ArgumentOutOfRangeException(nameof(col), col, "Column out of range (" + cols.Count + " columns).");
        }

        static object ToColumnType(object value, Type type)
        {
            if (type == null || value == null || type.IsInstanceOfType(value)) return value;
            try
            {
                if (type == typeof(bool) && value is string s)
                    return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
                return Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
            }
            catch (Exception) { return value; }
        }

        public CellRange GetCellRange(int r1, int c1, int r2, int c2) => new CellRange(this, r1, c1, r2, c2);

        public void SetCellStyle(int row, int col, CellStyle style)
        {
            if (row < 0 || row >= rows.Count || col < 0 || col >= cols.Count) return;
            GridRow r = rows.list[row];
            if (r.cellStyles == null || r.cellStyles.Length < cols.Count) Array.Resize(ref r.cellStyles, cols.Count);
            r.cellStyles[col] = style;
            Changed();
        }

        internal CellStyle GetCellStyle(int row, int col)
        {
            if (row < 0 || row >= rows.Count) return null;
            CellStyle[] cs = rows.list[row].cellStyles;
            return cs != null && col >= 0 && col < cs.Length ? cs[col] : null;
        }

        // ---- current cell ------------------------------------------------------------------------
        public int Row
        {
            get => row;
            set
            {
                row = Math.Max(-1, Math.Min(value, rows.Count - 1));
                EnsureVisible(row);
                Changed();
            }
        }

        public int Col
        {
            get => col;
            set
            {
                col = Math.Max(-1, Math.Min(value, cols.Count - 1));
                Changed();
            }
        }

        internal void RowsChanged()
        {
            if (row >= rows.Count) row = rows.Count > rows.Fixed ? rows.Count - 1 : -1;
            if (row < 0 && rows.Count > rows.Fixed) row = rows.Fixed;
            Changed();
        }

        // ---- column layout -----------------------------------------------------------------------
        public string ColumnInfo
        {
            get
            {
                var sb = new StringBuilder();
                sb.Append(cols.Count).Append(",0,Columns:");
                foreach (Column c in cols.list)
                {
                    var p = new List<string>();
                    if (c.Name.Length > 0) p.Add("Name:" + InfoText.Quote(c.Name));
                    if (c.Caption.Length > 0) p.Add("Caption:" + InfoText.Quote(c.Caption));
                    if (c.Width >= 0) p.Add("Width:" + c.Width.ToString(CultureInfo.InvariantCulture));
                    if (!c.Visible) p.Add("Visible:False");
                    if (c.DataType != null) p.Add("DataType:" + c.DataType.FullName);
                    if (!c.AllowEditing) p.Add("AllowEditing:False");
                    if (c.style?.values[CellStyle.PAlign] != null) p.Add("TextAlign:" + c.style.values[CellStyle.PAlign]);
                    if (c.style?.values[CellStyle.PFormat] != null) p.Add("Format:" + InfoText.Quote((string)c.style.values[CellStyle.PFormat]));
                    if (p.Count > 0) sb.Append(c.Index).Append('{').Append(string.Join(";", p)).Append(";}\t");
                }
                return sb.ToString();
            }
            set
            {
                if (string.IsNullOrEmpty(value)) return;
                int mark = value.IndexOf("Columns:", StringComparison.Ordinal);
                string head = mark >= 0 ? value.Substring(0, mark) : value;
                int.TryParse(head.Split(',', ';')[0].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int count);
                var entries = mark >= 0 ? InfoText.Parse(value, mark + 8) : new List<KeyValuePair<string, Dictionary<string, string>>>();
                var parsed = new List<KeyValuePair<int, Dictionary<string, string>>>();
                foreach (var e in entries)
                    if (int.TryParse(e.Key, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) && i >= 0 && i < 1000)
                        parsed.Add(new KeyValuePair<int, Dictionary<string, string>>(i, e.Value));
                count = Math.Max(count, parsed.Count == 0 ? 0 : parsed.Max(e => e.Key) + 1);
                if (count > 0) cols.Count = count;
                foreach (Column c in cols.list) c.Reset();
                foreach (var e in parsed) ApplyColumn(cols.list[e.Key], e.Value);
                Changed();
            }
        }

        static void ApplyColumn(Column c, Dictionary<string, string> props)
        {
            foreach (var kv in props)
            {
                string v = kv.Value;
                switch (kv.Key.ToLowerInvariant())
                {
                    case "name": c.Name = v; break;
                    case "caption": c.Caption = v; break;
                    case "width": if (int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int w)) c.Width = w; break;
                    case "visible": if (bool.TryParse(v, out bool vis)) c.Visible = vis; break;
                    case "allowediting": if (bool.TryParse(v, out bool ed)) c.AllowEditing = ed; break;
                    case "datatype": c.DataType = Type.GetType(v) ?? Type.GetType("System." + v); break;
                    case "textalign":
                    case "format":
                        c.Style.Apply(new Dictionary<string, string> { [kv.Key] = v });
                        break;
                }
            }
        }

        // ---- sorting and grouping ----------------------------------------------------------------
        // Sorts the rows below the fixed ones by one column (numbers as numbers, dates as dates, the
        // rest as text ignoring case; empty cells first). Equal rows keep their order.
        public void Sort(SortFlags order, int col)
        {
            int f = Math.Min(rows.Fixed, rows.Count), n = rows.Count - f;
            if (col < 0 || col >= cols.Count) throw new ArgumentOutOfRangeException(nameof(col));
            bool desc = (order & SortFlags.Descending) != 0;
            var items = rows.list.GetRange(f, n).Select((r, i) => new KeyValuePair<GridRow, int>(r, i)).ToList();
            items.Sort((a, b) =>
            {
                int k = CompareValues(ValueOf(a.Key, col), ValueOf(b.Key, col));
                if (desc) k = -k;
                return k != 0 ? k : a.Value.CompareTo(b.Value);
            });
            rows.list.RemoveRange(f, n);
            rows.list.InsertRange(f, items.Select(kv => kv.Key));
            rows.Renumber();
            sortCol = col;
            sortDescending = desc;
            Changed();
        }

        static object ValueOf(GridRow r, int c) => c < r.data.Length ? r.data[c] : null;

        static int CompareValues(object a, object b)
        {
            bool ea = a == null || (a is string sa && sa.Length == 0);
            bool eb = b == null || (b is string sb && sb.Length == 0);
            if (ea || eb) return ea == eb ? 0 : ea ? -1 : 1;
            if (a is DateTime da && b is DateTime db) return da.CompareTo(db);
            if (TryNumber(a, out double x) && TryNumber(b, out double y)) return x.CompareTo(y);
            return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture),
                                  StringComparison.CurrentCultureIgnoreCase);
        }

        static bool TryNumber(object o, out double d)
        {
            if (o is IConvertible && !(o is string || o is bool || o is char || o is DateTime))
            {
                try { d = Convert.ToDouble(o, CultureInfo.CurrentCulture); return true; }
                catch (Exception) { }
            }
            return double.TryParse(Convert.ToString(o, CultureInfo.CurrentCulture), NumberStyles.Any, CultureInfo.CurrentCulture, out d);
        }

        // Clear removes the node (subtotal) rows.
        public void Subtotal(AggregateEnum function)
        {
            if (function != AggregateEnum.Clear) return;
            rows.list.RemoveAll(r => r.IsNode);
            rows.Renumber();
            hasNodes = false;
            rows.Count = rows.Count; // re-checks the current row
        }

        // Groups the (sorted) rows: above each run of rows whose cells in columns groupFrom..groupTo are
        // equal, a node row is inserted at the given outline level, in the style "Subtotal<level>", with
        // string.Format(caption, first grouping cell) in the tree column (Tree.Column, else groupFrom).
        // The callers ask for no aggregate (None), so totalOn is not summed.
        public void Subtotal(AggregateEnum function, int level, int groupFrom, int groupTo, int totalOn, string caption)
        {
            if (function == AggregateEnum.Clear) { Subtotal(function); return; }
            int captionCol = Tree.Column >= 0 && Tree.Column < cols.Count ? Tree.Column : groupFrom;
            string lastKey = null;
            for (int i = rows.Fixed; i < rows.Count; i++)
            {
                GridRow r = rows.list[i];
                if (r.IsNode) { lastKey = null; continue; }
                var parts = new List<string>();
                for (int c = groupFrom; c <= groupTo && c < cols.Count; c++) parts.Add(Convert.ToString(ValueOf(r, c), CultureInfo.CurrentCulture));
                string key = string.Join("\u0001", parts);
                if (key == lastKey) continue;
                lastKey = key;
                GridRow node = rows.Insert(i);
                node.IsNode = true;
                node.Level = level;
                this[i, captionCol] = string.Format(CultureInfo.CurrentCulture, caption ?? "{0}", ValueOf(r, groupFrom));
                hasNodes = true;
                i++;
            }
            Changed();
        }

        // ---- hit testing -------------------------------------------------------------------------
        sealed class Geometry
        {
            public Rectangle View;
            public int[] ColX, ColW, RowY, RowH;
            public int FixedBottom, TotalWidth;
        }

        Rectangle OuterRect()
        {
            Rectangle r = ClientRectangle;
            if (borderStyle != BorderStyleEnum.None) r.Inflate(-1, -1);
            return r;
        }

        Geometry MakeLayout()
        {
            var L = new Geometry();
            Rectangle v = OuterRect();
            if (vbar.Visible) v.Width -= vbar.Width;
            if (hbar.Visible) v.Height -= hbar.Height;
            L.View = v;
            int nc = cols.Count, x = 0, last = -1;
            L.ColX = new int[nc];
            L.ColW = new int[nc];
            for (int c = 0; c < nc; c++)
            {
                L.ColX[c] = x;
                L.ColW[c] = ColWidth(c);
                x += L.ColW[c];
                if (L.ColW[c] > 0) last = c;
            }
            L.TotalWidth = x;
            if (extendLastCol && last >= 0 && x < v.Width) L.ColW[last] += v.Width - x;
            for (int c = 0; c < nc; c++) L.ColX[c] += v.Left - scrollX;
            int nr = rows.Count, def = DefaultRowHeight(), y = v.Top;
            L.RowY = new int[nr];
            L.RowH = new int[nr];
            int f = Math.Min(rows.Fixed, nr);
            for (int r = 0; r < nr; r++) L.RowH[r] = RowHeight(r, def);
            for (int r = 0; r < f; r++) { L.RowY[r] = y; y += L.RowH[r]; }
            L.FixedBottom = y;
            int top = Math.Max(f, Math.Min(topRow, nr));
            for (int r = top; r < nr; r++) { L.RowY[r] = y; y += L.RowH[r]; }
            y = L.FixedBottom;
            for (int r = top - 1; r >= f; r--) { y -= L.RowH[r]; L.RowY[r] = y; }
            return L;
        }

        int DefaultRowHeight() => styles.Normal.Font.Height + 4;

        int RowHeight(int r, int def)
        {
            GridRow rw = rows.list[r];
            if (rw.Height >= 0) return rw.Height;
            int h = Math.Max(rows.MinSize, def);
            return rows.MaxSize > 0 ? Math.Min(h, rows.MaxSize) : h;
        }

        int ColWidth(int c)
        {
            Column cl = cols.list[c];
            return !cl.Visible ? 0 : cl.Width >= 0 ? cl.Width : DefaultColWidth;
        }

        public HitTestInfo HitTest(int x, int y)
        {
            Geometry L = MakeLayout();
            if (!L.View.Contains(x, y)) return new HitTestInfo(-1, -1);
            int hr = -1, hc = -1;
            for (int r = 0; r < rows.Count; r++)
            {
                bool shown = r < rows.Fixed || L.RowY[r] >= L.FixedBottom;
                if (shown && y >= L.RowY[r] && y < L.RowY[r] + L.RowH[r]) { hr = r; break; }
                if (L.RowY[r] > L.View.Bottom) break;
            }
            for (int c = 0; c < cols.Count; c++)
                if (L.ColW[c] > 0 && x >= L.ColX[c] && x < L.ColX[c] + L.ColW[c]) { hc = c; break; }
            return new HitTestInfo(hr, hc);
        }

        // ---- painting ----------------------------------------------------------------------------
        internal void Changed()
        {
            if (initDepth > 0 || !IsHandleCreated || IsDisposed) return;
            if (!InvokeRequired) { Invalidate(); return; }
            if (invalidatePending) return;
            invalidatePending = true;
            try { BeginInvoke(new MethodInvoker(() => { invalidatePending = false; Invalidate(); })); }
            catch (Exception) { invalidatePending = false; }
        }

        public void BeginInit() => initDepth++;

        public void EndInit()
        {
            if (initDepth > 0) initDepth--;
            Changed();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                UpdateScrollBars();
                PaintGrid(e.Graphics);
            }
            catch (Exception)
            {
                // rows changed under the painter (another thread); the change repaints again
            }
            base.OnPaint(e);
        }

        void PaintGrid(Graphics g)
        {
            Geometry L = MakeLayout();
            using (var b = new SolidBrush(BackColor)) g.FillRectangle(b, ClientRectangle);
            var drawn = new HashSet<long>();
            int f = Math.Min(rows.Fixed, rows.Count);
            g.SetClip(Rectangle.FromLTRB(L.View.Left, L.FixedBottom, L.View.Right, L.View.Bottom));
            for (int r = Math.Max(topRow, f); r < rows.Count && L.RowY[r] < L.View.Bottom; r++) PaintRow(g, L, r, drawn);
            g.SetClip(Rectangle.FromLTRB(L.View.Left, L.View.Top, L.View.Right, L.FixedBottom));
            for (int r = 0; r < f; r++) PaintRow(g, L, r, drawn);
            g.ResetClip();
            if (Focused && focusRect != FocusRectEnum.None && row >= f && row < rows.Count && col >= 0 && col < cols.Count
                && L.RowY[row] >= L.FixedBottom)
            {
                Rectangle fr = selectionMode == SelectionModeEnum.Row
                    ? Rectangle.FromLTRB(L.View.Left, L.RowY[row], Math.Min(L.View.Right, L.View.Left - scrollX + Math.Max(L.TotalWidth, L.View.Width)), L.RowY[row] + L.RowH[row])
                    : new Rectangle(L.ColX[col], L.RowY[row], L.ColW[col], L.RowH[row]);
                fr.Width -= 1;
                fr.Height -= 1;
                if (focusRect == FocusRectEnum.Light) ControlPaint.DrawFocusRectangle(g, fr);
                else using (var p = new Pen(ForeColor, 2)) g.DrawRectangle(p, fr);
            }
            if (borderStyle != BorderStyleEnum.None)
                g.DrawRectangle(SystemPens.ControlDark, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            if (vbar.Visible && hbar.Visible)
                g.FillRectangle(SystemBrushes.Control, vbar.Left, hbar.Top, vbar.Width, hbar.Height);
        }

        void PaintRow(Graphics g, Geometry L, int r, HashSet<long> drawn)
        {
            for (int c = 0; c < cols.Count; c++)
            {
                if (L.ColW[c] <= 0 || L.ColX[c] >= L.View.Right || L.ColX[c] + L.ColW[c] <= L.View.Left) continue;
                MergedRange(r, c, out int r1, out int c1, out int r2, out int c2);
                if (!drawn.Add(((long)r1 << 20) | (uint)c1)) continue;
                var rect = Rectangle.FromLTRB(L.ColX[c1], L.RowY[r1], L.ColX[c2] + L.ColW[c2], L.RowY[r2] + L.RowH[r2]);
                PaintCell(g, r1, c1, rect);
            }
        }

        void PaintCell(Graphics g, int r, int c, Rectangle rect)
        {
            if (drawMode == DrawModeEnum.OwnerDraw && OwnerDrawCell != null && !printing)
            {
                var args = new OwnerDrawCellEventArgs(this, g, r, c, rect);
                try { OwnerDrawCell(this, args); }
                catch (Exception) { args.Handled = false; }
                if (args.Handled) return;
            }
            DrawCellParts(g, r, c, rect, DrawCellFlags.Background | DrawCellFlags.Content | DrawCellFlags.Border);
        }

        bool MergeRow(int r)
        {
            GridRow rw = rows.list[r];
            switch (allowMerging)
            {
                case AllowMergingEnum.All: return true;
                case AllowMergingEnum.Nodes: return rw.IsNode;
                case AllowMergingEnum.FixedOnly: return r < rows.Fixed && rw.AllowMerging;
                case AllowMergingEnum.Free:
                case AllowMergingEnum.RestrictRows: return rw.AllowMerging;
                default: return false;
            }
        }

        bool MergeCol(int r, int c)
        {
            switch (allowMerging)
            {
                case AllowMergingEnum.All: return true;
                case AllowMergingEnum.FixedOnly: return r < rows.Fixed && cols.list[c].AllowMerging;
                case AllowMergingEnum.Free:
                case AllowMergingEnum.RestrictRows: return cols.list[c].AllowMerging;
                default: return false;
            }
        }

        string MergeText(int r, int c) => Convert.ToString(this[r, c], CultureInfo.CurrentCulture) ?? string.Empty;

        // The block of equal cells that (r, c) belongs to: along the row first, else down the column.
        void MergedRange(int r, int c, out int r1, out int c1, out int r2, out int c2)
        {
            r1 = r2 = r;
            c1 = c2 = c;
            if (allowMerging == AllowMergingEnum.None || allowMerging == AllowMergingEnum.Custom) return;
            string t = MergeText(r, c);
            if (t.Length == 0) return;
            if (MergeRow(r))
            {
                while (c1 > 0 && MergeText(r, c1 - 1) == t) c1--;
                while (c2 < cols.Count - 1 && MergeText(r, c2 + 1) == t) c2++;
                if (c1 != c2) return;
            }
            if (!MergeCol(r, c)) return;
            bool isFixed = r < rows.Fixed;
            Func<int, bool> same = x => x >= 0 && x < rows.Count && (x < rows.Fixed) == isFixed && MergeCol(x, c)
                && MergeText(x, c) == t && (allowMerging != AllowMergingEnum.RestrictRows || LeftEqual(x, r, c));
            while (same(r1 - 1)) r1--;
            while (same(r2 + 1)) r2++;
        }

        bool LeftEqual(int a, int b, int c)
        {
            for (int k = 0; k < c; k++)
                if (MergeText(a, k) != MergeText(b, k)) return false;
            return true;
        }

        struct Look
        {
            public Color Back, Fore, Border;
            public Font Font;
            public TextAlignEnum Align;
            public string Format;
        }

        // A cell's look: its own style, then its row's, then its column's (not in fixed rows), then the
        // base style (Fixed, Subtotal<level>, Alternate or Normal), then the grid's colours and font.
        Look Resolve(int r, int c)
        {
            GridRow rw = rows.list[r];
            bool fixedRow = r < rows.Fixed;
            CellStyle baseStyle = fixedRow ? styles.Fixed
                : rw.IsNode ? styles["Subtotal" + rw.Level] ?? styles.Normal
                : (r - rows.Fixed) % 2 == 1 ? styles.Alternate : styles.Normal;
            CellStyle[] chain = { GetCellStyle(r, c), rw.Style, fixedRow ? null : cols.list[c].style };
            object Find(int p)
            {
                foreach (CellStyle s in chain)
                {
                    if (s == null) continue;
                    if (s == styles.Normal) return s.Get(p);
                    object v = s.Own(p, false);
                    if (v != null) return v;
                }
                return baseStyle?.Own(p, true) ?? CellStyle.Default(this, p);
            }
            return new Look
            {
                Back = (Color)Find(CellStyle.PBack),
                Fore = (Color)Find(CellStyle.PFore),
                Border = (Color)Find(CellStyle.PBorder),
                Font = (Font)Find(CellStyle.PFont),
                Align = (TextAlignEnum)Find(CellStyle.PAlign),
                Format = (string)Find(CellStyle.PFormat),
            };
        }

        bool IsSelected(int r, int c)
        {
            if (printing || highLight == HighLightEnum.Never || (highLight == HighLightEnum.WithFocus && !Focused)) return false;
            if (r != row || r < rows.Fixed) return false;
            return selectionMode == SelectionModeEnum.Row || c == col;
        }

        bool IsBoolCell(int r, int c) =>
            r >= rows.Fixed && (this[r, c] is bool || (cols.list[c].DataType == typeof(bool) && !rows.list[r].IsNode));

        string CellText(int r, int c, string format)
        {
            object v = this[r, c];
            if (v == null) return string.Empty;
            if (!string.IsNullOrEmpty(format) && v is IFormattable f) return f.ToString(format, CultureInfo.CurrentCulture);
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        internal void DrawCellParts(Graphics g, int r, int c, Rectangle rect, DrawCellFlags flags)
        {
            Look look = Resolve(r, c);
            bool sel = IsSelected(r, c);
            if (sel)
            {
                look.Back = styles.Highlight.BackColor;
                look.Fore = styles.Highlight.ForeColor;
            }
            if ((flags & DrawCellFlags.Background) != 0)
                using (var b = new SolidBrush(look.Back)) g.FillRectangle(b, rect);
            if ((flags & DrawCellFlags.Content) != 0)
            {
                if (IsBoolCell(r, c))
                {
                    int s = Math.Min(13, rect.Height - 2);
                    var box = new Rectangle(rect.Left + (rect.Width - s) / 2, rect.Top + (rect.Height - s) / 2, s, s);
                    bool on = this[r, c] is bool b && b;
                    ControlPaint.DrawCheckBox(g, box, on ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                }
                else DrawText(g, r, c, rect, look);
                if (showSort && c == sortCol && r == rows.Fixed - 1 && rect.Width > 16)
                {
                    int cx = rect.Right - 9, cy = rect.Top + rect.Height / 2;
                    Point[] tri = sortDescending
                        ? new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 3) }
                        : new[] { new Point(cx - 4, cy + 3), new Point(cx + 4, cy + 3), new Point(cx, cy - 2) };
                    using (var b = new SolidBrush(look.Fore)) g.FillPolygon(b, tri);
                }
            }
            if ((flags & DrawCellFlags.Border) != 0)
                using (var p = new Pen(look.Border))
                {
                    g.DrawLine(p, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
                    g.DrawLine(p, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
                }
        }

        void DrawText(Graphics g, int r, int c, Rectangle rect, Look look)
        {
            string text = CellText(r, c, look.Format);
            if (text.Length == 0) return;
            Rectangle rc = Rectangle.Inflate(rect, -3, 0);
            if (hasNodes && c == Tree.Column && !rows.list[r].IsNode && r >= rows.Fixed)
            {
                rc.X += Tree.Indent;
                rc.Width -= Tree.Indent;
            }
            TextAlignEnum align = look.Align;
            if (align == TextAlignEnum.General) align = IsNumber(this[r, c]) ? TextAlignEnum.RightCenter : TextAlignEnum.LeftCenter;
            using (var sf = new StringFormat())
            using (var b = new SolidBrush(look.Fore))
            {
                sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = align == TextAlignEnum.CenterCenter ? StringAlignment.Center
                             : align == TextAlignEnum.RightCenter ? StringAlignment.Far : StringAlignment.Near;
                sf.Trimming = StringTrimming.EllipsisCharacter;
                if (rect.Height < 2 * look.Font.Height) sf.FormatFlags |= StringFormatFlags.NoWrap;
                g.DrawString(text, look.Font, b, rc, sf);
            }
        }

        static bool IsNumber(object v) =>
            v is int || v is long || v is short || v is double || v is float || v is decimal || v is uint || v is ulong || v is byte;

        // ---- scrolling ---------------------------------------------------------------------------
        void UpdateScrollBars()
        {
            Rectangle outer = OuterRect();
            int f = Math.Min(rows.Fixed, rows.Count), def = DefaultRowHeight(), fixedH = 0, scrollH = 0, totalW = 0;
            for (int r = 0; r < rows.Count; r++)
            {
                if (r < f) fixedH += RowHeight(r, def);
                else scrollH += RowHeight(r, def);
            }
            for (int c = 0; c < cols.Count; c++) totalW += ColWidth(c);
            bool allowV = scrollBars == ScrollBars.Vertical || scrollBars == ScrollBars.Both;
            bool allowH = scrollBars == ScrollBars.Horizontal || scrollBars == ScrollBars.Both;
            int vw = SystemInformation.VerticalScrollBarWidth, hh = SystemInformation.HorizontalScrollBarHeight;
            bool needV = false, needH = false;
            for (int pass = 0; pass < 2; pass++)
            {
                needV = allowV && fixedH + scrollH > outer.Height - (needH ? hh : 0);
                needH = allowH && totalW > outer.Width - (needV ? vw : 0);
            }
            int availW = outer.Width - (needV ? vw : 0), availH = outer.Height - (needH ? hh : 0);
            int scrollCount = rows.Count - f;
            int fit = 0;
            for (int r = rows.Count - 1, h = 0; r >= f; r--)
            {
                h += RowHeight(r, def);
                if (h > availH - fixedH) break;
                fit++;
            }
            fit = Math.Max(1, fit);
            if (needV)
            {
                topRow = Math.Max(f, Math.Min(topRow, f + scrollCount - fit));
                SetBar(vbar, scrollCount - 1, fit, topRow - f, new Rectangle(outer.Right - vw, outer.Top, vw, availH));
            }
            else topRow = f;
            if (needH)
            {
                scrollX = Math.Max(0, Math.Min(scrollX, totalW - availW));
                SetBar(hbar, totalW - 1, Math.Max(1, availW), scrollX, new Rectangle(outer.Left, outer.Bottom - hh, availW, hh));
            }
            else scrollX = 0;
            if (vbar.Visible != needV) vbar.Visible = needV;
            if (hbar.Visible != needH) hbar.Visible = needH;
        }

        static void SetBar(ScrollBar bar, int max, int large, int value, Rectangle bounds)
        {
            if (bar.Maximum != max) bar.Maximum = Math.Max(0, max);
            if (bar.LargeChange != large) bar.LargeChange = large;
            bar.SmallChange = 1;
            value = Math.Max(0, Math.Min(value, bar.Maximum));
            if (bar.Value != value) bar.Value = value;
            if (bar.Bounds != bounds) bar.Bounds = bounds;
        }

        void EnsureVisible(int r)
        {
            int f = rows.Fixed;
            if (r < f || r >= rows.Count) return;
            topRow = Math.Max(topRow, f);
            if (r < topRow) { topRow = r; return; }
            Rectangle v = OuterRect();
            int def = DefaultRowHeight(), avail = v.Height - (hbar.Visible ? hbar.Height : 0);
            for (int i = 0; i < f && i < rows.Count; i++) avail -= RowHeight(i, def);
            int h = 0;
            for (int i = r; i >= topRow; i--)
            {
                h += RowHeight(i, def);
                if (h > avail) { topRow = i + 1; break; }
            }
            topRow = Math.Min(topRow, r);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            topRow = Math.Max(rows.Fixed, topRow - Math.Sign(e.Delta) * 3);
            Invalidate();
            base.OnMouseWheel(e);
        }

        // ---- mouse and keyboard ------------------------------------------------------------------
        int ResizeColAt(int x, int y)
        {
            if (AllowResizing == AllowResizingEnum.None || rows.Fixed == 0) return -1;
            Geometry L = MakeLayout();
            if (y < L.View.Top || y >= L.FixedBottom) return -1;
            for (int c = cols.Count - 1; c >= 0; c--)
                if (L.ColW[c] > 0 && Math.Abs(x - (L.ColX[c] + L.ColW[c])) <= 3) return c;
            return -1;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (CanFocus) Focus();
            if (e.Button == MouseButtons.Left)
            {
                resizeCol = ResizeColAt(e.X, e.Y);
                if (resizeCol >= 0)
                {
                    resizeStartX = e.X;
                    resizeStartWidth = ColWidth(resizeCol);
                    Capture = true;
                }
                else
                {
                    HitTestInfo ht = HitTest(e.X, e.Y);
                    if (ht.Row >= 0 && ht.Row < rows.Fixed) headerDownCol = ht.Column;
                    else if (ht.Row >= 0)
                    {
                        row = ht.Row;
                        if (ht.Column >= 0) col = ht.Column;
                        if (ht.Column >= 0) ToggleBool(ht.Row, ht.Column);
                        Invalidate();
                    }
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (resizeCol >= 0)
            {
                cols.list[resizeCol].Width = Math.Max(0, resizeStartWidth + e.X - resizeStartX);
                Update();
            }
            else if (e.Button == MouseButtons.None)
            {
                bool onBorder = ResizeColAt(e.X, e.Y) >= 0;
                if (onBorder && savedCursor == null) { savedCursor = Cursor; Cursor = Cursors.VSplit; }
                else if (!onBorder && savedCursor != null) { Cursor = savedCursor; savedCursor = null; }
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (resizeCol >= 0)
            {
                int c = resizeCol;
                resizeCol = -1;
                Capture = false;
                AfterResizeColumn?.Invoke(this, new RowColEventArgs());
            }
            else if (headerDownCol >= 0 && e.Button == MouseButtons.Left)
            {
                int c = headerDownCol;
                headerDownCol = -1;
                HitTestInfo ht = HitTest(e.X, e.Y);
                if (ht.Column == c && ht.Row >= 0 && ht.Row < rows.Fixed && AllowSorting != AllowSortingEnum.None)
                {
                    bool desc = c == sortCol && !sortDescending;
                    Sort(desc ? SortFlags.Descending : SortFlags.Ascending, c);
                    AfterSort?.Invoke(this, new SortColEventArgs(c));
                }
            }
            base.OnMouseUp(e);
        }

        void ToggleBool(int r, int c)
        {
            if (!AllowEditing || !cols.list[c].AllowEditing || !IsBoolCell(r, c)) return;
            this[r, c] = !(this[r, c] is bool b && b);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right:
                case Keys.PageUp: case Keys.PageDown: case Keys.Home: case Keys.End:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            int first = rows.Fixed, last = rows.Count - 1, page = Math.Max(1, vbar.LargeChange);
            int r = row < first ? first - 1 : row;
            switch (e.KeyCode)
            {
                case Keys.Up: r--; break;
                case Keys.Down: r++; break;
                case Keys.PageUp: r -= page; break;
                case Keys.PageDown: r += page; break;
                case Keys.Home: r = first; break;
                case Keys.End: r = last; break;
                case Keys.Left: MoveCol(-1); e.Handled = true; break;
                case Keys.Right: MoveCol(1); e.Handled = true; break;
                case Keys.Space:
                    if (row >= first && col >= 0 && IsBoolCell(row, col)) { ToggleBool(row, col); e.SuppressKeyPress = e.Handled = true; }
                    break;
            }
            if (last >= first && r != (row < first ? first - 1 : row))
            {
                Row = Math.Max(first, Math.Min(last, r));
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        void MoveCol(int step)
        {
            for (int c = col + step; c >= 0 && c < cols.Count; c += step)
            {
                if (ColWidth(c) <= 0) continue;
                col = c;
                Geometry L = MakeLayout();
                if (L.ColX[c] < L.View.Left) scrollX -= L.View.Left - L.ColX[c];
                else if (L.ColX[c] + L.ColW[c] > L.View.Right) scrollX += Math.Min(L.ColX[c] - L.View.Left, L.ColX[c] + L.ColW[c] - L.View.Right);
                Invalidate();
                return;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || AutoSearch == AutoSearchEnum.None || char.IsControl(e.KeyChar)) return;
            DateTime now = DateTime.Now;
            if ((now - lastSearchKey).TotalSeconds > AutoSearchDelay) searchText = string.Empty;
            lastSearchKey = now;
            searchText += e.KeyChar;
            int c = col >= 0 && col < cols.Count ? col : 0;
            for (int r = rows.Fixed; r < rows.Count && c < cols.Count; r++)
            {
                if (CellText(r, c, null).StartsWith(searchText, StringComparison.CurrentCultureIgnoreCase))
                {
                    Row = r;
                    e.Handled = true;
                    return;
                }
            }
        }

        protected override void OnGotFocus(EventArgs e) { Invalidate(); base.OnGotFocus(e); }
        protected override void OnLostFocus(EventArgs e) { Invalidate(); base.OnLostFocus(e); }

        // ---- saving and printing -----------------------------------------------------------------
        // Writes the cells as comma-separated text, one line a row (the fixed rows too when asked).
        public void SaveGrid(string fileName, FileFormatEnum format, bool includeFixedCells)
        {
            var sb = new StringBuilder();
            for (int r = includeFixedCells ? 0 : Math.Min(rows.Fixed, rows.Count); r < rows.Count; r++)
            {
                var fields = new List<string>();
                for (int c = 0; c < cols.Count; c++)
                {
                    string t = CellText(r, c, Resolve(r, c).Format);
                    fields.Add(t.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0 ? "\"" + t.Replace("\"", "\"\"") + "\"" : t);
                }
                sb.Append(string.Join(",", fields)).Append("\r\n");
            }
            File.WriteAllText(fileName, sb.ToString(), Encoding.UTF8);
        }

        public void PrintGrid(string docName, PrintGridFlags flags) => PrintGrid(docName, flags, null, null);

        // Prints the visible columns (scaled down to the page width when wider), the fixed rows on top
        // of every page, the header above and the footer and page number below.
        public void PrintGrid(string docName, PrintGridFlags flags, string header, string footer)
        {
            PrintDocument doc = PrintParameters.PrintDocument;
            doc.DocumentName = docName;
            printHeader = header;
            printFooter = footer;
            try
            {
                if ((flags & PrintGridFlags.ShowPreviewDialog) != 0)
                {
                    using (var dlg = new PrintPreviewDialog { Document = doc })
                        dlg.ShowDialog(FindForm());
                }
                else if ((flags & PrintGridFlags.ShowPrintDialog) != 0)
                {
                    using (var dlg = new PrintDialog { Document = doc, UseEXDialog = true })
                        if (dlg.ShowDialog(FindForm()) == DialogResult.OK) doc.Print();
                }
                else doc.Print();
            }
            catch (Exception ex) when (ex is InvalidPrinterException || ex is Win32Exception || ex is InvalidOperationException)
            {
                MessageBox.Show(FindForm(), ex.Message, docName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        void PrintPageHandler(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle m = e.MarginBounds;
            printPage++;
            float top = m.Top, bottom = m.Bottom;
            using (var bold = new Font(Font, FontStyle.Bold))
            {
                float lh = bold.GetHeight(g);
                if (!string.IsNullOrEmpty(printHeader)) { g.DrawString(printHeader, bold, Brushes.Black, m.Left, top); top += lh * 1.5f; }
                bottom -= lh * 1.5f;
                if (!string.IsNullOrEmpty(printFooter)) g.DrawString(printFooter, Font, Brushes.Black, m.Left, bottom + lh * 0.5f);
                string pageNo = printPage.ToString(CultureInfo.CurrentCulture);
                g.DrawString(pageNo, Font, Brushes.Black, m.Right - g.MeasureString(pageNo, Font).Width, bottom + lh * 0.5f);
            }
            var visible = Enumerable.Range(0, cols.Count).Where(c => ColWidth(c) > 0).ToList();
            int total = Math.Max(1, visible.Sum(c => ColWidth(c))), def = DefaultRowHeight(), f = Math.Min(rows.Fixed, rows.Count);
            float scale = Math.Min(1f, m.Width / (float)total);
            GraphicsState state = g.Save();
            g.TranslateTransform(m.Left, top);
            g.ScaleTransform(scale, scale);
            float limit = (bottom - top) / scale;
            int y = 0;
            printing = true;
            try
            {
                for (int r = 0; r < f; r++) y = PrintRow(g, r, y, visible, def);
                int next = printRow;
                while (next < rows.Count && (next == printRow || y + RowHeight(next, def) <= limit))
                    y = PrintRow(g, next++, y, visible, def);
                printRow = next;
                g.DrawRectangle(Pens.Gray, 0, 0, total - 1, y - 1);
            }
            finally
            {
                printing = false;
                g.Restore(state);
            }
            e.HasMorePages = printRow < rows.Count;
        }

        int PrintRow(Graphics g, int r, int y, List<int> visible, int def)
        {
            int h = RowHeight(r, def), x = 0;
            foreach (int c in visible)
            {
                int w = ColWidth(c);
                DrawCellParts(g, r, c, new Rectangle(x, y, w, h), DrawCellFlags.Background | DrawCellFlags.Content | DrawCellFlags.Border);
                x += w;
            }
            return y + h;
        }
    }

    // PrintParameters: the document PrintGrid prints with (its name and printer settings can be changed
    // in a BeginPrint handler).
    public class GridPrinter
    {
        internal GridPrinter() { PrintDocument = new PrintDocument(); }
        public PrintDocument PrintDocument { get; }
    }
}

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    public enum BorderStyleEnum { None, FixedSingle }
}
