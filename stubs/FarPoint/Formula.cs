// Stand-in for FarPoint Spread for Windows Forms: formulas (a small evaluator of A1/R1C1 references,
// arithmetic and common functions) and the formula controls, written from the project's callers; not the
// maker's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FarPoint.CalcEngine;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    internal static class FormulaEngine
    {
        internal delegate object Node(SheetView s, int row, int col);
        static readonly Dictionary<string, Node> cache = new Dictionary<string, Node>();
        [ThreadStatic] static int depth;
        /// <summary>
        /// The tokens have no sheet-name prefix, so a formula can only refer to cells of the sheet
        /// it is evaluated on, unlike Spread, whose formulas also accept references to cells on
        /// other sheets.
        /// </summary>
        static readonly Regex Tok = new Regex(@"\G\s*(?:(?<num>\d+(\.\d+)?([eE][+-]?\d+)?|\.\d+)|(?<str>""([^""]|"""")*"")|(?<r1c1>R(\[-?\d+\]|\d+)?C(\[-?\d+\]|\d+)?(?![A-Za-z0-9_(]))|(?<a1>\$?[A-Za-z]{1,3}\$?\d+(?![A-Za-z0-9_(]))|(?<id>[A-Za-z_][A-Za-z0-9_.]*)|(?<op><>|<=|>=|[-+*/^&=<>(),:%]))", RegexOptions.Compiled);

        internal static Node Parse(string f)
        {
            lock (cache) if (cache.TryGetValue(f, out var n)) return n;
            var toks = new List<KeyValuePair<string, string>>(); int p = 0;
            while (p < f.Length)
            {
                if (char.IsWhiteSpace(f[p])) { p++; continue; }
                var m = Tok.Match(f, p); if (!m.Success || m.Length == 0) throw new ParseException("Unexpected text at " + p + ": " + f);
                foreach (var g in new[] { "num", "str", "r1c1", "a1", "id", "op" }) if (m.Groups[g].Success) { toks.Add(new KeyValuePair<string, string>(g, m.Groups[g].Value)); break; }
                p = m.Index + m.Length;
            }
            var parser = new Parser(toks); var node = parser.Expr();
            if (parser.pos != toks.Count) throw new ParseException("Unexpected " + toks[parser.pos].Value);
            lock (cache) cache[f] = node;
            return node;
        }

        internal static object Evaluate(string f, SheetView s, int row, int col)
        {
            if (++depth > 64) { depth--; throw new InvalidOperationException("circular reference"); }
            try { var v = Parse(f)(s, row, col); return v is IEnumerable<object> e ? e.FirstOrDefault() : v; } finally { depth--; }
        }

        internal static double Num(object v)
        {
            if (v == null || v is DBNull) return 0;
            if (v is bool b) return b ? 1 : 0;
            if (v is string str) return str.Length == 0 ? 0 : double.Parse(str, NumberStyles.Any, CultureInfo.CurrentCulture);
            return Convert.ToDouble(v, CultureInfo.CurrentCulture);
        }
        static IEnumerable<object> Flat(object v) { if (v is IEnumerable<object> e) return e; return new[] { v }; }
        static IEnumerable<double> Nums(IEnumerable<object> args, bool strict)
        {
            foreach (var a in args)
                foreach (var v in Flat(a))
                {
                    if (v is IEnumerable<object> || v == null || v is DBNull) continue;
                    if (v is string str && !strict) { if (double.TryParse(str, NumberStyles.Any, CultureInfo.CurrentCulture, out var d)) yield return d; continue; }
                    yield return Num(v);
                }
        }
        static object Call(string name, List<object> a)
        {
            switch (name.ToUpperInvariant())
            {
                case "SUM": return Nums(a, false).Sum();
                case "AVERAGE": { var l = Nums(a, false).ToList(); if (l.Count == 0) throw new DivideByZeroException(); return l.Average(); }
                case "MIN": { var l = Nums(a, false).ToList(); return l.Count == 0 ? 0 : l.Min(); }
                case "MAX": { var l = Nums(a, false).ToList(); return l.Count == 0 ? 0 : l.Max(); }
                case "COUNT": return (double)Nums(a, false).Count();
                case "ABS": return Math.Abs(Num(Flat(a[0]).First()));
                case "ROUND": return Math.Round(Num(Flat(a[0]).First()), a.Count > 1 ? (int)Num(Flat(a[1]).First()) : 0, MidpointRounding.AwayFromZero);
                case "IF": return Num(Flat(a[0]).First()) != 0 ? (a.Count > 1 ? a[1] : true) : (a.Count > 2 ? a[2] : false);
                case "AND": return Nums(a, true).All(x => x != 0);
                case "OR": return Nums(a, true).Any(x => x != 0);
                case "NOT": return Num(Flat(a[0]).First()) == 0;
                // Only these eleven functions exist here, and any other name parses but throws
                // InvalidOperationException when evaluated. Spread's calculation engine provides a
                // large library of built-in functions and gives a #NAME? error value for an
                // unknown name rather than an exception.
                default: throw new InvalidOperationException("#NAME? " + name);
            }
        }

        class Parser
        {
            readonly List<KeyValuePair<string, string>> t; internal int pos;
            internal Parser(List<KeyValuePair<string, string>> t) { this.t = t; }
            bool Op(params string[] ops) { if (pos < t.Count && t[pos].Key == "op" && ops.Contains(t[pos].Value)) { pos++; return true; } return false; }
            string Peek => pos < t.Count && t[pos].Key == "op" ? t[pos].Value : null;
            void Expect(string op) { if (!Op(op)) throw new ParseException("Expected " + op); }
            internal Node Expr()
            {
                var l = Concat();
                while (Peek is "=" or "<>" or "<" or ">" or "<=" or ">=")
                {
                    string o = t[pos++].Value; var a = l; var b = Concat();
                    l = (s, r, c) =>
                    {
                        object x = First(a(s, r, c)), y = First(b(s, r, c)); int k;
                        if (x is string || y is string) k = string.Compare(Convert.ToString(x), Convert.ToString(y), StringComparison.OrdinalIgnoreCase); else k = Num(x).CompareTo(Num(y));
                        return o == "=" ? k == 0 : o == "<>" ? k != 0 : o == "<" ? k < 0 : o == ">" ? k > 0 : o == "<=" ? k <= 0 : k >= 0;
                    };
                }
                return l;
            }
            static object First(object v) => v is IEnumerable<object> e ? e.FirstOrDefault() : v;
            Node Concat() { var l = Add(); while (Op("&")) { var a = l; var b = Add(); l = (s, r, c) => Convert.ToString(First(a(s, r, c))) + Convert.ToString(First(b(s, r, c))); } return l; }
            Node Bin(Func<Node> next, string[] ops, Func<string, double, double, double> f)
            {
                var l = next();
                while (Peek != null && ops.Contains(Peek)) { string o = t[pos++].Value; var a = l; var b = next(); l = (s, r, c) => f(o, Num(First(a(s, r, c))), Num(First(b(s, r, c)))); }
                return l;
            }
            Node Add() => Bin(Mul, new[] { "+", "-" }, (o, x, y) => o == "+" ? x + y : x - y);
            /// <summary>
            /// Division by zero throws DivideByZeroException in this stub, as does AVERAGE with no
            /// numbers. Spread instead gives the cell a #DIV/0! error value and does not raise an
            /// exception.
            /// </summary>
            Node Mul() => Bin(Pow, new[] { "*", "/" }, (o, x, y) => o == "*" ? x * y : y == 0 ? throw new DivideByZeroException() : x / y);
            Node Pow() => Bin(Unary, new[] { "^" }, (o, x, y) => Math.Pow(x, y));
            Node Unary()
            {
                if (Op("-")) { var u = Unary(); return (s, r, c) => -Num(First(u(s, r, c))); }
                if (Op("+")) return Unary();
                var p = Primary();
                if (Op("%")) { var q = p; return (s, r, c) => Num(First(q(s, r, c))) / 100; }
                return p;
            }
            Node Primary()
            {
                if (pos >= t.Count) throw new ParseException("Unexpected end of formula");
                var k = t[pos++];
                switch (k.Key)
                {
                    case "num": { double d = double.Parse(k.Value, CultureInfo.InvariantCulture); return (s, r, c) => d; }
                    case "str": { string v = k.Value.Substring(1, k.Value.Length - 2).Replace("\"\"", "\""); return (s, r, c) => v; }
                    case "a1": case "r1c1":
                        {
                            var from = Ref(k);
                            if (!Op(":")) return (s, r, c) => { var p = from(r, c); return s.Cells[p.Y, p.X].Value; };
                            if (pos >= t.Count || (t[pos].Key != "a1" && t[pos].Key != "r1c1")) throw new ParseException("Expected a reference after ':'");
                            var to = Ref(t[pos++]);
                            return (s, r, c) =>
                            {
                                Point a = from(r, c), b = to(r, c); var l = new List<object>();
                                for (int y = Math.Min(a.Y, b.Y); y <= Math.Max(a.Y, b.Y); y++) for (int x = Math.Min(a.X, b.X); x <= Math.Max(a.X, b.X); x++) l.Add(s.Cells[y, x].Value);
                                return l;
                            };
                        }
                    case "id":
                        {
                            string name = k.Value;
                            if (!Op("("))
                            {
                                if (name.Equals("TRUE", StringComparison.OrdinalIgnoreCase)) return (s, r, c) => true;
                                if (name.Equals("FALSE", StringComparison.OrdinalIgnoreCase)) return (s, r, c) => false;
                                throw new ParseException("Unknown name " + name);
                            }
                            var args = new List<Node>();
                            if (!Op(")")) { do args.Add(Expr()); while (Op(",")); Expect(")"); }
                            return (s, r, c) => Call(name, args.Select(a => a(s, r, c)).ToList());
                        }
                    default:
                        if (k.Value == "(") { var e = Expr(); Expect(")"); return e; }
                        throw new ParseException("Unexpected " + k.Value);
                }
            }
            // A reference as a function of the formula's own cell (for relative R1C1 parts); X column, Y row.
            static Func<int, int, Point> Ref(KeyValuePair<string, string> k)
            {
                if (k.Key == "a1")
                {
                    var m = Regex.Match(k.Value, @"^\$?([A-Za-z]+)\$?(\d+)$"); int col = 0;
                    foreach (char ch in m.Groups[1].Value.ToUpperInvariant()) col = col * 26 + (ch - 'A' + 1);
                    int row = int.Parse(m.Groups[2].Value) - 1; col -= 1;
                    return (r, c) => new Point(col, row);
                }
                var rm = Regex.Match(k.Value, @"^R(\[(-?\d+)\]|(\d+))?C(\[(-?\d+)\]|(\d+))?$");
                Func<int, int> Part(Group rel, Group abs) => rel.Success ? (Func<int, int>)(x => x + int.Parse(rel.Value)) : abs.Success ? (x => int.Parse(abs.Value) - 1) : (x => x);
                var fr = Part(rm.Groups[2], rm.Groups[3]); var fc = Part(rm.Groups[5], rm.Groups[6]);
                return (r, c) => new Point(fc(c), fr(r));
            }
        }
    }

    public class FormulaProvider : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    // Shows the active cell's formula (or value) of the spread it is attached to.
    public class FormulaTextBox : TextBox
    {
        FpSpread spread;
        public void Attach(FpSpread spread)
        {
            if (this.spread != null) { this.spread.EnterCell -= Update; this.spread.Change -= Update; this.spread.ActiveSheetChanged -= Update; }
            this.spread = spread;
            if (spread == null) return;
            spread.EnterCell += Update; spread.Change += Update; spread.ActiveSheetChanged += Update; Update(null, null);
        }
        void Update(object sender, EventArgs e)
        {
            var c = spread?.ActiveSheet?.ActiveCell; if (c == null) { Text = ""; return; }
            Text = c.Formula.Length > 0 ? "=" + c.Formula : c.Text;
        }
    }

    // Shows the active cell's name and moves to a cell whose name is typed.
    public class NameBox : ComboBox
    {
        FpSpread spread;
        public void Attach(FpSpread spread)
        {
            if (this.spread != null) this.spread.EnterCell -= Update;
            this.spread = spread;
            if (spread != null) { spread.EnterCell += Update; Update(null, null); }
        }
        void Update(object sender, EventArgs e) { var s = spread?.ActiveSheet; if (s != null) Text = SheetView.ColumnLetters(s.ActiveColumnIndex) + (s.ActiveRowIndex + 1); }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            var s = spread?.ActiveSheet; if (e.KeyCode != Keys.Enter || s == null) return;
            var m = Regex.Match(Text.Trim().ToUpperInvariant(), @"^\$?([A-Z]+)\$?(\d+)$"); if (!m.Success) return;
            int col = 0; foreach (char ch in m.Groups[1].Value) col = col * 26 + (ch - 'A' + 1);
            int row = int.Parse(m.Groups[2].Value) - 1; col--;
            if (row < s.RowCount && col < s.ColumnCount) { s.SetActiveCell(row, col); s.ClearSelection(); s.AddSelection(row, col, 1, 1); spread.Focus(); }
        }
    }

    // A dialog to edit a formula, listing the functions it may use.
    public class FormulaEditorUI : Form
    {
        readonly TextBox box = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };
        readonly ListBox functions = new ListBox { Dock = DockStyle.Right, Width = 140 };
        public FormulaEditorUI(SheetView sheet)
        {
            Text = "Formula"; Size = new Size(460, 260); StartPosition = FormStartPosition.CenterParent; MinimizeBox = MaximizeBox = false;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK }; var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            bar.Controls.Add(cancel); bar.Controls.Add(ok);
            foreach (var f in new[] { "SUM", "AVERAGE", "MIN", "MAX", "COUNT", "ABS", "ROUND", "IF", "AND", "OR", "NOT" }) functions.Items.Add(f);
            functions.DoubleClick += (s, e) => { if (functions.SelectedItem != null) { box.SelectedText = functions.SelectedItem + "("; box.Focus(); } };
            Controls.Add(box); Controls.Add(functions); Controls.Add(bar);
            AcceptButton = ok; CancelButton = cancel;
        }
        public string GetFormula() => box.Text.Trim().TrimStart('=');
        // A formula that does not parse is reported to the caller after the dialog closes with OK.
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            var r = base.ShowDialog(owner);
            if (r == DialogResult.OK && GetFormula().Length > 0) FormulaEngine.Parse(GetFormula());
            return r;
        }
        public void SetFormula(string formula) => box.Text = formula ?? "";
        public void AddCustomFunction(FunctionInfo function) { if (function != null && !functions.Items.Contains(function.Name)) functions.Items.Add(function.Name); }
    }
}
