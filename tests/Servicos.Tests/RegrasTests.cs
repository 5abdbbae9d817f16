/*
 * Checks two rules the program applies to remote answers: an analyst's restriction disapproves
 * only the object it names, and a wrong password is refused. The first test sends a pre-report,
 * has AnalistaOcchio return one evaluation on the engine, and reads the updated inspection back.
 * The second reuses the portal user the fixture logged in with.
 */
using System.Drawing;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio;
using VistoriaPro.PELSATRA.Servicos;
using Avaliacao = VistoriaPro.PELSATRA.Servicos.OCCHIO.Avaliacao;
using Objeto = VistoriaPro.PELSATRA.Servicos.OCCHIO.Objeto;
using PreLaudoAvaliacao = VistoriaPro.PELSATRA.Servicos.OCCHIO.PreLaudoAvaliacao;
using VistoriaPro.PELSATRA.Uteis.exception;
using Xunit;

namespace Servicos.Tests
{
    /// <summary>Rules of the program on what the remote services answer.</summary>
    [Collection("Servicos")]
    public class RegrasTests
    {
        /// <summary>
        /// The fixture's login and synchronised data are already in place.
        /// </summary>
        public RegrasTests(BaseLocal baseLocal) { }

        [Fact]
        public void RestricaoDoAnalistaSoReprovaOObjetoApontado()
        {
            var vistoria = Vistoria.ObterVistoria("IST2B34", (v, texto, erro) => { }, mensagem => { });
            vistoria.Analisar(new InspecaoVeiculo { Placa = "IST2B34" }, new InspecaoMovelLaudo { FotoTraseira = new Bitmap(64, 48) }, null);

            // Only the engine is flagged, so every other part of the pre-report stays approved.
            AnalistaOcchio.Analisar(vistoria.Codigo, new PreLaudoAvaliacao { Objeto = Objeto.Motor, Avaliacao = new Avaliacao { Descricao = "Número do motor ilegível" } });
            vistoria.RecebeVistoriaAtualizada();

            var preLaudo = vistoria.PreLaudos.Single();
            // One flagged object is enough to fail the whole inspection, while the rear photo
            // stays approved.
            Assert.False(vistoria.Aprovado);
            Assert.False(preLaudo.AprovadoMotor);
            Assert.True(preLaudo.AprovadoTraseira);
            Assert.Equal("Com Restrições", Assert.Single(Parecer.ListarAnalises(null, null, "IST2B34")).Resultado);
        }

        [Fact]
        public void LoginComSenhaErradaERecusado()
        {
            // The same CPF that the fixture logs in with the password "1234" is refused here with
            // any other password.
            var erro = Assert.Throws<NegocioException>(() => Programa.ValidarLogin("12345678909", "errada", false));
            Assert.Equal("Usuário e/ou senha incorretos!", erro.Message);
        }
    }
}
