using System;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using VistoriaPro.PELSATRA.Negocio;
using Xunit;

namespace Servicos.Tests
{
    /// <summary>
    /// The program as it starts at an inspection body: the SQL Server stand-in on 127.0.0.1 (free
    /// port) with 006's database, banco.txt pointing Persistencia.Banco at it, the reference tables
    /// synchronised from the UGC stand-in, the body (code 1 of the seed) fetched and the portal user
    /// logged in.
    /// </summary>
    public sealed class BaseLocal : IDisposable
    {
        private readonly string _pasta = Path.Combine(Path.GetTempPath(), "Servicos.Tests." + Guid.NewGuid().ToString("N"));
        private readonly SqlServer.Servidor _sql;

        public BaseLocal()
        {
            // The program names itself after its entry assembly (Programa.ConfigurarIdentificacao);
            // a test AppDomain has none until it runs one.
            if (Assembly.GetEntryAssembly() == null)
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(BaseLocal).Assembly.Location);

            _sql = new SqlServer.Servidor(_pasta);
            _sql.Iniciar();
            string vistoria = Conexao("T_VistoriaPro4"), integracao = Conexao("Integracao");
            Aplicar(vistoria, "T_VistoriaPro4.sql");
            Aplicar(integracao, "BaseIntegracao.sql");
            File.WriteAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "banco.txt"), new[] { vistoria, integracao });

            // The installer makes the program's settings folder.
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), "vistoriapro"));
            // The cities are written on a thread of their own; the body can be fetched once they
            // are in, and the next pass, with the body known, ends with every table written.
            Sincronizar(m => m.StartsWith("Tabela Munic") || m.StartsWith("ERRO na atualização da tabela Munic"));
            Orgao.Instancia.Atualizar(1);
            Sincronizar(m => m == "Dados básicos atualizados com sucesso!");
            Programa.ValidarLogin("12345678909", "1234", false);
        }

        private static void Sincronizar(Func<string, bool> fim)
        {
            var pronto = new ManualResetEventSlim();
            Sincronizacao.Instancia.Atualiza(m => { if (fim(m)) pronto.Set(); });
            Assert.True(pronto.Wait(TimeSpan.FromMinutes(2)), "Sincronização não concluída");
        }

        private string Conexao(string catalogo)
        {
            return "Data Source=127.0.0.1," + _sql.Porta + ";Initial Catalog=" + catalogo + ";User ID=sa;Password=sa";
        }

        private static void Aplicar(string conexao, string script)
        {
            using (var con = new SqlConnection(conexao))
            {
                con.Open();
                var lote = new StringBuilder();
                foreach (var linha in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts", script)))
                {
                    if (linha.Trim().ToUpperInvariant() != "GO") { lote.AppendLine(linha); continue; }
                    new SqlCommand(lote.ToString(), con).ExecuteNonQuery();
                    lote.Clear();
                }
            }
        }

        public void Dispose()
        {
            SqlConnection.ClearAllPools();
            _sql.Dispose();
            try { Directory.Delete(_pasta, true); } catch (IOException) { }
        }
    }

    internal static class Entrada
    {
        private static void Main() { }
    }

    [CollectionDefinition("Servicos")]
    public class ColecaoServicos : ICollectionFixture<BaseLocal> { }
}
