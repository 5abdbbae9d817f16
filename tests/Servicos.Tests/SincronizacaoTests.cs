/*
 * Reads the reference tables back from the local database after the fixture's synchronisation,
 * checking counts, names and look-ups that ignore case.
 */
using System.Linq;
using VistoriaPro.PELSATRA.Negocio;
using Xunit;

namespace Servicos.Tests
{
    /// <summary>
    /// The reference tables that the fixture synchronised from the UGC stand-in
    /// (Sincronizacao.Instancia.Atualiza) are read back from the local database.
    /// </summary>
    [Collection("Servicos")]
    public class SincronizacaoTests
    {
        public SincronizacaoTests(BaseLocal baseLocal) { }

        [Fact]
        public void TabelasBasicasSincronizadasSaoLidasDaBaseLocal()
        {
            Assert.Equal(new[] { "PR", "RS", "SC", "SP" }, UF.BuscarTodos().Select(u => u.Sigla).OrderBy(s => s).ToArray());
            Assert.Equal("Rio Grande do Sul", UF.Obter("RS").Nome);

            // The lower-case state code still finds the city.
            var portoAlegre = Municipio.BuscarMunicipio("rs", "PORTO ALEGRE");
            Assert.Equal(8801, portoAlegre.Codigo);
            Assert.Equal("RS", portoAlegre.UF.Sigla);
            // The names come back in alphabetical order without any sorting in the test.
            Assert.Equal(new[] { "Canoas", "Porto Alegre" }, Municipio.BuscarTodosUF("RS").Select(m => m.Nome).ToArray());

            Assert.Equal("FIAT/UNO MILLE", MarcaModelo.Obter(102).Nome);
            Assert.Equal(4, MarcaModelo.BuscarTodos().Count);
            // Processado is true once the fixture's synchronisation has finished.
            Assert.True(Sincronizacao.Instancia.Processado);
        }
    }
}
