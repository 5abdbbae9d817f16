using System;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using SqlServer;
using Xunit;

namespace Banco.Tests
{
    /// <summary>
    /// The SQL Server stand-in on 127.0.0.1 (free port) with the local database T_VistoriaPro4 and the
    /// integration database made from 006's scripts, sent as a client sends them: one batch per GO.
    /// banco.txt beside the tests points Persistencia.Banco at them (first line BaseVistoria, second
    /// BaseIntegracao).
    /// </summary>
    public sealed class BancoLocal : IDisposable
    {
        private readonly string _pasta = Path.Combine(Path.GetTempPath(), "Banco.Tests." + Guid.NewGuid().ToString("N"));
        public readonly Servidor Servidor;
        public readonly string BaseVistoria, BaseIntegracao;

        public BancoLocal()
        {
            Servidor = new Servidor(_pasta);
            Servidor.Iniciar();
            BaseVistoria = Conexao("T_VistoriaPro4");
            BaseIntegracao = Conexao("Integracao");
            Aplicar(BaseVistoria, "T_VistoriaPro4.sql");
            Aplicar(BaseIntegracao, "BaseIntegracao.sql");
            File.WriteAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "banco.txt"), new[] { BaseVistoria, BaseIntegracao });
        }

        private string Conexao(string catalogo)
        {
            return "Data Source=127.0.0.1," + Servidor.Porta + ";Initial Catalog=" + catalogo + ";User ID=sa;Password=sa";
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
            Servidor.Dispose();
            try { Directory.Delete(_pasta, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("Banco")]
    public class ColecaoBanco : ICollectionFixture<BancoLocal> { }
}
