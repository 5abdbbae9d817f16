using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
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
        private readonly Banco.Tests.BancoLocal _banco;

        public BaseLocal()
        {
            // The program names itself after its entry assembly (Programa.ConfigurarIdentificacao);
            // a test AppDomain has none until it runs one.
            if (Assembly.GetEntryAssembly() == null)
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(BaseLocal).Assembly.Location);

            _banco = new Banco.Tests.BancoLocal();

            // The installer makes the program's settings folder.
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), "vistoriapro"));
            // The cities, as five other tables, are written on a thread of their own; the body can
            // be fetched once they are in, and the next pass, started when every thread of this one
            // has ended, ends with every table written.
            var emThread = new List<string> { "Municípios", "Marca/Modelo", "Grupo de Teste", "Grupo Vistoria", "Escopos CSV", "Apontamentos de Vistora do SCLV" };
            Sincronizar(m => { lock (emThread) { emThread.RemoveAll(t => m == "Tabela " + t + " atualizada com sucesso." || m.StartsWith("ERRO na atualização da tabela " + t + "!")); return emThread.Count == 0; } });
            Orgao.Instancia.Atualizar(1);
            Sincronizar(m => m == "Dados básicos atualizados com sucesso!");
            Programa.ValidarLogin("12345678909", "1234", false);
        }

        internal static void Sincronizar(Func<string, bool> fim)
        {
            var pronto = new ManualResetEventSlim();
            Sincronizacao.Instancia.Atualiza(m => { if (fim(m)) pronto.Set(); });
            Assert.True(pronto.Wait(TimeSpan.FromMinutes(2)), "Sincronização não concluída");
        }

        public void Dispose()
        {
            _banco.Dispose();
        }
    }

    internal static class Entrada
    {
        private static void Main() { }
    }

    [CollectionDefinition("Servicos")]
    public class ColecaoServicos : ICollectionFixture<BaseLocal> { }
}
