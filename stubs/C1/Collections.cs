// Stand-in for ComponentOne's C1FlexGrid rows, columns, ranges, event arguments and enumerations,
// written from the callers in src/ (not from the maker's code or documentation).
using System;
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    public enum AllowDraggingEnum { None }
    // How equal neighbouring cells merge into one: None and Custom never; Free in rows and columns whose
    // AllowMerging is set; RestrictRows the same, but a column's cells merge down only where the cells
    // left of them do too; FixedOnly like Free in the fixed rows only; Nodes in subtotal (node) rows
    // only, whatever their flags; All everywhere, whatever the flags.
    public enum AllowMergingEnum { None, Free, RestrictRows, FixedOnly, Nodes, All, Custom }
    public enum AllowResizingEnum { Columns, None }
    public enum AllowSortingEnum { ByColumn, None }
    public enum AutoSearchEnum { None, FromTop }
    public enum FocusRectEnum { Light, Heavy, None }
    public enum HighLightEnum { WithFocus, Always, Never }
    public enum SelectionModeEnum { Cell, Row }
    public enum DrawModeEnum { Normal, OwnerDraw }
    public enum AggregateEnum { None, Clear }
    public enum FileFormatEnum { TextComma }
    [Flags] public enum SortFlags { Ascending = 1, Descending = 2 }
    [Flags] public enum PrintGridFlags { ShowPrintDialog = 1, ShowPreviewDialog = 2 }
    [Flags] public enum DrawCellFlags { Background = 1, Border = 2, Content = 4 }

    public delegate void SortColEventHandler(object sender, SortColEventArgs e);
    public delegate void RowColEventHandler(object sender, RowColEventArgs e);
    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);

    public class SortColEventArgs : EventArgs
    {
        public SortColEventArgs(int col) { Col = col; }
        public int Col { get; }
    }

    // Raised by AfterResizeColumn (the callers only need to know that a column was resized).
    public class RowColEventArgs : EventArgs
    {
        internal RowColEventArgs() { }
    }

    public class OwnerDrawCellEventArgs : EventArgs
    {
        readonly C1FlexGrid grid;
        internal OwnerDrawCellEventArgs(C1FlexGrid grid, Graphics g, int row, int col, Rectangle bounds)
        {
            this.grid = grid; Graphics = g; Row = row; Col = col; Bounds = bounds;
        }
        public Graphics Graphics { get; }
        public int Row { get; }
        internal int Col { get; }
        public Rectangle Bounds { get; }
        public bool Handled { get; set; }
        // Draws the chosen parts of the cell as the grid would have.
        public void DrawCell(DrawCellFlags flags) => grid.DrawCellParts(Graphics, Row, Col, Bounds, flags);
    }

    public class HitTestInfo
    {
        internal HitTestInfo(int row, int col) { Row = row; Column = col; }
        public int Row { get; }
        public int Column { get; }
    }

    // A rectangle of cells; setting Style gives every cell in it that style (null clears it).
    public struct CellRange
    {
        readonly C1FlexGrid grid;
        readonly int r1, c1, r2, c2;
        internal CellRange(C1FlexGrid grid, int r1, int c1, int r2, int c2)
        {
            this.grid = grid;
            this.r1 = Math.Min(r1, r2); this.r2 = Math.Max(r1, r2);
            this.c1 = Math.Min(c1, c2); this.c2 = Math.Max(c1, c2);
        }
        public CellStyle Style
        {
            set
            {
                for (int r = r1; r <= r2; r++)
                    for (int c = c1; c <= c2; c++)
                        grid?.SetCellStyle(r, c, value);
            }
        }
    }

    // Outline settings: node (subtotal) captions go in Column; the other rows' text there is indented.
    public class GridTree
    {
        readonly C1FlexGrid grid;
        int column = -1, indent = 12;
        internal GridTree(C1FlexGrid grid) { this.grid = grid; }
        public int Column { get => column; set { column = value; grid.Changed(); } }
        public int Indent { get => indent; set { indent = value; grid.Changed(); } }
    }

    public class Row
    {
        internal readonly C1FlexGrid grid;
        internal int index;
        internal object[] data = new object[0];
        internal CellStyle[] cellStyles;
        CellStyle style;
        bool allowMerging;
        int height = -1;

        internal Row(C1FlexGrid grid) { this.grid = grid; }

        public object this[int col] { get => grid[index, col]; set => grid[index, col] = value; }
        public object this[string col] { get => grid[index, col]; set => grid[index, col] = value; }
        public CellStyle Style { get => style; set { style = value; grid.Changed(); } }
        public bool AllowMerging { get => allowMerging; set { allowMerging = value; grid.Changed(); } }
        public bool IsNode { get; internal set; }
        public object UserData { get; set; }
        // Height in pixels; -1 uses the grid's default (the font's height within Rows.MinSize/MaxSize).
        public int Height { get => height; set { height = value; grid.Changed(); } }
        internal int Level;
    }

    public class RowCollection
    {
        readonly C1FlexGrid grid;
        internal readonly List<Row> list = new List<Row>();
        int fixedRows = 1, minSize, maxSize;

        internal RowCollection(C1FlexGrid grid) { this.grid = grid; }

        public int Count
        {
            get => list.Count;
            set
            {
                value = Math.Max(0, value);
                if (value < list.Count) list.RemoveRange(value, list.Count - value);
                while (list.Count < value) list.Add(new Row(grid) { index = list.Count });
                grid.RowsChanged();
            }
        }
        public int Fixed { get => fixedRows; set { fixedRows = Math.Max(0, value); grid.RowsChanged(); } }
        public int MinSize { get => minSize; set { minSize = value; grid.Changed(); } }
        public int MaxSize { get => maxSize; set { maxSize = value; grid.Changed(); } }
        public Row this[int index] => list[index];

        public Row Add() => Insert(list.Count);

        public Row Insert(int index)
        {
            var row = new Row(grid);
            list.Insert(index, row);
            Renumber();
            grid.RowsChanged();
            return row;
        }

        public void Remove(int index)
        {
            list.RemoveAt(index);
            Renumber();
            grid.RowsChanged();
        }

        internal void Renumber()
        {
            for (int i = 0; i < list.Count; i++) list[i].index = i;
        }
    }

    public class Column
    {
        internal readonly C1FlexGrid grid;
        internal int index;
        internal CellStyle style;
        string name = string.Empty, caption = string.Empty;
        int width = -1;
        bool visible = true, allowMerging;

        internal Column(C1FlexGrid grid) { this.grid = grid; }

        public string Name { get => name; set => name = value ?? string.Empty; }
        // The text of the column's header (row 0 when the grid has fixed rows).
        public string Caption { get => caption; set { caption = value ?? string.Empty; grid.Changed(); } }
        // Width in pixels; -1 uses the grid's default width.
        public int Width { get => width; set { width = value; grid.Changed(); } }
        public bool Visible { get => visible; set { visible = value; grid.Changed(); } }
        public int Index => index;
        // The grid holds its own data (it is not bound), so a column's data index is its index.
        public int DataIndex => index;
        public CellStyle Style
        {
            get => style ?? (style = new CellStyle(null, null, grid));
            set { style = value; grid.Changed(); }
        }
        // Boolean cells of an editable column are toggled by a click or the space bar.
        public bool AllowEditing { get; set; } = true;
        public bool AllowMerging { get => allowMerging; set { allowMerging = value; grid.Changed(); } }
        // When set (through ColumnInfo), values stored in the column are converted to this type.
        internal Type DataType { get; set; }

        internal void Reset()
        {
            name = caption = string.Empty;
            width = -1;
            visible = true;
            AllowEditing = true;
            DataType = null;
            if (style != null) style.values[CellStyle.PAlign] = style.values[CellStyle.PFormat] = null;
        }
    }

    public class ColumnCollection
    {
        readonly C1FlexGrid grid;
        internal readonly List<Column> list = new List<Column>();

        internal ColumnCollection(C1FlexGrid grid) { this.grid = grid; }

        public int Count
        {
            get => list.Count;
            set
            {
                value = Math.Max(0, value);
                if (value < list.Count) list.RemoveRange(value, list.Count - value);
                while (list.Count < value) list.Add(new Column(grid) { index = list.Count });
                foreach (Row r in grid.Rows.list)
                {
                    if (r.data.Length > value) Array.Resize(ref r.data, value);
                    if (r.cellStyles != null && r.cellStyles.Length > value) Array.Resize(ref r.cellStyles, value);
                }
                grid.Changed();
            }
        }

        public Column this[int index] => list[index];

        // Columns by Name, ignoring case; null when no column has that name.
        public Column this[string name]
        {
            get
            {
                int i = IndexOf(name);
                return i < 0 ? null : list[i];
            }
        }

        internal int IndexOf(string name)
        {
            for (int i = 0; i < list.Count; i++)
                if (string.Equals(list[i].Name, name, StringComparison.OrdinalIgnoreCase)) return i;
            return -1;
        }
    }
}
