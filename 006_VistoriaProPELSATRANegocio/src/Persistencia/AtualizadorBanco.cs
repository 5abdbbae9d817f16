/*
 * Brings a SQL Server database up to date by running the migration scripts held in resources.
 * Atualizar reads the stored version label from Parametro, finds its key in Versoes, and passes
 * each script with a higher key, in ascending key order, to ProcessarScript. ProcessarScript
 * splits a script into batches at lines reading "go" and sends each batch through Executar over
 * one connection opened inside a TransactionScope. If the stored label is not in Versoes, nothing
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;
using System.Data.SqlClient;
using VistoriaPro.PELSATRA.Negocio.Properties;
using VistoriaPro.PELSATRA.Uteis.exception;

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
    public static class AtualizadorBanco
    {
        /// <summary>
        /// Keys set the run order, and labels are matched against the stored value as exact
        /// strings, so "16.11.01" must be stored with its leading zero. The script whose label
        /// matches the stored version is not rerun; only scripts with higher keys are. A new
        /// version needs a key above the current highest.
        /// </summary>
        private static readonly Dictionary<int, ScriptBanco> Versoes = new Dictionary<int, ScriptBanco>
        {
             { 24, new ScriptBanco { Versao = "16.3.0", Script = Resources.VistoriaPro_16_3_0 } },
             { 25, new ScriptBanco { Versao = "16.3.1", Script = Resources.VistoriaPro_16_3_1 } },
             { 26, new ScriptBanco { Versao = "16.3.2", Script = Resources.VistoriaPro_16_3_2 } },
             { 27, new ScriptBanco { Versao = "16.3.3", Script = Resources.VistoriaPro_16_3_3 } },
             { 28, new ScriptBanco { Versao = "16.4.1", Script = Resources.VistoriaPro_16_4_1 } },
             { 29, new ScriptBanco { Versao = "16.5.1", Script = Resources.VistoriaPro_16_5_1 } },
             { 30, new ScriptBanco { Versao = "16.8.1", Script = Resources.VistoriaPro_16_8_1 } },
             { 31, new ScriptBanco { Versao = "16.8.2", Script = Resources.VistoriaPro_16_8_2 } },
             { 32, new ScriptBanco { Versao = "16.8.3", Script = Resources.VistoriaPro_16_8_3 } },
             { 33, new ScriptBanco { Versao = "16.8.3.1", Script = Resources.VistoriaPro_16_8_3_1 } },
             { 34, new ScriptBanco { Versao = "16.11.01", Script = Resources.VistoriaPro_16_11_01 } },
             { 35, new ScriptBanco { Versao = "16.11.02", Script = Resources.VistoriaPro_16_11_02 } },
             { 36, new ScriptBanco { Versao = "16.11.03", Script = Resources.VistoriaPro_16_11_03 } },
             { 37, new ScriptBanco { Versao = "17.1.1", Script = Resources.VistoriaPro_17_1_1 } },
             { 38, new ScriptBanco { Versao = "17.1.3", Script = Resources.VistoriaPro_17_1_3 } },
             { 39, new ScriptBanco { Versao = "17.1.4", Script = Resources.VistoriaPro_17_1_4 } },
             { 40, new ScriptBanco { Versao = "17.1.5", Script = Resources.VistoriaPro_17_1_5 } },
             { 41, new ScriptBanco { Versao = "17.3.0", Script = Resources.VistoriaPro_17_3_0 } },
             { 42, new ScriptBanco { Versao = "17.5.1", Script = Resources.VistoriaPro_17_5_1 } },
             { 43, new ScriptBanco { Versao = "17.5.2", Script = Resources.VistoriaPro_17_5_2 } },
             { 44, new ScriptBanco { Versao = "17.5.3", Script = Resources.VistoriaPro_17_5_3 } },
             { 45, new ScriptBanco { Versao = "17.6.2", Script = Resources.VistoriaPro_17_6_2 } },
             { 46, new ScriptBanco { Versao = "17.7.0", Script = Resources.VistoriaPro_17_7_0 } },
             { 47, new ScriptBanco { Versao = "17.7.2", Script = Resources.VistoriaPro_17_7_2 } },
             { 48, new ScriptBanco { Versao = "17.7.3", Script = Resources.VistoriaPro_17_7_3 } },
             { 49, new ScriptBanco { Versao = "17.8.0", Script = Resources.VistoriaPro_17_8_0 } },
             { 50, new ScriptBanco { Versao = "17.9.0", Script = Resources.VistoriaPro_17_9_0 } },
             { 51, new ScriptBanco { Versao = "18.1.1", Script = Resources.VistoriaPro_18_1_1 } },
             { 52, new ScriptBanco { Versao = "18.2.2", Script = Resources.VistoriaPro_18_2_2 } },
             { 53, new ScriptBanco { Versao = "18.3.1", Script = Resources.VistoriaPro_18_3_1 } },
             { 54, new ScriptBanco { Versao = "18.3.2", Script = Resources.VistoriaPro_18_3_2 } },
             { 55, new ScriptBanco { Versao = "18.3.3", Script = Resources.VistoriaPro_18_3_3 } },
             { 56, new ScriptBanco { Versao = "18.4.1", Script = Resources.VistoriaPro_18_4_1 } },
             { 57, new ScriptBanco { Versao = "18.5.1", Script = Resources.VistoriaPro_18_5_1 } },
             { 58, new ScriptBanco { Versao = "18.5.2", Script = Resources.VistoriaPro_18_5_2 } },
             { 59, new ScriptBanco { Versao = "18.6.1", Script = Resources.VistoriaPro_18_6_1 } },
             { 60, new ScriptBanco { Versao = "18.8.1", Script = Resources.VistoriaPro_18_8_1 } },
             { 61, new ScriptBanco { Versao = "18.9.1", Script = Resources.VistoriaPro_18_9_1 } },
             { 62, new ScriptBanco { Versao = "18.10.1", Script = Resources.VistoriaPro_18_10_1 } },
             { 63, new ScriptBanco { Versao = "18.10.2", Script = Resources.VistoriaPro_18_10_2 } },
             { 64, new ScriptBanco { Versao = "18.10.3", Script = Resources.VistoriaPro_18_10_3 } },
             { 65, new ScriptBanco { Versao = "18.11.1", Script = Resources.VistoriaPro_18_11_1 } },
             { 66, new ScriptBanco { Versao = "18.12.1", Script = Resources.VistoriaPro_18_12_1 } },
             { 67, new ScriptBanco { Versao = "19.1.1", Script = Resources.VistoriaPro_19_1_1 } },
             { 68, new ScriptBanco { Versao = "19.4.1", Script = Resources.VistoriaPro_19_4_1 } },
        };

        private static void Executar(SqlConnection con, string sql)
        {
            // Skips empty batches, which occur when a script ends with a "go" line or has two "go"
            // lines in a row.
            if (sql.Trim().Length == 0)
                return;
            var cmd = con.CreateCommand();
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
        }

        private static void ProcessarScript(string script)
        {
            using (var scope = new TransactionScope())
            {
                // Splitting on both '\r' and '\n' with RemoveEmptyEntries keeps CRLF pairs from
                // producing empty lines. It also drops blank lines, and AppendLine rejoins the
                // remaining lines with the platform newline.
                string[] scriptLines = script.Split(Environment.NewLine.ToCharArray(),
                    StringSplitOptions.RemoveEmptyEntries);
                // The connection is opened inside the scope, so its commands run under the scope's
                // ambient transaction.
                var con = new SqlConnection(Persistencia.Banco.BaseVistoria);
                con.Open();
                var sb = new StringBuilder();
                foreach (string line in scriptLines)
                {
                    // Whitespace-only lines survive RemoveEmptyEntries and are dropped here.
                    if (line.Trim().Length == 0)
                    {
                        continue;
                    }
                    // A separator is recognised only when "go" stands alone on its line, in any
                    // case and with any surrounding whitespace. "GO 5" or "go -- note" stays in
                    // the batch text.
                    if (line.Trim().ToLower() == "go")
                    {
                        Executar(con, sb.ToString());
                        sb = new StringBuilder();
                    }
                    else
                    {
                        sb.AppendLine(line);
                    }
                }
                // Sends the final batch when the script does not end with "go"; if the buffer is
                // empty, Executar ignores it.
                Executar(con, sb.ToString());
                // Reached only after every batch has succeeded. If ExecuteNonQuery throws, the
                // scope is disposed without Complete and the transaction is rolled back.
                scope.Complete();
            }
        }

        public static void Atualizar()
        {
            var versaoAtual = string.Empty;
            var con = new SqlConnection(Persistencia.Banco.BaseVistoria);
            var comm = new SqlCommand("SELECT VersaoBanco FROM Parametro", con);
            con.Open();
            // ExecuteScalar gives null when Parametro has no rows. Null is not DBNull, so the cast
            // yields a null string and the check below throws. A NULL column keeps the empty
            // string and also throws.
            var val = comm.ExecuteScalar();
            if (val != DBNull.Value)
                versaoAtual = (string)val;
            if (string.IsNullOrEmpty(versaoAtual))
            {
                throw new NegocioException("Versão do banco não registrada!");
            }

            // The cast to int? makes a missing label give null instead of 0. For example, stored
            // "17.1.1" gives key 37, and keys 38 through 68 run, which is 31 scripts.
            var versao = Versoes.Where(x => x.Value.Versao == versaoAtual).Select(p => (int?)p.Key)
                .FirstOrDefault();
            // A label missing from Versoes, whether older or newer, ends the update silently with
            // no error.
            if (versao != null)
            {
                var scripts = Versoes.OrderBy(x => x.Key).Where(x => x.Key > versao.Value).Select(x => x.Value).ToArray();
                // Each script runs in its own transaction. A failure in key 40 leaves 38 and 39
                // applied and stops the loop with the exception.
                foreach (var s in scripts)
                {
                    ProcessarScript(s.Script);
                }
            }
        }

        #region Nested type: ScriptBanco

        /// <summary>
        /// Pairs a version label with the script text that moves the database to that version.
        /// </summary>
        private class ScriptBanco
        {
            public string Script;
            public string Versao;
        }

        #endregion
    }
}
