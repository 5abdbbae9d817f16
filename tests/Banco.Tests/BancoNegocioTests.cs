/*
 * Each test sets up rows with plain SQL through Executar, which commits at once, then calls the
 * program's business classes and checks what they read or wrote. All tests share one database for
 * the life of the collection fixture. Rows a test inserts stay for the tests that follow, except
 * in the transaction test, which rolls back. The VersaoBanco change is also undone.
 */
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using VistoriaPro.PELSATRA.Negocio;
using VistoriaPro.PELSATRA.Uteis.exception;
using Conexoes = VistoriaPro.PELSATRA.Negocio.Persistencia.Banco;
using Entidade = VistoriaPro.PELSATRA.Negocio.Persistencia;
using Xunit;

namespace Banco.Tests
{
    /// <summary>The local and integration databases through 006's own classes, with Banco pointed at the
    /// stand-in by the collection's banco.txt.</summary>
    [Collection("Banco")]
    public class BancoNegocioTests
    {
        [Fact]
        public void DataContextGravaLeAlteraEApagaNumaTransacaoDesfeita()
        {
            var db = new Entidade.VistoriaProDataContext();
            using (new TransactionScope())
            {
                // Opened here and closed only after the scope: Mono's SqlClient fails the rollback of a
                // TransactionScope whose connection was closed first (mono/mono#16440).
                db.Connection.Open();
                var ana = new Entidade.Cliente { Proprietario = "ANA", Endereco = "RUA A", Municipio = "PELOTAS", SiglaUF = "RS" };
                var bia = new Entidade.Cliente { Proprietario = "BIA", Endereco = "RUA B", Municipio = "PELOTAS", SiglaUF = "RS" };
                db.Cliente.InsertAllOnSubmit(new[] { ana, bia });
                db.SubmitChanges();
                // Both rows go in with a single SubmitChanges, which writes the generated keys
                // back into the objects, so consecutive identity values show the inserts ran in
                // list order.
                Assert.Equal(ana.CodCliente + 1, bia.CodCliente);

                ana.Email = "ana@exemplo.com";
                db.Cliente.DeleteOnSubmit(bia);
                db.SubmitChanges();

                // A second context on the same open connection runs inside the same transaction.
                // It must see the update and the delete: only ana is left, with her new e-mail.
                // The PELOTAS filter keeps rows of other tests out.
                using (var outro = new Entidade.VistoriaProDataContext(db.Connection))
                    Assert.Equal(new[] { "ana@exemplo.com" }, outro.Cliente.Where(c => c.Municipio == "PELOTAS").Select(c => c.Email).ToArray());
            }
            // The scope ended without Complete, so its work is rolled back. The context is
            // disposed only now, after the rollback, because of the comment above.
            db.Dispose();
            // A new context opens its own connection outside the scope, so it sees only committed
            // rows, and none from PELOTAS may remain.
            using (var depois = new Entidade.VistoriaProDataContext())
                Assert.False(depois.Cliente.Any(c => c.Municipio == "PELOTAS"));
        }

        [Fact]
        public void ClienteBuscarAchaPorParteDoNomeSemDiferenciarMaiusculas()
        {
            Executar("INSERT INTO Cliente (Proprietario, CPF, Endereco, Municipio, SiglaUF) VALUES ('JOAO DA SILVA', '52998224725', 'RUA C', 'RIO GRANDE', 'RS')");

            // The lowercase fragment "silva" must match the stored 'JOAO DA SILVA'. Single also
            // requires that no other row in the shared database matches.
            var achados = Cliente.Buscar("silva", null, null);

            Assert.Equal("52998224725", Assert.Single(achados).CPF);
        }

        [Fact]
        public void ClienteEmpresaComCPFVazioGravadoPeloCNPJ()
        {
            // Both companies are saved with an empty CPF. Both must be stored and found, so the
            // empty CPF must not count as a duplicate between them.
            new Cliente().GravaCliente(new Cliente { Proprietario = "ALFA TRANSPORTES LTDA", CPF = "", CNPJ = "11222333000181", UF = new UF { Sigla = "RS" } });
            new Cliente().GravaCliente(new Cliente { Proprietario = "BETA TRANSPORTES LTDA", CPF = "", CNPJ = "11444777000161", UF = new UF { Sigla = "RS" } });

            // The codes are sorted before comparing, so the order Buscar returns does not matter.
            Assert.Equal(new[] { "11222333000181", "11444777000161" }, Cliente.Buscar("TRANSPORTES", null, null).Select(c => c.CNPJ).OrderBy(c => c).ToArray());
        }

        [Fact]
        public void TestarBDEAtualizarBancoPassamNoBancoNovo()
        {
            Programa.TestarBD();
            Programa.AtualizarBanco();
        }

        [Fact]
        public void AtualizarBancoSemVersaoRegistradaLancaNegocioException()
        {
            // Without a recorded version, AtualizarBanco must refuse with a NegocioException. The
            // finally block puts a version back even when the assertion fails, since the rest of
            // the collection uses this same database.
            Executar("UPDATE Parametro SET VersaoBanco = NULL");
            try
            {
                Assert.Throws<NegocioException>(() => Programa.AtualizarBanco());
            }
            finally
            {
                Executar("UPDATE Parametro SET VersaoBanco = '19.4.1'");
            }
        }

        [Fact]
        public void ImportarDadosIntegracaoLeOCadastroMaisNovoDaPlaca()
        {
            // The integration base gets two vehicle rows for the same plate. Only the second row
            // has 80 CV and a tare of 1000.25, so the assertions show that the later row is the
            // one imported. They also show that "80 CV" comes out as the number 80.
            Executar(Conexoes.BaseIntegracao,
                "INSERT INTO CadastroClientes (CPF_CNPJ, Proprietario, UF) VALUES ('52998224725', 'MARIA', 'RS')",
                "INSERT INTO DadosAtuaisVeiculo (Placa, CPF_CNPJ, Potencia, Tara) VALUES ('IJK1234', '52998224725', '75 CV', 900)",
                "INSERT INTO DadosAtuaisVeiculo (Placa, CPF_CNPJ, Potencia, Tara) VALUES ('IJK1234', '52998224725', '80 CV', 1000.25)");
            var inspecao = new InspecaoCSV { InspecaoMovelCSV = new InspecaoMovelCSV { Placa = "IJK1234" }, Veiculo = new InspecaoVeiculo() };

            inspecao.ImportarDadosIntegracao();

            Assert.True(inspecao.CarregouIntegracao);
            Assert.Equal("MARIA", inspecao.Proprietario);
            Assert.Equal(80, inspecao.Veiculo.Potencia);
            Assert.Equal(1000.25m, inspecao.Veiculo.Tara);
        }

        [Fact]
        public void MarcaModeloGravaTodasAsNovasDeUmaSincronizacao()
        {
            // Range(5001, 501) gives codes 5001 through 5501, which is 501 models. All of them are
            // above 5000, so the count checks that none was lost.
            var novas = Enumerable.Range(5001, 501).Select(c => new VistoriaPro.PELSATRA.Servicos.UGC.MarcaModelo { Codigo = c, Nome = "MODELO " + c }).ToArray();

            MarcaModelo.Grava(novas);

            Assert.Equal(501, MarcaModelo.BuscarTodos().Count(m => m.Codigo > 5000));
        }

        private static void Executar(string sql)
        {
            Executar(Conexoes.BaseVistoria, sql);
        }

        /// <summary>
        /// Every call opens its own connection and runs the commands in order. There is no
        /// transaction, so each command commits as it runs.
        /// </summary>
        private static void Executar(string conexao, params string[] comandos)
        {
            using (var con = new SqlConnection(conexao))
            {
                con.Open();
                foreach (var sql in comandos) new SqlCommand(sql, con).ExecuteNonQuery();
            }
        }
    }
}
