// Stand-in for FarPoint Spread for Windows Forms: saving and opening a workbook as XML (its own plain
// format), written from the project's callers; not the maker's code.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Linq;
using FarPoint.Win.Spread.CellType;
using GrapeCity.Win.Spread.InputMan.CellType;

namespace FarPoint.Win.Spread
{
    internal static class SpreadXml
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static XElement Value(string name, object v)
        {
            if (v == null) return null;
            var t = v.GetType();
            if (v is Color c) return new XElement(name, new XAttribute("type", "Color"), c.ToArgb().ToString(Inv));
            if (Type.GetTypeCode(t) == TypeCode.Object && t.IsSerializable)
                using (var m = new MemoryStream()) { new BinaryFormatter().Serialize(m, v); return new XElement(name, new XAttribute("type", t.AssemblyQualifiedName), Convert.ToBase64String(m.ToArray())); }
            if (!(v is IConvertible) || Type.GetTypeCode(t) == TypeCode.Object || v is DBNull) return null;
            return new XElement(name, new XAttribute("type", t.FullName), Convert.ToString(v, Inv));
        }
        static object Read(XElement e)
        {
            if (e == null) return null;
            string type = (string)e.Attribute("type");
            if (type == "Color") return Color.FromArgb(int.Parse(e.Value, Inv));
            var t = Type.GetType(type);
            if (t != null && Type.GetTypeCode(t) == TypeCode.Object) return new BinaryFormatter().Deserialize(new MemoryStream(Convert.FromBase64String(e.Value)));
            return t == null ? e.Value : t.IsEnum ? Enum.Parse(t, e.Value) : Convert.ChangeType(e.Value, t, Inv);
        }
        static XElement Style(StyleInfo s)
        {
            var x = new XElement("Style");
            if (s.ha.HasValue) x.SetAttributeValue("ha", s.ha); if (s.va.HasValue) x.SetAttributeValue("va", s.va);
            if (s.locked.HasValue) x.SetAttributeValue("locked", s.locked); if (s.back.HasValue) x.SetAttributeValue("back", s.back.Value.ToArgb());
            if (s.fore.HasValue) x.SetAttributeValue("fore", s.fore.Value.ToArgb()); if (s.indent.HasValue) x.SetAttributeValue("indent", s.indent);
            if (s.font != null) x.SetAttributeValue("font", new FontConverter().ConvertToInvariantString(s.font));
            x.Add(CellType(s.cellType));
            return x.HasAttributes || x.HasElements ? x : null;
        }
        // A cell type as one of the stand-in's own (general, number, integer number) with the settings its text is made with.
        static XElement CellType(ICellType t)
        {
            var n = t as NumberCellType; var g = t as GcNumberCellType;
            if (n == null && g == null && !(t is GeneralCellType)) return null;
            var x = new XElement("CellType", new XAttribute("kind", n != null ? "Number" : g != null ? "GcNumber" : "General"));
            x.SetAttributeValue("nullDisplay", ((EditBaseCellType)t).NullDisplay);
            if (n != null) { x.SetAttributeValue("decimalPlaces", n.DecimalPlaces); x.SetAttributeValue("separator", n.ShowSeparator); }
            if (g != null) { x.SetAttributeValue("displayNull", g.AlternateText.DisplayNull.Text); x.SetAttributeValue("minDigits", g.Fields.IntegerPart.MinDigits); x.SetAttributeValue("negative", g.Fields.SignSuffix.NegativePattern); }
            return x;
        }
        static ICellType CellType(XElement x)
        {
            if (x == null) return null;
            string kind = (string)x.Attribute("kind");
            var t = kind == "Number" ? new NumberCellType { DecimalPlaces = (int)x.Attribute("decimalPlaces"), ShowSeparator = (bool)x.Attribute("separator") }
                : kind == "GcNumber" ? new GcNumberCellType() : (EditBaseCellType)new GeneralCellType();
            t.NullDisplay = (string)x.Attribute("nullDisplay");
            if (t is GcNumberCellType g) { g.AlternateText.DisplayNull.Text = (string)x.Attribute("displayNull"); g.Fields.IntegerPart.MinDigits = (int)x.Attribute("minDigits"); g.Fields.SignSuffix.NegativePattern = (string)x.Attribute("negative"); }
            return t;
        }
        static void Style(StyleInfo s, XElement x)
        {
            if (x == null) return;
            T? A<T>(string n, Func<string, T> f) where T : struct => x.Attribute(n) == null ? (T?)null : f(x.Attribute(n).Value);
            s.ha = A("ha", v => (CellHorizontalAlignment)Enum.Parse(typeof(CellHorizontalAlignment), v)); s.va = A("va", v => (CellVerticalAlignment)Enum.Parse(typeof(CellVerticalAlignment), v));
            s.locked = A("locked", bool.Parse); s.back = A("back", v => Color.FromArgb(int.Parse(v, Inv))); s.fore = A("fore", v => Color.FromArgb(int.Parse(v, Inv)));
            s.indent = A("indent", v => int.Parse(v, Inv));
            if (x.Attribute("font") != null) try { s.font = (Font)new FontConverter().ConvertFromInvariantString(x.Attribute("font").Value); } catch (Exception) { }
            s.cellType = CellType(x.Element("CellType"));
        }
        static XElement Area(string name, SheetArea a, bool formulas)
        {
            var x = new XElement(name, new XAttribute("rows", a.RowAxis.Count), new XAttribute("columns", a.ColAxis.Count));
            foreach (var e in a.Entries().OrderBy(k => k.Key.Y).ThenBy(k => k.Key.X))
            {
                var d = e.Value;
                var c = new XElement("Cell", new XAttribute("row", e.Key.Y), new XAttribute("column", e.Key.X), Value("Value", d.Value), Value("Tag", d.Tag), Style(d.Style));
                if (formulas && d.Formula != null) c.SetAttributeValue("formula", d.Formula);
                if (d.RowSpan > 1) c.SetAttributeValue("rowSpan", d.RowSpan); if (d.ColumnSpan > 1) c.SetAttributeValue("columnSpan", d.ColumnSpan);
                x.Add(c);
            }
            return x;
        }
        static void Area(SheetArea a, XElement x)
        {
            if (x == null) return;
            a.Data.Clear(); a.Changed();
            foreach (var c in x.Elements("Cell"))
            {
                var d = a.Get((int)c.Attribute("row"), (int)c.Attribute("column"));
                d.Value = Read(c.Element("Value")); d.Tag = Read(c.Element("Tag")); d.Formula = (string)c.Attribute("formula");
                d.RowSpan = (int?)c.Attribute("rowSpan") ?? 1; d.ColumnSpan = (int?)c.Attribute("columnSpan") ?? 1; Style(d.Style, c.Element("Style"));
            }
            a.Changed();
        }
        static XElement Axis(string name, AxisBase axis)
        {
            var x = new XElement(name);
            for (int i = 0; i < Math.Min(axis.Count, axis.items.Count); i++)
            {
                var it = axis.items[i];
                var e = new XElement("Item", new XAttribute("index", i), Value("Tag", it.Tag), Style(it.Style));
                if (it.size.HasValue) e.SetAttributeValue("size", it.size.Value.ToString(Inv)); if (it.visible.HasValue) e.SetAttributeValue("visible", it.visible);
                if (e.HasElements || e.Attributes().Count() > 1) x.Add(e);
            }
            return x;
        }
        static void Axis(AxisBase axis, XElement x)
        {
            if (x == null) return;
            foreach (var e in x.Elements("Item"))
            {
                var it = axis.Item((int)e.Attribute("index"));
                it.Tag = Read(e.Element("Tag")); Style(it.Style, e.Element("Style"));
                if (e.Attribute("size") != null) it.size = float.Parse(e.Attribute("size").Value, Inv);
                it.visible = (bool?)e.Attribute("visible");
            }
        }

        internal static bool Save(FpSpread spread, string file, SaveXMLOptions options)
        {
            try
            {
                var root = new XElement("Spread");
                foreach (var s in spread.Sheets)
                    root.Add(new XElement("Sheet", new XAttribute("name", s.SheetName ?? ""), new XAttribute("rowCount", s.RowCount), new XAttribute("columnCount", s.ColumnCount),
                        new XAttribute("frozenRows", s.FrozenRowCount), new XAttribute("frozenColumns", s.FrozenColumnCount),
                        new XAttribute("activeRow", s.ActiveRowIndex), new XAttribute("activeColumn", s.ActiveColumnIndex),
                        new XAttribute("columnHeaderRows", s.ColumnHeader.RowCount), new XAttribute("rowHeaderColumns", s.RowHeader.ColumnCount),
                        Axis("Rows", s.Rows), Axis("Columns", s.Columns),
                        Area("Data", s.DataArea, (options & SaveXMLOptions.Formulas) != 0),
                        Area("ColumnHeader", s.ColumnHeader.area, false), Area("RowHeader", s.RowHeader.area, false)));
                root.Save(file);
                return true;
            }
            catch (Exception) { return false; }
        }

        internal static bool Open(FpSpread spread, string file)
        {
            XElement root;
            try { root = XElement.Load(file); } catch (Exception) { return false; }
            if (root.Name != "Spread") return false;
            int i = 0;
            foreach (var x in root.Elements("Sheet"))
            {
                SheetView s;
                if (i < spread.Sheets.Count) { s = spread.Sheets[i]; s.Reset(); } else spread.Sheets.Add(s = new SheetView());
                s.SheetName = (string)x.Attribute("name");
                s.RowCount = (int)x.Attribute("rowCount"); s.ColumnCount = (int)x.Attribute("columnCount");
                s.FrozenRowCount = (int?)x.Attribute("frozenRows") ?? 0; s.FrozenColumnCount = (int?)x.Attribute("frozenColumns") ?? 0;
                s.ColumnHeader.RowCount = (int?)x.Attribute("columnHeaderRows") ?? 1; s.RowHeader.ColumnCount = (int?)x.Attribute("rowHeaderColumns") ?? 1;
                Axis(s.Rows, x.Element("Rows")); Axis(s.Columns, x.Element("Columns"));
                Area(s.DataArea, x.Element("Data")); Area(s.ColumnHeader.area, x.Element("ColumnHeader")); Area(s.RowHeader.area, x.Element("RowHeader"));
                s.SetActiveCell((int?)x.Attribute("activeRow") ?? 0, (int?)x.Attribute("activeColumn") ?? 0);
                i++;
            }
            while (spread.Sheets.Count > Math.Max(1, i)) spread.Sheets.list.RemoveAt(spread.Sheets.Count - 1);
            return i > 0;
        }
    }
}
