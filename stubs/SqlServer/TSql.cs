// Part of the stand-in for SQL Server (not SQL Server): splits a T-SQL batch into statements and rewrites each one
// lightly into PostgreSQL's dialect. Names are folded to lower case (SQL Server resolves them case-insensitively).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    static class TSql
    {
        public enum K { Space, Comment, Str, Bracket, Quoted, Word, Number, Var, Sym, Raw }

        public class Tok
        {
            public K Kind; public string Text;
            public bool Sig => Kind != K.Space && Kind != K.Comment;
            public string Up => Kind == K.Word ? Text.ToUpperInvariant() : Text;
            public bool IsIdent => Kind == K.Word || Kind == K.Bracket || Kind == K.Quoted;
        }

        public class Statement
        {
            public List<Tok> Tokens = new List<Tok>();
            public string Text => string.Concat(Tokens.Select(t => t.Kind == K.Bracket ? "[" + t.Text + "]" : t.Kind == K.Quoted ? "\"" + t.Text + "\"" : t.Text));
            List<Tok> Sig => Tokens.Where(t => t.Sig).ToList();
            public string Word(int i) { var s = Sig; return i < s.Count && s[i].Kind == K.Word ? s[i].Up : ""; }
            public string Name(int i) { var s = Sig; return i < s.Count ? s[i].Text : ""; }
            public IEnumerable<string> Identifiers() => Tokens.Where(t => t.IsIdent).Select(t => t.Text);
        }

        static readonly HashSet<string> StartWords = new HashSet<string> {
            "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "ALTER", "DROP", "TRUNCATE", "USE", "SET", "DECLARE",
            "EXEC", "EXECUTE", "BACKUP", "RESTORE", "BEGIN", "COMMIT", "ROLLBACK", "PRINT", "GO", "IF", "MERGE", "GRANT" };
        static readonly HashSet<string> NoSplitAfter = new HashSet<string> {
            "UNION", "ALL", "EXCEPT", "INTERSECT", "(", ",", "ON", "FOR", "AS", "THEN", "ELSE", "OF", "AFTER", "EXISTS", "IN" };
        static readonly HashSet<string> Objects = new HashSet<string> {
            "TABLE", "VIEW", "PROCEDURE", "PROC", "DATABASE", "INDEX", "UNIQUE", "CLUSTERED", "NONCLUSTERED", "FUNCTION",
            "TRIGGER", "SCHEMA", "SEQUENCE", "TYPE", "LOGIN", "USER", "STATISTICS" };
        static readonly HashSet<string> TypeNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "varchar", "nvarchar", "char", "nchar", "text", "ntext", "int", "integer", "bigint", "smallint", "tinyint", "bit",
            "money", "smallmoney", "decimal", "numeric", "float", "real", "datetime", "datetime2", "smalldatetime", "date",
            "time", "datetimeoffset", "uniqueidentifier", "image", "varbinary", "binary", "timestamp", "rowversion", "xml",
            "sysname" };

        public static List<Tok> Lex(string s)
        {
            var list = new List<Tok>();
            int i = 0, n = s.Length;
            char At(int j) => j < n ? s[j] : '\0';
            while (i < n)
            {
                char c = s[i];
                int st = i;
                K kind;
                string text = null;
                if (char.IsWhiteSpace(c)) { while (i < n && char.IsWhiteSpace(s[i])) i++; kind = K.Space; }
                else if (c == '-' && At(i + 1) == '-') { while (i < n && s[i] != '\n') i++; kind = K.Comment; }
                else if (c == '/' && At(i + 1) == '*') { int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2; kind = K.Comment; }
                else if (c == '\'' || ((c == 'N' || c == 'n') && At(i + 1) == '\''))
                {
                    if (c != '\'') { i++; st = i; }
                    i++;
                    while (i < n) { if (s[i] == '\'') { if (At(i + 1) == '\'') i += 2; else { i++; break; } } else i++; }
                    kind = K.Str;
                }
                else if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    var sb = new StringBuilder();
                    i++;
                    while (i < n) { if (s[i] == close) { if (At(i + 1) == close) { sb.Append(close); i += 2; } else { i++; break; } } else sb.Append(s[i++]); }
                    kind = c == '[' ? K.Bracket : K.Quoted;
                    text = sb.ToString();
                }
                else if (c == '@') { i++; while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++; kind = K.Var; }
                else if (char.IsLetter(c) || c == '_' || c == '#') { while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$')) i++; kind = K.Word; }
                else if (char.IsDigit(c) || (c == '.' && char.IsDigit(At(i + 1))))
                {
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if ((At(i) == 'e' || At(i) == 'E') && (char.IsDigit(At(i + 1)) || ((At(i + 1) == '-' || At(i + 1) == '+') && char.IsDigit(At(i + 2)))))
                    { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                    kind = K.Number;
                }
                else
                {
                    string two = i + 1 < n ? s.Substring(i, 2) : "";
                    int j = i + 1;
                    while (j < n && (s[j] == ' ' || s[j] == '\t')) j++;
                    if ((c == '<' || c == '>' || c == '!') && j > i + 1 && At(j) == '=') { text = c + "="; i = j + 1; }
                    else i += two == "<>" || two == "!=" || two == ">=" || two == "<=" || two == "::" ? 2 : 1;
                    kind = K.Sym;
                }
                list.Add(new Tok { Kind = kind, Text = text ?? s.Substring(st, i - st) });
            }
            return list;
        }

        public static List<Statement> Split(string sql)
        {
            var result = new List<Statement>();
            var cur = new Statement();
            int depth = 0;
            bool seenSource = false, seenSet = false;
            var toks = Lex(sql);
            for (int i = 0; i < toks.Count; i++)
            {
                Tok t = toks[i];
                if (t.Kind == K.Sym && t.Text == ";" && depth == 0)
                {
                    Flush(); continue;
                }
                if (t.Kind == K.Sym && t.Text == "(") depth++;
                if (t.Kind == K.Sym && t.Text == ")") depth--;
                if (t.Kind == K.Word && depth == 0 && StartWords.Contains(t.Up) && cur.Tokens.Any(x => x.Sig))
                {
                    string u = t.Up, first = cur.Word(0);
                    Tok prev = cur.Tokens.Last(x => x.Sig);
                    bool split = !NoSplitAfter.Contains(prev.Up) && first != "WITH";
                    if (u == "SELECT" && first == "INSERT" && !seenSource) split = false;
                    if (u == "SET" && first == "UPDATE" && !seenSet) split = false;
                    if (u == "SET" && (prev.Up == "DELETE" || prev.Up == "UPDATE")) split = false;
                    if (u == "CREATE" || u == "ALTER" || u == "DROP")
                    {
                        Tok next = toks.Skip(i + 1).FirstOrDefault(x => x.Sig);
                        split = next != null && Objects.Contains(next.Up) && prev.Up != "(" && prev.Up != ",";
                    }
                    if (split) Flush();
                }
                if (t.Kind == K.Word && depth == 0 && (t.Up == "VALUES" || t.Up == "SELECT" || t.Up == "EXEC" || t.Up == "DEFAULT")) seenSource = true;
                if (t.Kind == K.Word && depth == 0 && t.Up == "SET") seenSet = true;
                cur.Tokens.Add(t);
            }
            Flush();
            return result;

            void Flush()
            {
                if (cur.Tokens.Any(x => x.Sig)) result.Add(cur);
                cur = new Statement();
                depth = 0; seenSource = seenSet = false;
            }
        }

        /// <summary>The statement in PostgreSQL's dialect.</summary>
        public static string Rewrite(Statement st, long lastRowCount)
        {
            var toks = new List<Tok>(st.Tokens);
            MoveTop(toks);
            string first = st.Word(0);
            if (first == "UPDATE") UpdateFrom(toks);
            var r = new Renderer { T = toks, Ddl = first == "CREATE" || first == "ALTER", RowCount = lastRowCount };
            string sql = r.Render(0, toks.Count);
            if (first == "TRUNCATE") sql += " RESTART IDENTITY";
            return sql;
        }

        // The names PostgreSQL gives to result columns that SQL Server leaves unnamed: a function or type name
        // that the statement uses only as a call, CASE, or none at all.
        public static HashSet<string> UnnamedColumns(string sql)
        {
            var t = Lex(sql);
            var calls = new HashSet<string>();
            var named = new HashSet<string>();
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].IsIdent) continue;
                string n = t[i].Kind == K.Word ? t[i].Text.ToLowerInvariant() : t[i].Text;
                int next = NextSig(t, i);
                if (t[i].Kind == K.Word && next < t.Count && t[next].Text == "(") calls.Add(n); else named.Add(n);
            }
            calls.ExceptWith(named);
            calls.Add("?column?");
            calls.Add("case");
            if (calls.Contains("cast") || sql.Contains("::") || calls.Contains("now"))
                foreach (string pgType in new[] { "int2", "int4", "int8", "numeric", "float8", "float4", "bool", "text", "varchar", "bpchar", "timestamp", "date", "uuid", "bytea", "timezone" })
                    if (!named.Contains(pgType)) calls.Add(pgType);
            return calls;
        }

        // Numbers standing alone as select-list items ("select 0 as Code, ..."), as string literals.
        public static string QuoteSelectedNumbers(string sql)
        {
            var t = Lex(sql);
            var sb = new StringBuilder();
            for (int i = 0; i < t.Count; i++)
            {
                int p = i - 1;
                while (p >= 0 && !t[p].Sig) p--;
                int n = NextSig(t, i);
                bool alone = t[i].Kind == K.Number && p >= 0 && (t[p].Up == "SELECT" || t[p].Text == ",")
                    && (n >= t.Count || t[n].Up == "AS" || t[n].Text == "," || t[n].Up == "FROM" || t[n].Up == "UNION");
                sb.Append(alone ? "'" + t[i].Text + "'" : t[i].Kind == K.Bracket ? "[" + t[i].Text + "]" : t[i].Kind == K.Quoted ? "\"" + t[i].Text.Replace("\"", "\"\"") + "\"" : t[i].Text);
            }
            return sb.ToString();
        }

        static int NextSig(List<Tok> t, int i) { i++; while (i < t.Count && !t[i].Sig) i++; return i; }

        static int Match(List<Tok> t, int open)
        {
            int d = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].Kind == K.Sym && t[i].Text == "(") d++;
                else if (t[i].Kind == K.Sym && t[i].Text == ")" && --d == 0) return i;
            }
            return t.Count - 1;
        }

        // SELECT [DISTINCT] TOP (n) ... becomes SELECT [DISTINCT] ... LIMIT (n) at the end of that SELECT.
        static void MoveTop(List<Tok> t)
        {
            for (int i = t.Count - 1; i >= 0; i--)
            {
                if (t[i].Kind != K.Word || t[i].Up != "SELECT") continue;
                int j = NextSig(t, i);
                if (j < t.Count && (t[j].Up == "DISTINCT" || t[j].Up == "ALL")) j = NextSig(t, j);
                if (j >= t.Count || t[j].Kind != K.Word || t[j].Up != "TOP") continue;
                int k = NextSig(t, j), end = k;
                if (k >= t.Count) continue;
                if (t[k].Text == "(") end = Match(t, k);
                string expr = "(" + string.Concat(t.Skip(k).Take(end - k + 1).Select(x => x.Text)) + ")";
                int after = NextSig(t, end);
                // The PERCENT word is removed and only the number moves into LIMIT. TOP (10)
                // PERCENT therefore returns at most 10 rows in this stub, whereas SQL Server
                // returns 10 percent of the rows.
                if (after < t.Count && t[after].Up == "PERCENT") end = after;
                t.RemoveRange(j, end - j + 1);
                t.Insert(j, new Tok { Kind = K.Space, Text = " " });
                int d = 0, at = t.Count;
                for (int p = i + 1; p < t.Count; p++)
                {
                    if (t[p].Kind == K.Sym && t[p].Text == "(") d++;
                    else if (t[p].Kind == K.Sym && t[p].Text == ")") { if (d == 0) { at = p; break; } d--; }
                    else if (d == 0 && t[p].Kind == K.Word && (t[p].Up == "UNION" || t[p].Up == "EXCEPT" || t[p].Up == "INTERSECT")) { at = p; break; }
                }
                t.Insert(at, new Tok { Kind = K.Raw, Text = " LIMIT " + expr + " " });
            }
        }

        // UPDATE t SET t.c = x FROM t, u WHERE ...: SQL Server lets the updated table stand in the FROM list and
        // prefix its SET columns; PostgreSQL names the target once and takes its SET columns bare.
        static void UpdateFrom(List<Tok> t)
        {
            int target = NextSig(t, NextSig(t, -1));
            if (target >= t.Count || !t[target].IsIdent) return;
            bool Target(int i) => i < t.Count && t[i].IsIdent && t[i].Text.Equals(t[target].Text, StringComparison.OrdinalIgnoreCase);
            int d = 0, prev = target;
            for (int i = target + 1; i < t.Count; i++)
            {
                if (!t[i].Sig) continue;
                if (t[i].Text == "(") d++;
                else if (t[i].Text == ")") d--;
                else if (d == 0 && t[i].Kind == K.Word && t[i].Up == "FROM")
                {
                    // The FROM list's items up to WHERE; an item that is the target alone goes, with one comma.
                    var items = new List<(int from, int to)>();
                    int st = i + 1, end = t.Count;
                    for (int j = i + 1; j < t.Count; j++)
                    {
                        if (t[j].Text == "(") d++;
                        else if (t[j].Text == ")") d--;
                        else if (d == 0 && t[j].Kind == K.Sym && t[j].Text == ",") { items.Add((st, j)); st = j + 1; }
                        else if (d == 0 && t[j].Kind == K.Word && t[j].Up == "WHERE") { end = j; break; }
                    }
                    items.Add((st, end));
                    for (int k = items.Count - 1; k >= 0; k--)
                    {
                        var sig = Enumerable.Range(items[k].from, items[k].to - items[k].from).Where(j => t[j].Sig).ToList();
                        if (sig.Count != 1 || !Target(sig[0])) continue;
                        if (items.Count == 1) { t.RemoveRange(i, items[k].to - i); return; }
                        int from = k + 1 < items.Count ? items[k].from : items[k - 1].to, to = k + 1 < items.Count ? items[k].to + 1 : sig[0] + 1;
                        t.RemoveRange(from, to - from);
                        return;
                    }
                    return;
                }
                else if (d == 0 && Target(i) && (t[prev].Up == "SET" || t[prev].Text == ",") && NextSig(t, i) < t.Count && t[NextSig(t, i)].Text == ".")
                {
                    t.RemoveRange(i, NextSig(t, i) + 1 - i);
                    i--;
                    continue;
                }
                prev = i;
            }
        }

        static string Quote(string s) => "\"" + s.ToLowerInvariant().Replace("\"", "\"\"") + "\"";

        public static string MapType(string name, string args)
        {
            string a = args.Replace(" ", "").ToLowerInvariant();
            switch (name.ToLowerInvariant())
            {
                case "varchar": case "nvarchar": return a == "" || a == "(max)" ? "text" : "varchar" + args;
                case "char": case "nchar": return "char" + args;
                case "text": case "ntext": case "xml": return "text";
                case "sysname": return "varchar(128)";
                case "datetime": case "datetime2": case "smalldatetime": return "timestamp";
                // A PostgreSQL timestamptz stores an instant but not the offset it was written
                // with. SQL Server's datetimeoffset keeps that offset and returns it, so here the
                // offset is lost.
                case "datetimeoffset": return "timestamptz";
                case "money": return "numeric(19,4)";
                case "smallmoney": return "numeric(10,4)";
                case "bit": return "boolean";
                // PostgreSQL's smallint is signed and wider, so values outside tinyint's 0 to 255
                // range are accepted here. SQL Server rejects them.
                case "tinyint": return "smallint";
                case "uniqueidentifier": return "uuid";
                // timestamp and rowversion become a plain bytea column, which is filled only by
                // what is written to it. SQL Server generates a new rowversion value on every
                // insert and update.
                case "image": case "varbinary": case "binary": case "timestamp": case "rowversion": return "bytea";
                case "float": return "float8";
                default: return name.ToLowerInvariant() + args;
            }
        }

        static string StyleFormat(string style)
        {
            switch (style.Trim())
            {
                case "23": return "YYYY-MM-DD";
                case "20": case "120": return "YYYY-MM-DD HH24:MI:SS";
                case "21": case "121": return "YYYY-MM-DD HH24:MI:SS.MS";
                case "8": case "108": return "HH24:MI:SS";
                case "112": return "YYYYMMDD";
                case "111": return "YYYY/MM/DD";
                case "102": return "YYYY.MM.DD";
                case "101": return "MM/DD/YYYY";
                case "103": return "DD/MM/YYYY";
                default: return null;
            }
        }

        class Renderer
        {
            public List<Tok> T;
            public bool Ddl;
            public long RowCount;

            bool Is(int i, string text) => i < T.Count && (T[i].Kind == K.Word ? T[i].Up == text : T[i].Text == text && T[i].Kind == K.Sym);
            string Raw(int from, int to) => string.Concat(T.Skip(from).Take(to - from).Where(x => x.Sig).Select(x => x.Text));

            bool PrevIsIdent(int i)
            {
                int p = i - 1;
                while (p >= 0 && !T[p].Sig) p--;
                return p >= 0 && T[p].IsIdent && !(T[p].Kind == K.Word && (T[p].Up == "ADD" || T[p].Up == "TABLE" || T[p].Up == "COLUMN" || T[p].Up == "NULL" || T[p].Up == "AS"));
            }

            // The type at i (name and optional arguments), mapped; i is left on its last token.
            string TypeAt(ref int i)
            {
                string name = T[i].Text, args = "";
                int open = NextSig(T, i);
                if (Is(open, "(")) { int close = Match(T, open); args = Raw(open, close + 1); i = close; }
                return MapType(name, args);
            }

            List<(int from, int to)> Args(int open, int close)
            {
                var list = new List<(int, int)>();
                int d = 0, st = open + 1;
                for (int i = open + 1; i < close; i++)
                {
                    if (Is(i, "(")) d++;
                    else if (Is(i, ")")) d--;
                    else if (d == 0 && Is(i, ",")) { list.Add((st, i)); st = i + 1; }
                }
                list.Add((st, close));
                return list;
            }

            public string Render(int from, int to)
            {
                var sb = new StringBuilder();
                for (int i = from; i < to; i++)
                {
                    Tok t = T[i];
                    int next = NextSig(T, i);
                    switch (t.Kind)
                    {
                        case K.Comment: sb.Append(' '); break;
                        case K.Var:
                            switch (t.Text.ToUpperInvariant())
                            {
                                case "@@IDENTITY": sb.Append("scope_identity()"); break;
                                case "@@ROWCOUNT": sb.Append(RowCount); break;
                                // The result here is always 0. SQL Server returns the number of
                                // transactions open in the session.
                                case "@@TRANCOUNT": sb.Append('0'); break;
                                // The result here is always 7, even after SET DATEFIRST. SQL
                                // Server returns the session's current setting, which that
                                // statement changes.
                                case "@@DATEFIRST": sb.Append('7'); break;
                                // The result is a fixed text. SQL Server reports its real build
                                // and platform.
                                case "@@VERSION": sb.Append("'Stand-in for SQL Server 10.50 (PostgreSQL)'"); break;
                                default: sb.Append(t.Text); break;
                            }
                            break;
                        case K.Bracket:
                        case K.Quoted:
                            if (t.Text.Equals("dbo", StringComparison.OrdinalIgnoreCase) && Is(next, ".")) { i = next; break; }
                            if (Ddl && TypeNames.Contains(t.Text) && PrevIsIdent(i)) { sb.Append(TypeAt(ref i)); break; }
                            sb.Append(Quote(t.Text));
                            break;
                        case K.Word:
                            i = Word(sb, i, next);
                            break;
                        case K.Sym:
                            // A (NOLOCK) table hint is skipped entirely, so the read takes
                            // PostgreSQL's usual isolation instead of SQL Server's dirty read.
                            if (t.Text == "(" && next < T.Count && T[next].Kind == K.Word && T[next].Up == "NOLOCK" && Is(NextSig(T, next), ")")) { i = NextSig(T, next); break; }
                            sb.Append(t.Text);
                            break;
                        default: sb.Append(t.Text); break;
                    }
                }
                return sb.ToString();
            }

            int Word(StringBuilder sb, int i, int next)
            {
                Tok t = T[i];
                string u = t.Up;
                bool call = Is(next, "(");
                if (u == "DBO" && Is(next, ".")) return next;
                if (u == "WITH" && Is(next, "(") && NextSig(T, next) < T.Count && T[NextSig(T, next)].Up == "NOLOCK") return Match(T, next);
                if (Ddl && TypeNames.Contains(t.Text) && PrevIsIdent(i)) { sb.Append(TypeAt(ref i)); return i; }
                if (call)
                {
                    int close = Match(T, next);
                    switch (u)
                    {
                        case "GETDATE": case "SYSDATETIME": sb.Append("getdate"); return i;
                        case "GETUTCDATE": sb.Append("(now() at time zone 'utc')"); return close;
                        case "ISNULL": sb.Append("sqlisnull"); return i;
                        case "AVG": sb.Append("sqlavg"); return i;
                        case "COUNT_BIG": sb.Append("count"); return i;
                        // Returning close drops the seed and increment of IDENTITY(seed,
                        // increment). Numbering follows PostgreSQL's identity defaults rather than
                        // the given start and step, as it would in SQL Server.
                        case "IDENTITY": if (Ddl) { sb.Append("GENERATED BY DEFAULT AS IDENTITY"); return close; } break;
                        case "DATEDIFF": case "DATEADD": case "DATEPART": case "DATENAME":
                            {
                                int part = NextSig(T, next);
                                // DATENAME is written as the same datepart call that DATEPART
                                // becomes. In SQL Server, DATENAME returns the part as a character
                                // string, such as a month name, not a number.
                                sb.Append(u == "DATENAME" ? "datepart" : u.ToLowerInvariant()).Append("('").Append(T[part].Text.ToLowerInvariant()).Append('\'');
                                return part;
                            }
                        case "CAST":
                            {
                                int asAt = -1, d = 0;
                                for (int p = next + 1; p < close; p++)
                                {
                                    if (Is(p, "(")) d++; else if (Is(p, ")")) d--;
                                    else if (d == 0 && T[p].Kind == K.Word && T[p].Up == "AS") asAt = p;
                                }
                                if (asAt < 0) break;
                                int ty = NextSig(T, asAt);
                                sb.Append("CAST(").Append(Render(next + 1, asAt)).Append(" AS ").Append(TypeAt(ref ty)).Append(')');
                                return close;
                            }
                        case "CONVERT":
                            {
                                var a = Args(next, close);
                                if (a.Count < 2) break;
                                int ty = NextSig(T, a[0].from - 1);
                                string tname = T[ty].Text;
                                string type = TypeAt(ref ty);
                                string e = Render(a[1].from, a[1].to);
                                // The style is applied only when it is one of those listed in
                                // StyleFormat and the target is a character type. Any other style
                                // argument is ignored, whereas SQL Server formats or parses by
                                // every style it supports.
                                string fmt = a.Count > 2 && (type.StartsWith("varchar") || type.StartsWith("char") || type == "text") ? StyleFormat(Raw(a[2].from, a[2].to)) : null;
                                if (fmt != null) e = "to_char((" + e + ")::timestamp, '" + fmt + "')";
                                sb.Append("CAST((").Append(e).Append(") AS ").Append(type).Append(')');
                                return close;
                            }
                    }
                    sb.Append(t.Text);
                    return i;
                }
                if (Ddl)
                {
                    switch (u)
                    {
                        case "IDENTITY": sb.Append("GENERATED BY DEFAULT AS IDENTITY"); return i;
                        // In a CREATE or ALTER statement these words are dropped. An index is
                        // therefore neither clustered nor kept in descending order as SQL Server
                        // would make it.
                        case "CLUSTERED": case "NONCLUSTERED": case "ASC": case "DESC": case "ROWGUIDCOL": return i;
                        // The keyword and the name after it are dropped, so a COLLATE clause or
                        // TEXTIMAGE_ON filegroup has no effect. SQL Server applies them.
                        case "TEXTIMAGE_ON": case "COLLATE": return next;
                        case "ON":
                            // ON PRIMARY is dropped, so no filegroup is chosen. Other ON clauses
                            // in DDL are kept.
                            if (next < T.Count && T[next].Text.Equals("PRIMARY", StringComparison.OrdinalIgnoreCase)) return next;
                            break;
                        case "WITH":
                            // In DDL, a WITH (...) option list, such as index or table options, is
                            // dropped whole. SQL Server honours those options.
                            if (Is(next, "(")) return Match(T, next);
                            break;
                        case "NOT":
                            // NOT, FOR and the word after them are dropped. A NOT FOR REPLICATION
                            // clause is therefore left out of the PostgreSQL definition.
                            if (next < T.Count && T[next].Up == "FOR") return NextSig(T, NextSig(T, next));
                            break;
                    }
                }
                if ((u == "DELETE" || u == "INSERT") && sb.ToString().Trim().Length == 0)
                {
                    string want = u == "DELETE" ? "FROM" : "INTO";
                    if (next < T.Count && T[next].Up != want) { sb.Append(t.Text).Append(' ').Append(want); return i; }
                }
                sb.Append(t.Text);
                return i;
            }
        }
    }
}
