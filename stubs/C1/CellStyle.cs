// Stand-in for ComponentOne's C1FlexGrid cell styles, written from the callers in src/ (not from the
// maker's code or documentation): CellStyle, its Border, and the CellStyleCollection a grid paints with.
//
// CellStyleCollection string format (the ".Styles" strings in the forms' .resx files): entries
//     StyleName{Key:Value;Key:Value;...}
// separated by tabs or new lines. Keys (case-insensitive, all optional):
//     Parent     name of the style this one inherits unset values from (default: Normal)
//     BackColor  a colour: a name (White, Control, LightYellow), "r, g, b" or "#RRGGBB"
//     ForeColor  a colour, as above
//     Font       as Font's converter writes it: Tahoma, 9.75pt, style=Bold
//     TextAlign  General, LeftCenter, CenterCenter or RightCenter
//     Format     a .NET format string for numbers and dates, e.g. "#,##0.00"
//     Border     the colour of the grid lines of cells in this style
//     Display    TextOnly or Stack
// A value may be written in double quotes; inside them \" \\ \t \n stand for ", \, tab, new line.
// Example:  Normal{BackColor:White;Font:Tahoma, 9pt;}	Fixed{BackColor:Control;TextAlign:CenterCenter;}
//           Buy{ForeColor:Blue;}	Sell{Parent:Buy;ForeColor:Red;}
// Styles that always exist: Normal, Fixed, Alternate, Highlight, GrandTotal, Subtotal0, Subtotal1.
// Two older spellings found in the designer code are read too, as far as they carry colours: the XML
// form (<Style Name=".." BackColor=".." ForeColor=".."/>, <Fixed .../>) and the comma form
// ("10,Normal,,0,LightYellow,ControlText,...;" — name, then back and fore colour after the "0" field).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Xml;

namespace C1.Win.C1FlexGrid
{
    public enum TextAlignEnum { General, LeftCenter, CenterCenter, RightCenter }

    public enum DisplayEnum { TextOnly, Stack }

    public enum CellStyleEnum { GrandTotal, Subtotal0, Subtotal1 }

    public class CellStyle
    {
        internal const int PBack = 0, PFore = 1, PFont = 2, PAlign = 3, PFormat = 4, PDisplay = 5, PBorder = 6;
        internal readonly object[] values = new object[7];
        internal readonly string name;
        internal CellStyleCollection coll;   // the collection holding it (named styles)
        internal C1FlexGrid grid;            // the grid owning it (a column's own style)
        internal CellStyle parent;

        internal CellStyle(string name, CellStyleCollection coll, C1FlexGrid grid)
        {
            this.name = name;
            this.coll = coll;
            this.grid = grid;
            Border = new CellBorder(this);
        }

        C1FlexGrid Grid => coll != null ? coll.grid : grid;
        bool IsRoot => coll != null && ReferenceEquals(coll.Normal, this);
        internal CellStyle Parent => parent ?? (IsRoot ? null : (coll ?? grid?.Styles)?.Normal);

        // The value set on this style or the styles it inherits from; withRoot=false stops before Normal,
        // so that a row's or column's style only overrides what it really sets.
        internal object Own(int p, bool withRoot)
        {
            int guard = 0;
            for (CellStyle s = this; s != null && guard++ < 32; s = s.Parent)
            {
                if (!withRoot && s.IsRoot) break;
                if (s.values[p] != null) return s.values[p];
            }
            return null;
        }

        internal object Get(int p) => Own(p, true) ?? Default(Grid, p);

        internal static object Default(C1FlexGrid g, int p)
        {
            switch (p)
            {
                case PBack: return g != null ? g.BackColor : SystemColors.Window;
                case PFore: return g != null ? g.ForeColor : SystemColors.WindowText;
                case PFont: return g != null ? g.Font : System.Windows.Forms.Control.DefaultFont;
                case PAlign: return TextAlignEnum.General;
                case PDisplay: return DisplayEnum.TextOnly;
                case PBorder: return Color.FromArgb(200, 200, 200);
                default: return null;
            }
        }

        internal void Set(int p, object v)
        {
            values[p] = v;
            Grid?.Changed();
        }

        public Color BackColor { get => (Color)Get(PBack); set => Set(PBack, value); }
        public Color ForeColor { get => (Color)Get(PFore); set => Set(PFore, value); }
        public Font Font { get => (Font)Get(PFont); set => Set(PFont, value); }
        public TextAlignEnum TextAlign { get => (TextAlignEnum)Get(PAlign); set => Set(PAlign, value); }
        public string Format { get => (string)Get(PFormat); set => Set(PFormat, value); }
        public DisplayEnum Display { get => (DisplayEnum)Get(PDisplay); set => Set(PDisplay, value); }
        public CellBorder Border { get; }

        internal void Apply(Dictionary<string, string> props)
        {
            foreach (var kv in props)
            {
                string v = kv.Value;
                switch (kv.Key.ToLowerInvariant())
                {
                    case "parent": if (coll != null && coll[v] != null && coll[v] != this) parent = coll[v]; break;
                    case "backcolor": values[PBack] = InfoText.ParseColor(v) ?? values[PBack]; break;
                    case "forecolor": values[PFore] = InfoText.ParseColor(v) ?? values[PFore]; break;
                    case "border": values[PBorder] = InfoText.ParseColor(v) ?? values[PBorder]; break;
                    case "font": values[PFont] = InfoText.ParseFont(v) ?? values[PFont]; break;
                    case "format": values[PFormat] = v.Length > 0 ? v : null; break;
                    case "textalign":
                        if (Enum.TryParse(v, true, out TextAlignEnum a)) values[PAlign] = a;
                        break;
                    case "display":
                        if (Enum.TryParse(v, true, out DisplayEnum d)) values[PDisplay] = d;
                        break;
                }
            }
        }
    }

    public class CellBorder
    {
        readonly CellStyle style;
        internal CellBorder(CellStyle style) { this.style = style; }
        public Color Color { get => (Color)style.Get(CellStyle.PBorder); set => style.Set(CellStyle.PBorder, value); }
    }

    public class CellStyleCollection
    {
        readonly Dictionary<string, CellStyle> map = new Dictionary<string, CellStyle>(StringComparer.OrdinalIgnoreCase);
        internal C1FlexGrid grid;

        public CellStyleCollection(string styles)
        {
            Add("Normal");
            CellStyle s = Add("Fixed");
            s.values[CellStyle.PBack] = SystemColors.Control;
            s.values[CellStyle.PFore] = SystemColors.ControlText;
            s.values[CellStyle.PAlign] = TextAlignEnum.CenterCenter;
            s.values[CellStyle.PBorder] = SystemColors.ControlDark;
            Add("Alternate");
            s = Add("Highlight");
            s.values[CellStyle.PBack] = SystemColors.Highlight;
            s.values[CellStyle.PFore] = SystemColors.HighlightText;
            s = Add("GrandTotal");
            s.values[CellStyle.PBack] = Color.Black;
            s.values[CellStyle.PFore] = Color.White;
            s = Add("Subtotal0");
            s.values[CellStyle.PBack] = Color.DimGray;
            s.values[CellStyle.PFore] = Color.White;
            s = Add("Subtotal1");
            s.values[CellStyle.PBack] = Color.DarkGray;
            s.values[CellStyle.PFore] = Color.White;
            try { Parse(styles ?? string.Empty); }
            catch (Exception) { /* a malformed string leaves the default styles */ }
        }

        public CellStyle Normal => this["Normal"];
        public CellStyle Fixed => this["Fixed"];
        public CellStyle Alternate => this["Alternate"];
        public CellStyle Highlight => this["Highlight"];

        public CellStyle this[string name] => name != null && map.TryGetValue(name, out CellStyle s) ? s : null;
        public CellStyle this[CellStyleEnum style] => this[style.ToString()];

        // Adding a name that exists returns the existing style (forms re-add their styles on every refresh).
        public CellStyle Add(string name) => Add(name, null);

        public CellStyle Add(string name, CellStyle basedOn)
        {
            if (!map.TryGetValue(name, out CellStyle s))
            {
                s = new CellStyle(name, this, null);
                map[name] = s;
            }
            if (basedOn != null && basedOn != s) s.parent = basedOn;
            grid?.Changed();
            return s;
        }

        void Parse(string text)
        {
            string t = text.Trim();
            if (t.Length == 0) return;
            if (t[0] == '<') { ParseXml(t); return; }
            if (t.IndexOf('{') >= 0)
            {
                foreach (var entry in InfoText.Parse(t, 0))
                    if (entry.Key.Length > 0) Add(entry.Key).Apply(entry.Value);
                return;
            }
            foreach (string item in t.Split(';'))
            {
                string[] f = item.Split(',');
                if (f.Length < 3 || f[1].Trim().Length == 0) continue;
                int k = Array.FindIndex(f, 2, x => x.Trim() == "0");
                var props = new Dictionary<string, string>();
                if (k > 0 && k + 1 < f.Length) props["BackColor"] = f[k + 1];
                if (k > 0 && k + 2 < f.Length) props["ForeColor"] = f[k + 2];
                Add(f[1].Trim()).Apply(props);
            }
        }

        void ParseXml(string text)
        {
            var doc = new XmlDocument();
            doc.LoadXml(text);
            foreach (XmlElement e in doc.GetElementsByTagName("*"))
            {
                string name = e.LocalName == "Style" ? e.GetAttribute("Name") : e.LocalName;
                if (name.Length == 0 || !(e.LocalName == "Style" || e.HasAttribute("Parent"))) continue;
                var props = new Dictionary<string, string>();
                foreach (string key in new[] { "BackColor", "ForeColor", "TextAlign" })
                    if (e.HasAttribute(key)) props[key] = e.GetAttribute(key);
                Add(name).Apply(props);
            }
        }
    }

    // The small "key{Name:value;...}" reader shared by CellStyleCollection and C1FlexGrid.ColumnInfo.
    internal static class InfoText
    {
        internal static List<KeyValuePair<string, Dictionary<string, string>>> Parse(string s, int pos)
        {
            var list = new List<KeyValuePair<string, Dictionary<string, string>>>();
            while (pos < s.Length)
            {
                int open = s.IndexOf('{', pos);
                if (open < 0) break;
                string head = s.Substring(pos, open - pos).Trim();
                var props = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                int i = open + 1;
                while (i < s.Length && s[i] != '}')
                {
                    int colon = s.IndexOf(':', i);
                    int close = s.IndexOf('}', i);
                    if (colon < 0 || (close >= 0 && close < colon)) { i = close < 0 ? s.Length : close; break; }
                    string key = s.Substring(i, colon - i).Trim();
                    i = colon + 1;
                    while (i < s.Length && s[i] == ' ') i++;
                    var sb = new StringBuilder();
                    bool quoted = i < s.Length && s[i] == '"';
                    if (quoted)
                    {
                        for (i++; i < s.Length && s[i] != '"'; i++)
                        {
                            if (s[i] == '\\' && i + 1 < s.Length)
                            {
                                char c = s[++i];
                                sb.Append(c == 'n' ? '\n' : c == 't' ? '\t' : c == 'r' ? '\r' : c);
                            }
                            else sb.Append(s[i]);
                        }
                        i++;
                    }
                    while (i < s.Length && s[i] != ';' && s[i] != '}')
                    {
                        if (!quoted) sb.Append(s[i]);
                        i++;
                    }
                    if (i < s.Length && s[i] == ';') i++;
                    props[key] = quoted ? sb.ToString() : sb.ToString().Trim();
                }
                list.Add(new KeyValuePair<string, Dictionary<string, string>>(head, props));
                pos = i + 1;
            }
            return list;
        }

        internal static string Quote(string v)
        {
            var sb = new StringBuilder("\"");
            foreach (char c in v)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\t': sb.Append("\\t"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.Append('"').ToString();
        }

        internal static object ParseColor(string v)
        {
            v = v.Trim();
            if (v.StartsWith("Color [", StringComparison.Ordinal)) v = v.Substring(7).TrimEnd(']');
            if (v.Length == 0 || v.StartsWith("Color.", StringComparison.Ordinal)) return null;
            try
            {
                if (v[0] == '#') return ColorTranslator.FromHtml(v);
                if (char.IsDigit(v[0]) && v.IndexOf(',') < 0) v = v.Replace(' ', ',');
                return (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromInvariantString(v);
            }
            catch (Exception) { return null; }
        }

        internal static Font ParseFont(string v)
        {
            try { return (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromInvariantString(v); }
            catch (Exception) { return null; }
        }
    }
}
