// Stand-in for Microsoft SQL Server: turns the T-SQL that the program and LINQ to SQL send into
// statements that SQLite runs. Only the forms these callers use are rewritten.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServer
{
    internal enum TipoToken { Espaco, Texto, Nome, Numero, Parametro, Simbolo }

    internal sealed class Token
    {
        public TipoToken Tipo;
        public string Valor;
        public bool Delimitado;     // [name] or "name"

        public Token(TipoToken tipo, string valor, bool delimitado = false) { Tipo = tipo; Valor = valor; Delimitado = delimitado; }

        /// <summary>The keyword in upper case, null unless a plain word.</summary>
        public string Palavra { get { return Tipo == TipoToken.Nome && !Delimitado ? Valor.ToUpperInvariant() : null; } }
        public bool E(string simbolo) { return Tipo == TipoToken.Simbolo && Valor == simbolo; }
        public override string ToString() { return Tipo == TipoToken.Nome && Delimitado ? "[" + Valor + "]" : Valor; }
    }

    /// <summary>One statement ready for SQLite, or a statement the stand-in carries out itself.</summary>
    internal sealed class Instrucao
    {
        public string Sql;
        public string Comando;                   // first keyword: SELECT, INSERT, UPDATE, DELETE, ...
        public string Especial;                  // SET, BEGIN, COMMIT, ROLLBACK, USE, IF, NADA
        public string Argumento;
        public Instrucao Condicao, Corpo;        // IF
        public Dictionary<string, string> TiposAlias = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    }

    internal static class Tradutor
    {
        public static List<Token> Tokenizar(string s)
        {
            var r = new List<Token>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                int ini = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < n && char.IsWhiteSpace(s[i])) i++;
                    r.Add(new Token(TipoToken.Espaco, s.Substring(ini, i - ini)));
                }
                else if (c == '-' && i + 1 < n && s[i + 1] == '-')
                {
                    while (i < n && s[i] != '\n') i++;
                }
                else if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int f = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = f < 0 ? n : f + 2;
                    r.Add(new Token(TipoToken.Espaco, " "));
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    // The N prefix is dropped, so a Unicode literal and a plain one become the
                    // same SQLite text.
                    if (c != '\'') i++;
                    int p = i + 1;
                    var sb = new StringBuilder("'");
                    while (p < n)
                    {
                        if (s[p] == '\'')
                        {
                            if (p + 1 < n && s[p + 1] == '\'') { sb.Append("''"); p += 2; continue; }
                            break;
                        }
                        sb.Append(s[p++]);
                    }
                    sb.Append('\'');
                    i = p + 1;
                    r.Add(new Token(TipoToken.Texto, sb.ToString()));
                }
                else if (c == '[' || c == '"')
                {
                    char fecha = c == '[' ? ']' : '"';
                    int p = i + 1;
                    var sb = new StringBuilder();
                    while (p < n)
                    {
                        if (s[p] == fecha)
                        {
                            if (p + 1 < n && s[p + 1] == fecha) { sb.Append(fecha); p += 2; continue; }
                            break;
                        }
                        sb.Append(s[p++]);
                    }
                    i = p + 1;
                    r.Add(new Token(TipoToken.Nome, sb.ToString(), true));
                }
                else if (c == '@')
                {
                    i++;
                    if (i < n && s[i] == '@') i++;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$')) i++;
                    r.Add(new Token(TipoToken.Parametro, s.Substring(ini, i - ini)));
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+'))
                    {
                        i += 2;
                        while (i < n && char.IsDigit(s[i])) i++;
                    }
                    r.Add(new Token(TipoToken.Numero, s.Substring(ini, i - ini)));
                }
                else if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$')) i++;
                    r.Add(new Token(TipoToken.Nome, s.Substring(ini, i - ini)));
                }
                else
                {
                    string dois = i + 1 < n ? s.Substring(i, 2) : "";
                    if (dois == "<=" || dois == ">=" || dois == "<>" || dois == "!=" || dois == "||" || dois == "!<" || dois == "!>")
                    {
                        r.Add(new Token(TipoToken.Simbolo, dois));
                        i += 2;
                    }
                    else
                    {
                        r.Add(new Token(TipoToken.Simbolo, c.ToString()));
                        i++;
                    }
                }
            }
            return r;
        }

        private static readonly HashSet<string> InicioLinha = new HashSet<string> { "INSERT", "UPDATE", "DELETE", "CREATE", "ALTER", "DROP", "IF", "COMMIT", "ROLLBACK" };

        /// <summary>Splits a batch into statements: at semicolons, at blank lines outside parentheses
        /// (LINQ to SQL sends an INSERT and its identity SELECT separated only by a blank line), and
        /// before an INSERT, UPDATE, DELETE, CREATE, ALTER, DROP, IF, COMMIT or ROLLBACK that starts a line
        /// (T-SQL needs no separator).</summary>
        public static List<List<Token>> Dividir(List<Token> tokens)
        {
            var r = new List<List<Token>>();
            var atual = new List<Token>();
            int nivel = 0;
            Token anterior = null;
            foreach (var t in tokens)
            {
                if (t.E("(")) nivel++;
                else if (t.E(")")) nivel--;
                var primeiro = atual.FirstOrDefault(x => x.Tipo != TipoToken.Espaco);
                bool quebra = nivel == 0 && (t.E(";") || (t.Tipo == TipoToken.Espaco && t.Valor.Count(ch => ch == '\n') >= 2));
                bool novaLinha = nivel == 0 && primeiro != null && InicioLinha.Contains(t.Palavra ?? "") && (primeiro.Palavra != "IF" || t.Palavra == "IF")
                    && anterior != null && anterior.Tipo == TipoToken.Espaco && anterior.Valor.Contains("\n");
                if (quebra || novaLinha)
                {
                    if (primeiro != null) r.Add(atual);
                    atual = new List<Token>();
                }
                if (!quebra) atual.Add(t);
                anterior = t;
            }
            if (atual.Any(x => x.Tipo != TipoToken.Espaco)) r.Add(atual);
            return r;
        }

        public static List<Instrucao> Traduzir(string sql, Executor sessao, Dictionary<string, object> parametros)
        {
            var r = new List<Instrucao>();
            foreach (var inst in Dividir(Tokenizar(sql)))
                r.AddRange(TraduzirInstrucao(inst, sessao, parametros));
            return r;
        }

        private static readonly HashSet<string> OpcoesSet = new HashSet<string> {
            "DATEFORMAT", "NOCOUNT", "ANSI_NULLS", "ANSI_PADDING", "ANSI_WARNINGS", "ARITHABORT", "CONCAT_NULL_YIELDS_NULL",
            "QUOTED_IDENTIFIER", "NUMERIC_ROUNDABORT", "XACT_ABORT", "LANGUAGE", "DATEFIRST", "LOCK_TIMEOUT", "TEXTSIZE",
            "IMPLICIT_TRANSACTIONS", "ROWCOUNT", "ANSI_NULL_DFLT_ON", "CURSOR_CLOSE_ON_COMMIT", "DEADLOCK_PRIORITY", "FMTONLY" };

        private static readonly HashSet<string> InicioInstrucao = new HashSet<string> {
            "SELECT", "INSERT", "UPDATE", "DELETE", "SET", "BEGIN", "PRINT", "RETURN", "EXEC", "EXECUTE", "CREATE", "ALTER", "DROP", "RAISERROR" };

        private static List<Token> Aparar(List<Token> t)
        {
            int a = 0, b = t.Count;
            while (a < b && t[a].Tipo == TipoToken.Espaco) a++;
            while (b > a && t[b - 1].Tipo == TipoToken.Espaco) b--;
            return t.GetRange(a, b - a);
        }

        /// <summary>Index of the next token that is not whitespace, from i on; -1 if none.</summary>
        private static int Proximo(List<Token> t, int i)
        {
            while (i < t.Count && t[i].Tipo == TipoToken.Espaco) i++;
            return i < t.Count ? i : -1;
        }

        private static int Fecha(List<Token> t, int abre)
        {
            int nivel = 0;
            for (int i = abre; i < t.Count; i++)
            {
                if (t[i].E("(")) nivel++;
                else if (t[i].E(")") && --nivel == 0) return i;
            }
            throw new FormatException("Parêntese sem fechamento");
        }

        private static List<Instrucao> TraduzirInstrucao(List<Token> t, Executor sessao, Dictionary<string, object> parametros)
        {
            var r = new List<Instrucao>();
            t = Aparar(t);
            if (t.Count == 0) return r;
            string p0 = t[0].Palavra;
            int i1 = Proximo(t, 1);
            string p1 = i1 > 0 ? t[i1].Palavra : null;

            if (p0 == "SET" && p1 != null && (OpcoesSet.Contains(p1) || p1 == "TRANSACTION" || p1 == "IDENTITY_INSERT"))
            {
                int fim = Proximo(t, i1 + 1);
                if (p1 == "TRANSACTION")
                {
                    // These words are only skipped and no statement is produced for them, so SET
                    // TRANSACTION ISOLATION LEVEL has no effect, unlike on SQL Server.
                    var niveis = new HashSet<string> { "ISOLATION", "LEVEL", "READ", "COMMITTED", "UNCOMMITTED", "REPEATABLE", "SERIALIZABLE", "SNAPSHOT" };
                    while (fim > 0 && niveis.Contains(t[fim].Palavra ?? "")) fim = Proximo(t, fim + 1);
                }
                else
                {
                    if (p1 == "IDENTITY_INSERT") { fim = Proximo(t, fim + 1); while (fim > 0 && t[fim].E(".")) fim = Proximo(t, fim + 2); }
                    string valor = fim > 0 ? t[fim].Valor : "";
                    if (fim > 0 && t[fim].E("-")) { fim = Proximo(t, fim + 1); valor = "-" + t[fim].Valor; }
                    if (p1 == "DATEFORMAT") sessao.FormatoData = valor.ToLowerInvariant();
                    r.Add(new Instrucao { Especial = "SET", Comando = p1, Argumento = valor.ToUpperInvariant() });
                    fim = fim < 0 ? -1 : Proximo(t, fim + 1);
                }
                if (fim > 0) r.AddRange(TraduzirInstrucao(t.GetRange(fim, t.Count - fim), sessao, parametros));
                return r;
            }
            if ((p0 == "BEGIN" && (p1 == "TRAN" || p1 == "TRANSACTION")) || p0 == "COMMIT" || p0 == "ROLLBACK")
            {
                r.Add(new Instrucao { Especial = p0 });
                return r;
            }
            if (p0 == "USE")
            {
                r.Add(new Instrucao { Especial = "USE", Argumento = t[i1].Valor });
                return r;
            }
            if (p0 == "CREATE" && p1 == "DATABASE")
            {
                r.Add(new Instrucao { Especial = "NADA" });
                return r;
            }
            if (p0 == "IF")
            {
                int nivel = 0, corpo = -1;
                for (int i = 1; i < t.Count && corpo < 0; i++)
                {
                    if (t[i].E("(")) nivel++;
                    else if (t[i].E(")")) nivel--;
                    else if (nivel == 0 && InicioInstrucao.Contains(t[i].Palavra ?? "")) corpo = i;
                }
                var cond = new List<Token> { new Token(TipoToken.Nome, "SELECT"), new Token(TipoToken.Espaco, " "), new Token(TipoToken.Nome, "CASE"),
                    new Token(TipoToken.Espaco, " "), new Token(TipoToken.Nome, "WHEN"), new Token(TipoToken.Espaco, " ") };
                cond.AddRange(t.GetRange(1, corpo - 1));
                cond.AddRange(Tokenizar(" THEN 1 ELSE 0 END"));
                var se = new Instrucao { Especial = "IF", Condicao = TraduzirInstrucao(cond, sessao, parametros)[0] };
                var resto = TraduzirInstrucao(t.GetRange(corpo, t.Count - corpo), sessao, parametros);
                se.Corpo = resto[0];
                r.Add(se);
                r.AddRange(resto.Skip(1));
                return r;
            }
            if (p0 == "CREATE" && p1 == "TABLE") t = CriarTabela(t);
            var inst = new Instrucao { Comando = p0 == "WITH" || p0 == "(" ? "SELECT" : p0 };
            inst.Sql = Reescrever(t, sessao, parametros, inst.TiposAlias);
            r.Add(inst);
            return r;
        }

        private static readonly HashSet<string> TiposTexto = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "char", "varchar", "nchar", "nvarchar", "text", "ntext", "sysname" };

        /// <summary>CREATE TABLE: an IDENTITY column becomes SQLite's INTEGER PRIMARY KEY AUTOINCREMENT, character
        /// columns compare case-insensitively as under SQL Server's default collation, and storage clauses go.</summary>
        private static List<Token> CriarTabela(List<Token> t)
        {
            int abre = t.FindIndex(x => x.E("("));
            int fecha = Fecha(t, abre);
            var defs = new List<List<Token>>();
            var atual = new List<Token>();
            int nivel = 0;
            for (int i = abre + 1; i < fecha; i++)
            {
                if (t[i].E("(")) nivel++;
                else if (t[i].E(")")) nivel--;
                if (nivel == 0 && t[i].E(",")) { defs.Add(Aparar(atual)); atual = new List<Token>(); }
                else atual.Add(t[i]);
            }
            defs.Add(Aparar(atual));
            bool temIdentidade = defs.Any(d => d.Any(x => x.Palavra == "IDENTITY"));
            var r = t.GetRange(0, abre + 1);
            bool primeira = true;
            foreach (var d0 in defs)
            {
                var d = d0.Where(x => x.Palavra != "CLUSTERED" && x.Palavra != "NONCLUSTERED").ToList();
                if (d.Count == 0) continue;
                string p = d[0].Palavra;
                bool restricao = p == "CONSTRAINT" || p == "PRIMARY" || p == "UNIQUE" || p == "FOREIGN" || p == "CHECK";
                // A table-level primary key is dropped whenever any column has IDENTITY, even if
                // the key names other columns, which SQL Server would keep.
                if (restricao && temIdentidade && d.Any(x => x.Palavra == "PRIMARY")) continue;
                if (!primeira) r.Add(new Token(TipoToken.Simbolo, ","));
                r.Add(new Token(TipoToken.Espaco, "\n  "));
                primeira = false;
                if (!restricao && d.Any(x => x.Palavra == "IDENTITY"))
                {
                    // Everything after the column name goes, including its declared type,
                    // IDENTITY's seed and increment and any NOT NULL or DEFAULT; SQLite's
                    // AUTOINCREMENT starts at 1 and steps by 1, while SQL Server honours the given
                    // seed and increment.
                    r.Add(d[0]);
                    r.AddRange(Tokenizar(" INTEGER PRIMARY KEY AUTOINCREMENT"));
                    continue;
                }
                // SQLite takes only numbers as a type's size: (max) becomes the largest length
                for (int k = 0; k < d.Count; k++)
                    if (d[k].Palavra == "MAX" && k > 0 && d[k - 1].E("(")) d[k] = new Token(TipoToken.Numero, "2147483647");
                r.AddRange(d);
                int it = Proximo(d, 1);
                // SQLite's NOCASE folds only ASCII letters, so accented letters still compare by
                // case, unlike SQL Server's default case-insensitive collation.
                if (!restricao && it > 0 && TiposTexto.Contains(d[it].Valor))
                    r.AddRange(Tokenizar(" COLLATE NOCASE"));
            }
            r.Add(new Token(TipoToken.Espaco, "\n"));
            r.Add(t[fecha]);
            return r;
        }

        private static readonly Regex RxDataIso = new Regex(@"^'(\d{4}-\d\d-\d\dT\d\d:\d\d:\d\d(?:\.\d{1,3})?)'$");
        private static readonly Regex RxDataDmy = new Regex(@"^'(\d{1,2})/(\d{1,2})/(\d{4})(?:\s+(\d{1,2}):(\d{2})(?::(\d{2})(?:\.(\d{1,3}))?)?)?'$");

        /// <summary>A date literal written for the session's DATEFORMAT becomes the stand-in's stored form.</summary>
        private static string LiteralData(string literal, string formato)
        {
            var iso = RxDataIso.Match(literal);
            if (iso.Success)
                return "'" + Executor.FormatarData(DateTime.Parse(iso.Groups[1].Value, CultureInfo.InvariantCulture)) + "'";
            var m = RxDataDmy.Match(literal);
            if (!m.Success) return literal;
            int a = int.Parse(m.Groups[1].Value), b = int.Parse(m.Groups[2].Value);
            // Any DATEFORMAT but dmy reads the first two numbers as month and day; SQL Server also
            // follows ymd, ydm, myd and dym.
            int dia = formato == "dmy" ? a : b, mes = formato == "dmy" ? b : a;
            var d = new DateTime(int.Parse(m.Groups[3].Value), mes, dia,
                m.Groups[4].Success ? int.Parse(m.Groups[4].Value) : 0, m.Groups[5].Success ? int.Parse(m.Groups[5].Value) : 0,
                m.Groups[6].Success ? int.Parse(m.Groups[6].Value) : 0, m.Groups[7].Success ? int.Parse(m.Groups[7].Value.PadRight(3, '0')) : 0);
            return "'" + Executor.FormatarData(d) + "'";
        }

        private static Token Simbolo(string s) { return new Token(TipoToken.Simbolo, s); }

        /// <summary>CAST(x AS type) becomes CONVERT(type, x); WITH (NOLOCK) hints go.</summary>
        private static List<Token> PreProcessar(List<Token> t)
        {
            t = new List<Token>(t);
            for (int i = 0; i < t.Count; i++)
            {
                string p = t[i].Palavra;
                int j = Proximo(t, i + 1);
                if (p == "CAST" && j > 0 && t[j].E("("))
                {
                    int f = Fecha(t, j), nivel = 0, como = -1;
                    for (int k = j; k < f; k++)
                    {
                        if (t[k].E("(")) nivel++;
                        else if (t[k].E(")")) nivel--;
                        else if (nivel == 1 && t[k].Palavra == "AS") como = k;
                    }
                    var novo = new List<Token> { new Token(TipoToken.Nome, "CONVERT"), Simbolo("(") };
                    novo.AddRange(t.GetRange(como + 1, f - como - 1));
                    novo.Add(Simbolo(","));
                    novo.AddRange(t.GetRange(j + 1, como - j - 1));
                    novo.Add(Simbolo(")"));
                    t.RemoveRange(i, f - i + 1);
                    t.InsertRange(i, novo);
                }
                else if (t[i].E("(") && j > 0 && (t[j].Palavra == "NOLOCK" || t[j].Palavra == "ROWLOCK" || t[j].Palavra == "UPDLOCK"))
                {
                    int f = Fecha(t, i);
                    int w = i - 1;
                    while (w >= 0 && t[w].Tipo == TipoToken.Espaco) w--;
                    // Locking hints are removed with no effect, so NOLOCK does not read
                    // uncommitted rows as it would on SQL Server.
                    int ini = w >= 0 && t[w].Palavra == "WITH" ? w : i;
                    t.RemoveRange(ini, f - ini + 1);
                    i = ini - 1;
                }
            }
            return t;
        }

        private static readonly HashSet<string> FuncoesData = new HashSet<string> { "DATEPART", "DATEADD", "DATEDIFF", "DATENAME" };

        private static string Reescrever(List<Token> entrada, Executor sessao, Dictionary<string, object> parametros, Dictionary<string, string> tiposAlias)
        {
            var t = PreProcessar(entrada);
            var saida = new List<Token>();
            var limites = new Stack<string>();
            limites.Push(null);
            for (int i = 0; i < t.Count; i++)
            {
                var tk = t[i];
                string p = tk.Palavra;
                int j = Proximo(t, i + 1);
                var seguinte = j > 0 ? t[j] : null;

                if (tk.Tipo == TipoToken.Nome && tk.Valor.Equals("dbo", StringComparison.OrdinalIgnoreCase) && seguinte != null && seguinte.E("."))
                {
                    // [catalog].[dbo].[table] and [dbo].[table] name the table of the session's database
                    int k = saida.Count - 1;
                    if (k >= 1 && saida[k].E(".") && saida[k - 1].Tipo == TipoToken.Nome) saida.RemoveRange(k - 1, 2);
                    i = j;
                    continue;
                }
                if (tk.Tipo == TipoToken.Texto)
                {
                    saida.Add(new Token(TipoToken.Texto, LiteralData(tk.Valor, sessao.FormatoData)));
                    continue;
                }
                if (tk.Tipo == TipoToken.Parametro)
                {
                    // @@ROWCOUNT becomes changes(), which counts only rows changed by the last
                    // INSERT, UPDATE or DELETE and not rows a SELECT returned; @@DATEFIRST stays 7
                    // whatever SET DATEFIRST says; @@TRANCOUNT is only 0 or 1, while SQL Server
                    // counts nested BEGIN TRAN.
                    string v = tk.Valor.ToUpperInvariant();
                    // @@IDENTITY, and SCOPE_IDENTITY below, become last_insert_rowid(), which
                    // gives the rowid of the connection's last insert into any table and 0 before
                    // any insert; SQL Server gives NULL then, and SCOPE_IDENTITY counts only
                    // inserts in the current scope.
                    if (v == "@@IDENTITY") saida.Add(new Token(TipoToken.Nome, "last_insert_rowid()"));
                    else if (v == "@@ROWCOUNT") saida.Add(new Token(TipoToken.Nome, "changes()"));
                    else if (v == "@@DATEFIRST") saida.Add(new Token(TipoToken.Numero, "7"));
                    else if (v == "@@TRANCOUNT") saida.Add(new Token(TipoToken.Numero, sessao.EmTransacao ? "1" : "0"));
                    else if (v == "@@VERSION") saida.Add(new Token(TipoToken.Texto, "'" + Servidor.Versao + "'"));
                    else saida.Add(new Token(TipoToken.Parametro, tk.Valor.ToLowerInvariant()));
                    continue;
                }
                if (p == "SCOPE_IDENTITY" && seguinte != null && seguinte.E("("))
                {
                    saida.Add(new Token(TipoToken.Nome, "last_insert_rowid()"));
                    i = Fecha(t, j);
                    continue;
                }
                if (p == "ISNULL" && seguinte != null && seguinte.E("(")) { saida.Add(new Token(TipoToken.Nome, "ifnull")); continue; }
                if (p == "COUNT_BIG") { saida.Add(new Token(TipoToken.Nome, "COUNT")); continue; }
                if ((p == "LEFT" || p == "RIGHT") && seguinte != null && seguinte.E("(")) { saida.Add(new Token(TipoToken.Nome, "T_" + p)); continue; }
                if ((p == "CONVERT" || FuncoesData.Contains(p ?? "")) && seguinte != null && seguinte.E("("))
                {
                    // the type (CONVERT) or the date part (DATEPART...) is a word there; it becomes a text argument
                    int k = j + 1, nivel = 0;
                    var tipo = new StringBuilder();
                    for (; k < t.Count; k++)
                    {
                        if (t[k].E("(")) nivel++;
                        else if (t[k].E(")")) nivel--;
                        if (nivel == 0 && t[k].E(",")) break;
                        tipo.Append(t[k].Tipo == TipoToken.Nome ? t[k].Valor : t[k].ToString());
                    }
                    saida.Add(new Token(TipoToken.Nome, p));
                    saida.Add(Simbolo("("));
                    saida.Add(new Token(TipoToken.Texto, "'" + tipo.ToString().Trim() + "'"));
                    limites.Push(null);
                    i = k - 1;
                    continue;
                }
                if (p == "TOP" && UltimaPalavra(saida, "SELECT", "DISTINCT"))
                {
                    string limite;
                    if (seguinte.E("("))
                    {
                        int f = Fecha(t, j);
                        limite = Reescrever(t.GetRange(j + 1, f - j - 1), sessao, parametros, null);
                        i = f;
                    }
                    else { limite = Reescrever(new List<Token> { seguinte }, sessao, parametros, null); i = j; }
                    limites.Pop();
                    limites.Push(limite);
                    continue;
                }
                if (tk.E("+"))
                {
                    int a = saida.Count - 1;
                    while (a >= 0 && saida[a].Tipo == TipoToken.Espaco) a--;
                    // + joins text when an operand is text: a literal, or a parameter whose value is a string
                    if ((a >= 0 && ETexto(saida[a], parametros)) || (seguinte != null && ETexto(seguinte, parametros)))
                    {
                        saida.Add(Simbolo("||"));
                        continue;
                    }
                }
                if (tk.E("(")) limites.Push(null);
                if (tk.E(")"))
                {
                    string limite = limites.Count > 1 ? limites.Pop() : null;
                    if (limite != null) saida.Add(new Token(TipoToken.Nome, " LIMIT " + limite + " "));
                }
                saida.Add(tk);
            }
            if (limites.Count > 0 && limites.Peek() != null) saida.Add(new Token(TipoToken.Nome, " LIMIT " + limites.Peek()));

            if (tiposAlias != null)
            {
                // CONVERT(type, ...) AS [alias] in the outer select list: the column gets that SQL type
                int nivel = 0;
                for (int i = 0; i < saida.Count; i++)
                {
                    if (saida[i].E("(")) nivel++;
                    else if (saida[i].E(")")) nivel--;
                    else if (nivel == 0 && saida[i].Palavra == "CONVERT")
                    {
                        int a = Proximo(saida, i + 1), tp = Proximo(saida, a + 1);
                        int f = Fecha(saida, a);
                        int como = Proximo(saida, f + 1);
                        if (como > 0 && saida[como].Palavra == "AS")
                        {
                            int nome = Proximo(saida, como + 1);
                            tiposAlias[saida[nome].Valor] = saida[tp].Valor.Trim('\'');
                        }
                        i = f;
                    }
                }
            }
            var sb = new StringBuilder();
            foreach (var x in saida) sb.Append(x.ToString());
            return sb.ToString();
        }

        private static bool ETexto(Token t, Dictionary<string, object> parametros)
        {
            object v;
            return t.Tipo == TipoToken.Texto
                || (t.Tipo == TipoToken.Parametro && parametros != null && parametros.TryGetValue(t.Valor.ToLowerInvariant(), out v) && v is string);
        }

        private static bool UltimaPalavra(List<Token> saida, params string[] palavras)
        {
            for (int a = saida.Count - 1; a >= 0; a--)
                if (saida[a].Tipo != TipoToken.Espaco) return palavras.Contains(saida[a].Palavra);
            return false;
        }
    }
}
