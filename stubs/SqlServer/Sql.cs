// STAND-IN FOR SQL SERVER (not SQL Server): the T-SQL side of a small TDS server that hands the
// project's statements to SQLite, for running the project here, where SQL Server can't run.
// This file turns the T-SQL subset the project uses into SQLite SQL and works out the column
// types SQL Server would report.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>The kinds of column the stand-in sends, each a TDS type SQL Server uses.</summary>
    enum K { Int, Big, Bit, Money, Dec, Flt, Date, Str }

    /// <summary>One result column: name, kind and (for decimal) precision and scale.</summary>
    class Col
    {
        public string Name = "";
        public K Kind = K.Str;
        public byte P = 18, S;
        public bool Max;   // a string column holding values longer than nvarchar(4000)

        /// <summary>The column kind for a declared (T-SQL) type name such as "money" or "varchar(10)".</summary>
        public static Col FromDecl(string decl)
        {
            var c = new Col();
            string d = decl.ToLowerInvariant().Trim();
            int k = d.IndexOf('(');
            string b = (k < 0 ? d : d.Substring(0, k)).Trim();
            switch (b)
            {
                case "int": case "integer": case "smallint": case "tinyint": c.Kind = K.Int; break;
                case "bigint": c.Kind = K.Big; break;
                case "bit": c.Kind = K.Bit; break;
                case "money": case "smallmoney": c.Kind = K.Money; break;
                case "float": case "real": case "double": c.Kind = K.Flt; break;
                case "datetime": case "date": case "smalldatetime": case "datetime2": c.Kind = K.Date; break;
                case "decimal": case "numeric":
                    c.Kind = K.Dec;
                    if (k >= 0)
                    {
                        var ps = d.Substring(k + 1).TrimEnd(')').Split(',');
                        byte.TryParse(ps[0].Trim(), out c.P);
                        if (ps.Length > 1) byte.TryParse(ps[1].Trim(), out c.S);
                    }
                    break;
            }
            return c;
        }
    }

    static class Sql
    {
        /// <summary>Declared type of every table column (by column name), read at start.</summary>
        public static Dictionary<string, string> ColTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public const string Now = "(strftime('%Y-%m-%d %H:%M:%f','now','localtime'))";

        static bool Is(List<string> t, int i, string w)
        {
            return i >= 0 && i < t.Count && string.Equals(t[i], w, StringComparison.OrdinalIgnoreCase);
        }

        static bool IsWord(string s)
        {
            return s.Length > 0 && (char.IsLetter(s[0]) || s[0] == '_' || s[0] == '"');
        }

        /// <summary>Splits T-SQL text into tokens; whitespace and comments are dropped, N'..' becomes '..', [x] becomes "x".</summary>
        public static List<string> Lex(string s)
        {
            var t = new List<string>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? n : e + 2; continue; }
                if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; c = '\''; }
                int j = i + 1;
                if (c == '\'')
                {
                    while (j < n)
                    {
                        if (s[j] != '\'') j++;
                        else if (j + 1 < n && s[j + 1] == '\'') j += 2;
                        else { j++; break; }
                    }
                }
                else if (c == '[' || c == '"')
                {
                    j = s.IndexOf(c == '[' ? ']' : '"', j);
                    j = j < 0 ? n : j + 1;
                    t.Add("\"" + s.Substring(i + 1, j - i - 2) + "\"");
                    i = j;
                    continue;
                }
                else if (char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#')
                {
                    while (j < n && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '@' || s[j] == '#' || s[j] == '$' || (char.IsDigit(c) && s[j] == '.'))) j++;
                }
                else if (j < n && "<>!=|".IndexOf(c) >= 0 && "=>|".IndexOf(s[j]) >= 0) j++;
                t.Add(s.Substring(i, j - i));
                i = j;
            }
            return t;
        }

        static readonly string[] Starts = { "create", "insert", "update", "delete", "drop", "alter", "select" };

        /// <summary>
        /// The statements of a batch, each as its tokens: split at ';' and, as T-SQL needs no ';',
        /// before a statement keyword at paren depth 0 (a select only when it can't belong to the
        /// statement before: not after union/all, not the select of an insert).
        /// </summary>
        public static List<List<string>> Split(string text)
        {
            var r = new List<List<string>>();
            var cur = new List<string>();
            int depth = 0;
            bool query = false;
            foreach (var tok in Lex(text))
            {
                string lw = tok.ToLowerInvariant();
                if (tok == "(") depth++;
                else if (tok == ")") depth--;
                else if (tok == ";" || depth == 0 && cur.Count > 0 && Starts.Contains(lw)
                    && (lw != "select" || (!Is(cur, 0, "insert") || query) && !Is(cur, cur.Count - 1, "union") && !Is(cur, cur.Count - 1, "all")))
                {
                    if (cur.Count > 0) r.Add(cur);
                    cur = new List<string>();
                    query = false;
                    if (tok == ";") continue;
                }
                if (depth == 0 && (lw == "select" || lw == "values")) query = true;
                cur.Add(tok);
            }
            if (cur.Count > 0) r.Add(cur);
            return r;
        }

        /// <summary>Index of the ')' matching the '(' at i.</summary>
        static int Close(List<string> t, int i)
        {
            for (int d = 0; i < t.Count; i++)
            {
                if (t[i] == "(") d++;
                else if (t[i] == ")" && --d == 0) return i;
            }
            return t.Count - 1;
        }

        /// <summary>Translates one T-SQL statement (tokens) into SQLite SQL.</summary>
        public static string Translate(List<string> src)
        {
            var t = new List<string>(src);
            // right(a,b) -> substr(a,-(b)); x identity(1,1) primary key -> integer primary key autoincrement
            for (int i = 0; i < t.Count; i++)
            {
                if (Is(t, i, "right") && Is(t, i + 1, "("))
                {
                    int e = Close(t, i + 1), c = -1;
                    for (int k = i + 2, d = 0; k < e; k++)
                    {
                        if (t[k] == "(") d++; else if (t[k] == ")") d--;
                        else if (t[k] == "," && d == 0) { c = k; break; }
                    }
                    if (c < 0) continue;
                    t[i] = "substr";
                    t.Insert(e, ")");
                    t.InsertRange(c + 1, new[] { "-", "(" });
                }
                else if (Is(t, i, "identity") && Is(t, i + 1, "("))
                {
                    t.RemoveRange(i, Close(t, i + 1) - i + 1);
                    if (Is(t, i - 1, "int")) t[i - 1] = "integer";
                    if (Is(t, i, "primary") && Is(t, i + 1, "key")) t.Insert(i + 2, "autoincrement");
                    i--;
                }
            }
            var o = new List<string>(t.Count + 8);
            var limits = new Dictionary<int, string>();   // paren depth of a "select top n" -> n
            int depth = 0;
            for (int i = 0; i < t.Count; i++)
            {
                string w = t[i];
                if (i == 0 && t.Count > 1 && (Is(t, 0, "insert") && !Is(t, 1, "into") || Is(t, 0, "delete") && !Is(t, 1, "from")))
                {
                    o.Add(w);
                    o.Add(Is(t, 0, "insert") ? "into" : "from");
                    continue;
                }
                if (w == "(") depth++;
                else if (w == ")")
                {
                    string n;
                    if (limits.TryGetValue(depth, out n)) { o.Add("limit"); o.Add(n); limits.Remove(depth); }
                    depth--;
                }
                else if (Is(t, i, "select"))
                {
                    o.Add(w);
                    if (Is(t, i + 1, "distinct")) o.Add(t[++i]);
                    if (Is(t, i + 1, "top"))
                    {
                        if (t[i + 2] == "(") { limits[depth] = t[i + 3]; i += 4; }
                        else { limits[depth] = t[i + 2]; i += 2; }
                    }
                    continue;
                }
                else if (Is(t, i, "getdate") && Is(t, i + 1, "(") && Is(t, i + 2, ")"))
                {
                    o.Add(Now);
                    i += 2;
                    continue;
                }
                else if (w == "+" && (o.Count > 0 && o[o.Count - 1].StartsWith("'") || i + 1 < t.Count && t[i + 1].StartsWith("'")))
                {
                    o.Add("||");
                    continue;
                }
                o.Add(w);
            }
            foreach (var n in limits.Values) { o.Add("limit"); o.Add(n); }
            var sb = new StringBuilder();
            for (int i = 0; i < o.Count; i++)
            {
                if (i > 0 && !(o[i].Length == 1 && "(),.".IndexOf(o[i][0]) >= 0) && o[i - 1] != "(" && o[i - 1] != ".") sb.Append(' ');
                sb.Append(o[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The items of a statement's outer select list (tokens of each, alias included), or null
        /// when it is not a plain select or has a '*' item.
        /// </summary>
        public static List<List<string>> Items(List<string> t)
        {
            if (!Is(t, 0, "select")) return null;
            int i = 1;
            if (Is(t, i, "distinct")) i++;
            if (Is(t, i, "top")) i += t[i + 1] == "(" ? 4 : 2;
            var items = new List<List<string>>();
            var cur = new List<string>();
            for (int d = 0; i < t.Count; i++)
            {
                string w = t[i];
                if (w == "(") d++;
                else if (w == ")") d--;
                else if (d == 0 && (Is(t, i, "from") || Is(t, i, "where") || Is(t, i, "order") || Is(t, i, "union"))) break;
                else if (d == 0 && w == ",") { items.Add(cur); cur = new List<string>(); continue; }
                cur.Add(w);
            }
            items.Add(cur);
            foreach (var it in items)
                if (it.Count == 0 || it[it.Count - 1] == "*") return null;
            return items;
        }

        /// <summary>The alias an item gives its column, or null.</summary>
        public static string Alias(List<string> it)
        {
            int n = it.Count;
            if (n >= 3 && Is(it, n - 2, "as")) return it[n - 1].Trim('"', '\'');
            if (n >= 2 && IsWord(it[n - 1]) && !Is(it, n - 1, "end") && (it[n - 2] == ")" || IsWord(it[n - 2]) || it[n - 2].StartsWith("'") || char.IsDigit(it[n - 2][0])))
                return it[n - 1].Trim('"');
            return null;
        }

        /// <summary>A plain column reference (x or t.x).</summary>
        public static bool IsColumn(List<string> it)
        {
            return it.Count == 1 && IsWord(it[0]) || it.Count == 3 && it[1] == "." && IsWord(it[2]);
        }

        /// <summary>The type SQL Server gives an expression item (count, getdate, cast, aggregates of a column), or null.</summary>
        public static Col Infer(List<string> it)
        {
            if (Alias(it) != null) it = it.Take(it.Count - (Is(it, it.Count - 2, "as") ? 2 : 1)).ToList();
            if (it.Count < 3 || it[1] != "(" || it[it.Count - 1] != ")") return null;
            string f = it[0].ToLowerInvariant(), decl;
            if (f == "count") return new Col { Kind = K.Int };
            if (f == "getdate") return new Col { Kind = K.Date };
            if (f == "cast")
            {
                for (int i = it.Count - 2, d = 0; i > 1; i--)
                {
                    if (it[i] == ")") d++; else if (it[i] == "(") d--;
                    else if (d == 0 && Is(it, i, "as")) return Col.FromDecl(string.Concat(it.Skip(i + 1).Take(it.Count - i - 2)));
                }
                return null;
            }
            if ((f == "sum" || f == "max" || f == "min" || f == "avg") && (it.Count == 4 || it.Count == 6 && it[3] == ".")
                && ColTypes.TryGetValue(it[it.Count - 2].Trim('"'), out decl))
                return Col.FromDecl(decl);
            return null;
        }

        /// <summary>The type of an expression column from the values it holds.</summary>
        public static Col FromValues(List<object[]> rows, int i)
        {
            bool str = false, flt = false, date = false, num = false, big = false;
            foreach (var r in rows)
            {
                object v = r[i];
                if (v == null || v is DBNull) continue;
                if (v is long || v is int) { num = true; long l = Convert.ToInt64(v); big |= l > int.MaxValue || l < int.MinValue; }
                else if (v is double || v is float || v is decimal) flt = true;
                else if (v is DateTime) date = true;
                else if (!(v is bool)) str = true;
            }
            return new Col { Kind = str ? K.Str : flt ? K.Flt : date ? K.Date : big ? K.Big : num ? K.Int : rows.Count > 0 && rows.Any(r => r[i] is bool) ? K.Bit : K.Str };
        }

        static decimal Num(object v)
        {
            var s = v as string;
            if (s == null) return v is bool ? ((bool)v ? 1 : 0) : v is DateTime ? 0 : Convert.ToDecimal(v, CultureInfo.InvariantCulture);
            decimal d;
            s = s.Trim();
            if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1;
            return decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        /// <summary>A value as SQL Server would hold it in a column of that kind (null for NULL).</summary>
        public static object Conv(object v, Col c)
        {
            if (v == null || v is DBNull) return null;
            switch (c.Kind)
            {
                case K.Int: return (int)Num(v);
                case K.Big: return (long)Num(v);
                case K.Bit: return Num(v) != 0;
                case K.Money: return Math.Round(Num(v), 4);
                case K.Dec: return Math.Round(Num(v), c.S);
                case K.Flt:
                    if (v is double) return v;
                    double f;
                    return v is string ? (double.TryParse((string)v, NumberStyles.Float, CultureInfo.InvariantCulture, out f) ? f : 0) : Convert.ToDouble(v, CultureInfo.InvariantCulture);
                case K.Date:
                    if (v is DateTime) return v;
                    DateTime dt;
                    return DateTime.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out dt) ? dt : new DateTime(1900, 1, 1);
                default:
                    if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff");
                    if (v is double) return ((double)v).ToString("R", CultureInfo.InvariantCulture);
                    if (v is bool) return (bool)v ? "1" : "0";
                    return Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }
    }
}
