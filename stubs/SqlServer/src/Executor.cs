// Stand-in for Microsoft SQL Server: runs a session's statements on SQLite (one database file per
// catalog) and writes the results as TDS tokens.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
    /// <summary>
    /// Keeps one SQLite connection per session, opened on the file of the current catalog, and runs
    /// each batch. Executar takes statements from Tradutor and passes each to Rodar. Rodar handles
    /// SET, BEGIN, COMMIT, ROLLBACK, USE and IF itself and runs the rest through Comando, which
    /// binds parameters with Parametro. It then writes the rows through Coluna and ends with DONE
    /// tokens. EmTransacao, SemContagem and FormatoData hold per-session state that Reiniciar
    /// resets.
    /// </summary>
    internal sealed class Executor : IDisposable
    {
        private readonly string _pasta;
        private SqliteConnection _con;
        public string Catalogo;
        public bool EmTransacao;
        public bool SemContagem;
        public string FormatoData = "mdy";
        private long _transacao;

        static Executor() { Funcoes.Registrar(); }

        public Executor(string pasta) { _pasta = pasta; }

        public static string FormatarData(DateTime d) { return d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture); }

        public void AbrirCatalogo(string catalogo)
        {
            if (_con != null && string.Equals(catalogo, Catalogo, StringComparison.OrdinalIgnoreCase)) return;
            Fechar();
            Catalogo = catalogo;
            // WAL lets the sessions read while another one writes; the journal mode is named in the connection
            // string because Mono.Data.Sqlite otherwise sets its own on each open, which waits for every other session
            _con = new SqliteConnection("Data Source=" + Path.Combine(_pasta, catalogo + ".db") + ";Version=3;Journal Mode=WAL;Default Timeout=10;");
            _con.Open();
        }

        /// <summary>A connection taken again from the client's pool starts clean; its transaction ends
        /// too, unless the client keeps it (a connection reused inside the same TransactionScope).</summary>
        public void Reiniciar(bool transacao)
        {
            if (transacao && EmTransacao)
            {
                Sqlite("ROLLBACK");
                EmTransacao = false;
            }
            // Only NOCOUNT and the date format are reset here, while SQL Server's connection reset
            // clears more session state.
            SemContagem = false;
            FormatoData = "mdy";
        }

        private void Fechar()
        {
            if (_con == null) return;
            _con.Dispose();
            _con = null;
        }

        public void Dispose() { Fechar(); }

        private void Sqlite(string sql)
        {
            using (var c = _con.CreateCommand()) { c.CommandText = sql; c.ExecuteNonQuery(); }
        }

        // ---- transactions (TM requests and BEGIN TRAN / COMMIT / ROLLBACK in SQL) ----

        public void Iniciar(EscritorTds e)
        {
            Sqlite("BEGIN");
            EmTransacao = true;
            _transacao++;
            e.EnvChangeBytes(EscritorTds.EnvInicioTransacao, BitConverter.GetBytes(_transacao), new byte[0]);
        }

        public void Terminar(EscritorTds e, bool confirmar)
        {
            if (EmTransacao) Sqlite(confirmar ? "COMMIT" : "ROLLBACK");
            EmTransacao = false;
            e.EnvChangeBytes(confirmar ? EscritorTds.EnvCommitTransacao : EscritorTds.EnvRollbackTransacao, new byte[0], BitConverter.GetBytes(_transacao));
        }

        // ---- statements ----

        /// <summary>Runs a batch (or the statement of an sp_executesql); the first error ends it as an ERROR token.</summary>
        public void Executar(string sql, Dictionary<string, object> parametros, EscritorTds e, bool rpc)
        {
            byte done = rpc ? EscritorTds.TokenDoneInProc : EscritorTds.TokenDone;
            try
            {
                foreach (var inst in Tradutor.Traduzir(sql, this, parametros))
                    Rodar(inst, parametros, e, done);
                if (!rpc) e.Done(EscritorTds.TokenDone, 0, 0);
            }
            catch (Exception ex)
            {
                var sqlite = ex as SqliteException;
                // The error number is chosen from the SQLite error code and message, with 50000
                // when nothing matches, while SQL Server reports each error with its own number.
                int numero = 50000;
                if (sqlite != null && sqlite.ErrorCode == SQLiteErrorCode.Constraint)
                    numero = ex.Message.Contains("NOT NULL") ? 515 : ex.Message.Contains("UNIQUE") || ex.Message.Contains("PRIMARY") ? 2627 : 547;
                else if (ex.Message.Contains("no such table")) numero = 208;
                else if (ex.Message.Contains("no such column")) numero = 207;
                // Severity is always 16 and the batch text is appended to the message, which SQL
                // Server does not do.
                e.Erro(numero, 16, ex.Message.Replace("\r", " ").Replace("\n", " ") + " [" + sql + "]", Servidor.Nome);
                e.Done(rpc ? EscritorTds.TokenDoneInProc : EscritorTds.TokenDone, EscritorTds.DoneErro, 0);
            }
        }

        private void Rodar(Instrucao inst, Dictionary<string, object> parametros, EscritorTds e, byte done)
        {
            switch (inst.Especial)
            {
                case "SET":
                    if (inst.Comando == "NOCOUNT") SemContagem = inst.Argumento == "ON";
                    return;
                case "NADA":
                    return;
                case "BEGIN":
                    Iniciar(e);
                    e.Done(done, EscritorTds.DoneMais, 0);
                    return;
                case "COMMIT":
                case "ROLLBACK":
                    Terminar(e, inst.Especial == "COMMIT");
                    e.Done(done, EscritorTds.DoneMais, 0);
                    return;
                case "USE":
                    string velho = Catalogo;
                    AbrirCatalogo(inst.Argumento);
                    e.EnvChangeTexto(EscritorTds.EnvBanco, Catalogo, velho);
                    e.Done(done, EscritorTds.DoneMais, 0);
                    return;
                case "IF":
                    using (var c = Comando(inst.Condicao, parametros))
                        if (Convert.ToInt64(c.ExecuteScalar()) != 0) Rodar(inst.Corpo, parametros, e, done);
                    return;
            }
            using (var c = Comando(inst, parametros))
            using (var leitor = c.ExecuteReader())
            {
                if (leitor.FieldCount == 0)
                {
                    long n = Math.Max(leitor.RecordsAffected, 0);
                    e.Done(done, (ushort)(EscritorTds.DoneMais | (SemContagem ? 0 : EscritorTds.DoneContagem)), n, CodigoComando(inst.Comando));
                    return;
                }
                var linhas = new List<object[]>();
                while (leitor.Read())
                {
                    var linha = new object[leitor.FieldCount];
                    for (int i = 0; i < linha.Length; i++) linha[i] = Valor(leitor, i);
                    linhas.Add(linha);
                }
                var colunas = new Coluna[leitor.FieldCount];
                for (int i = 0; i < colunas.Length; i++)
                {
                    string nome = leitor.GetName(i);
                    string tipo;
                    Coluna col = null;
                    if (inst.TiposAlias.TryGetValue(nome, out tipo)) col = Coluna.DoTipo(nome, tipo);
                    if (col == null) col = Coluna.DoTipo(nome, leitor.GetDataTypeName(i));
                    if (col == null) col = Coluna.DosValores(nome, linhas.Select(l => l[i]));
                    colunas[i] = col;
                }
                e.Byte(0x81);
                e.UShort(colunas.Length);
                foreach (var col in colunas) col.EscreverMetadados(e);
                foreach (var linha in linhas)
                {
                    e.Byte(0xD1);
                    for (int i = 0; i < colunas.Length; i++) colunas[i].EscreverValor(e, linha[i]);
                }
                e.Done(done, (ushort)(EscritorTds.DoneMais | (SemContagem ? 0 : EscritorTds.DoneContagem)), linhas.Count, 0xC1);
            }
        }

        private static object Valor(SqliteDataReader leitor, int i)
        {
            if (leitor.IsDBNull(i)) return null;
            try { return leitor.GetValue(i); }
            catch (FormatException) { return leitor.GetString(i); }
            catch (InvalidCastException) { return leitor.GetString(i); }
        }

        private static ushort CodigoComando(string comando)
        {
            switch (comando)
            {
                case "INSERT": return 0xC3;
                case "UPDATE": return 0xC5;
                case "DELETE": return 0xC4;
                case "SELECT": return 0xC1;
                default: return 0;
            }
        }

        private static readonly Regex RxParametro = new Regex(@"@[A-Za-z0-9_#$]+");

        private SqliteCommand Comando(Instrucao inst, Dictionary<string, object> parametros)
        {
            var c = _con.CreateCommand();
            c.CommandText = inst.Sql;
            if (parametros != null)
            {
                foreach (var nome in RxParametro.Matches(inst.Sql).Cast<Match>().Select(m => m.Value).Distinct())
                {
                    object v;
                    if (!parametros.TryGetValue(nome, out v)) continue;
                    c.Parameters.Add(Parametro(nome, v));
                }
            }
            return c;
        }

        /// <summary>Binds a client value in the form the stand-in stores: numbers as numbers (decimals too,
        /// so that arithmetic and comparisons work), dates as sortable text.</summary>
        private static SqliteParameter Parametro(string nome, object v)
        {
            var p = new SqliteParameter(nome);
            if (v == null || v is DBNull) { p.Value = DBNull.Value; return p; }
            if (v is bool) { p.DbType = DbType.Int64; p.Value = (bool)v ? 1L : 0L; }
            else if (v is int || v is long || v is short || v is byte) { p.DbType = DbType.Int64; p.Value = Convert.ToInt64(v); }
            else if (v is decimal || v is double || v is float) { p.DbType = DbType.Double; p.Value = Convert.ToDouble(v); }
            else if (v is DateTime) { p.DbType = DbType.String; p.Value = FormatarData((DateTime)v); }
            else if (v is Guid) { p.DbType = DbType.String; p.Value = v.ToString().ToUpperInvariant(); }
            else if (v is byte[]) { p.DbType = DbType.Binary; p.Value = v; }
            else { p.DbType = DbType.String; p.Value = v.ToString(); }
            return p;
        }
    }
}
