/*
 * Drives the look-ups, the second synchronisation and the Procede analysis against the test
 * server, sharing the database of the "Servicos" collection fixture. The data each test needs is
 * added to Servidor.Semente or written locally first, then read back through the program's own
 * queries. Some steps clear private static fields by reflection, so the next read rebuilds its
 * cache or singleton from the database. Any local row a test changes is put back before it ends,
 * so the other tests see the seed as synchronised.
 */
using System;
using System.Linq;
using System.Reflection;
using VistoriaPro.PELSATRA.Negocio;
using VistoriaPro.PELSATRA.Servicos;
using Xunit;
using Reclamacao = VistoriaPro.PELSATRA.Negocio.ReclamacaoInmetro;
using Local = VistoriaPro.PELSATRA.Negocio.Persistencia;
using Ugc = VistoriaPro.PELSATRA.Servicos.UGC;

namespace Servicos.Tests
{
    /// <summary>What the program asks the UGC stand-in for: look-ups, synchronisation, Procede.</summary>
    [Collection("Servicos")]
    public class ConsultasTests
    {
        /// <summary>
        /// The plate and chassis are used together, so the authorization and GNV declaration
        /// queries match on both.
        /// </summary>
        private const string Placa = "IST1A23", Chassi = "9BWAA05U0FP000001";

        /// <summary>
        /// xUnit injects the collection fixture, so the database, synchronisation and login happen
        /// once before any test of the collection.
        /// </summary>
        public ConsultasTests(BaseLocal baseLocal) { }

        [Fact]
        public void ConsultasFiltradasPelosArgumentos()
        {
            Servidor.Semente.Clientes.Add(new Ugc.Pessoa { Codigo = 1, Nome = "Maria da Silva", CPF = "11144477735" });
            Servidor.Semente.Clientes.Add(new Ugc.Pessoa { Codigo = 2, Nome = "Transportes Silva Ltda", CNPJ = "11222333000181" });
            // The lower-case "silva" matches both seeded names, so the name filter ignores case
            // and matches part of the name; the results come in code order.
            Assert.Equal(new[] { 1, 2 }, Cliente.BuscarUGC("silva", null, null).Select(p => p.Codigo));
            // When only the third argument (a CNPJ) is given, the filter keeps just the company.
            Assert.Equal(2, Assert.Single(Cliente.BuscarUGC(null, null, "11222333000181")).Codigo);

            // The scopes as a synchronisation writes them; the program reads them when it starts.
            var escopos = new[] { 901, 902 }.Select(c => new Ugc.Escopo { Codigo = c, Nome = "Escopo " + c, Exigencia = "Portaria", GruposTeste = new Ugc.GrupoTeste[0] }).ToArray();
            Escopo.Grava(escopos);
            // Clears Escopo's private static cache, so ListarEscopos reads the scopes just written
            // instead of an earlier load; renaming _todos breaks this line.
            typeof(Escopo).GetField("_todos", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Servidor.Semente.Autorizacoes.Add(new Ugc.Autorizacao
            {
                Codigo = 71, Placa = new Ugc.NumeroPlaca { Valor = Placa }, Chassi = new Ugc.NumeroChassi { Valor = Chassi }, DataValidade = DateTime.Today, Escopos = new[] { escopos[1] }
            });
            // The authorization carries only scope 902, so exactly that one comes back, although
            // both scopes are stored locally.
            Assert.Equal(902, Assert.Single(Assert.Single(Autorizacao.BuscarAutorizacoes(Placa, Chassi, 71, false)).ListarEscopos()).Codigo);

            DeclaracaoSeloGNV.Inserir("João", "11144477735", Placa, Chassi, "VW/GOL 1.0", "GNV-1", DateTime.Today, "Selo", 10);
            DeclaracaoSeloGNV.Inserir("João", "11144477735", Placa, Chassi, "VW/GOL 1.0", "GNV-2", DateTime.Today, "Selo", 10);
            // The two declarations differ only in their GNV number, so the single result shows the
            // third filter selects by NumeroInspecao.
            Assert.Equal("GNV-2", Assert.Single(DeclaracaoSeloGNV.Lista(Placa, null, "GNV-2", DateTime.Today, DateTime.Today)).NumeroInspecao);

            // Gravar returns the protocol the later filters and the history use.
            var encerrada = Reclamacao.Gravar(new Ugc.ReclamacaoInmetro());
            var aberta = Reclamacao.Gravar(new Ugc.ReclamacaoInmetro());
            Reclamacao.GravarHistorico(new Ugc.ReclamacaoInmetroHistorico { Protocolo = encerrada, Situacao = Ugc.StatusReclamacaoInmetro.Encerrada });
            // An open complaint is found by its protocol.
            Assert.Equal(aberta, Assert.Single(Reclamacao.Listar(DateTime.Today, DateTime.Today, aberta, null)).NumeroProtocolo);
            // The closed one is found by its status text, once its history entry says Encerrada.
            Assert.Equal(encerrada, Assert.Single(Reclamacao.Listar(DateTime.Today, DateTime.Today, null, "Encerrada")).NumeroProtocolo);
            Assert.Single(Reclamacao.ListarHistorico(encerrada));
            // Only the complaint given a history entry has one.
            Assert.Empty(Reclamacao.ListarHistorico(aberta));
        }

        [Fact]
        public void SegundaSincronizacaoTrazSoOQueMudouNoServidor()
        {
            // The program asks for what changed since the day of its last synchronisation: the
            // seed was loaded on the server the day before the fixture's.
            Servidor.CargaSemente = DateTime.Today.AddDays(-1);
            // The local name of colour 4 is changed before resynchronising, to check that the
            // second pass leaves it alone.
            using (var bd = new Local.VistoriaProDataContext())
            {
                bd.Cors.Single(c => c.CodCor == 4).Nome = "BRANCA (local)";
                bd.SubmitChanges();
            }
            var dados = Servidor.Semente.DadosBasicos;
            // Colour 21 exists only on the server, so its arrival shows the second pass ran.
            dados.Cores = dados.Cores.Concat(new[] { new Ugc.Cor { Codigo = 21, Nome = "VERDE" } }).ToArray();

            // The program reads its synchronisation dates when it starts: it starts again.
            typeof(Sincronizacao).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            BaseLocal.Sincronizar(m => m == "Dados básicos atualizados com sucesso!");

            using (var bd = new Local.VistoriaProDataContext())
            {
                Assert.Equal("VERDE", bd.Cors.Single(c => c.CodCor == 21).Nome);
                var branca = bd.Cors.Single(c => c.CodCor == 4);
                // The local edit survives because the server's colour 4 is not counted as changed
                // since the last synchronisation.
                Assert.Equal("BRANCA (local)", branca.Nome);
                // Restores the seed name, since the database is shared by every test in the
                // collection.
                branca.Nome = "BRANCA";
                bd.SubmitChanges();
            }
        }

        [Fact]
        public void AnaliseProcedeEnviadaJulgadaELida()
        {
            // The species, type, colour and fuel are fetched by code from the synchronised tables.
            var laudo = new InspecaoLaudo(new InspecaoMovelLaudo { Placa = Placa, DataHoraAquisicaoLocal = DateTime.Now })
            {
                NumeroOS = "1", Chassi = Chassi,
                Especie = Especie.Obter(1), Tipo = TipoVeiculo.Obter(6), Cor = Cor.Obter(11), Combustivel = Combustivel.Obter(2)
            };
            string situacao = null;
            // The callback keeps the last status text, so each Analisar call can be checked by
            // what it reported.
            var analise = new AnaliseProcede(s => situacao = s);

            // The first call sends the report and reports it as waiting, because no analyst has
            // judged it yet.
            analise.Analisar(laudo);
            Assert.Equal("Laudo " + analise.CodigoLaudo + " aguardando análise!", situacao);
            AnalistaProcede.Analisar(analise.CodigoLaudo, "Procede");
            // The second call, made after AnalistaProcede has judged it, reads the verdict into
            // the status text.
            analise.Analisar(laudo);

            Assert.Equal("Laudo " + analise.CodigoLaudo + ": Procede", situacao);
            // The verdict can then be looked up by plate alone.
            Assert.Equal("Procede", AnaliseProcede.ObterAnaliseVeiculoProcede(Placa, null).Parecer);
        }
    }
}
