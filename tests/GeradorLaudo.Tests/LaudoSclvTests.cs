/*
 * Runs the SCLV GeradorHtml on one fixed input and checks the HTML page it writes into a Pasta
 * folder. GeraHtml returns the page's path. Before the text assertions, Pasta.LePagina checks that
 * every linked file exists and that no bracketed placeholder remains. The outcome flags on
 * Documento choose between a one-page approved report and a two-page failed one whose second page
 * lists the inspected items. A missing folder gives null, and a second report in the same folder
 * must not pick up a photo from the first.
 */
using GeradorLaudoSclvDominio;
using GeradorLaudoSclvHtml;
using Xunit;

namespace GeradorLaudo.Tests
{
    public class LaudoSclvTests
    {
        /// <summary>
        /// The two items have opposite results, and the second service has an empty second column,
        /// so each test can see what its outcome shows or hides.
        /// </summary>
        static EntradaLaudoSCLV Entrada()
        {
            var e = new EntradaLaudoSCLV();
            e.Documento.NumeroLaudoDETRAN = "LD-0042";
            e.Documento.NumeroSCLV = "SCLV-77";
            e.Documento.RotuloFotoExtra = "Painel";
            e.Proprietario.Nome = "Maria & Filhos";
            e.Veiculo.Placa = "ABC1D23";
            e.Vistoria.NumeroChassi = "9BWZZZ377VT004251";
            e.Vistoria.DificilAcesso = true;
            e.Vistoria.FotoChassi = e.Vistoria.FotoExtra = e.Vistoria.FotoMotor = e.Vistoria.FotoTraseira = Pasta.Jpeg();
            e.ECV.LogoECV = Pasta.Jpeg();
            e.ECV.LabelValidadePortaria = "Validade:";
            e.Servicos.Add(new Servico { ServicoColuna1 = "Transferência", ServicoColuna2 = "Alteração de cor" });
            e.Servicos.Add(new Servico { ServicoColuna1 = "Baixa" });
            var grupo = new GrupoTeste { Codigo = "G1", NomeGrupo = "Identificacao" };
            grupo.ItensTeste.Add(new ItemTeste { CodigoItem = "1.1", NomeItem = "Chassi", Reprovado = true, Condicao = "Adulterado" });
            grupo.ItensTeste.Add(new ItemTeste { CodigoItem = "1.2", NomeItem = "Motor", Aprovado = true });
            e.ItensVistoriados.Add(grupo);
            return e;
        }

        [Fact]
        public void Aprovado_escreve_pagina_unica_com_os_dados()
        {
            var e = Entrada();
            e.Documento.Aprovado = true;
            using (var pasta = new Pasta())
            {
                var html = pasta.LePagina(new GeradorHtml().GeraHtml(e, pasta.Caminho));
                Assert.Contains("LD-0042", html);
                Assert.Contains("Número SCLV:</td><td>SCLV-77", html);
                // The ampersand in the owner's name is HTML-encoded.
                Assert.Contains("Maria &amp; Filhos", html);
                // Non-ASCII text in service cells comes out as numeric character references.
                Assert.Contains("<td>Transfer&#234;ncia</td>", html);
                // A service with no second column still gets its empty cell.
                Assert.Matches(@"<td>Baixa</td>\s*<td></td>", html);
                Assert.Contains("[X] DIFÍCIL ACESSO", html);
                Assert.Contains("Validade:", html);
                Assert.Contains("class=\"aprovado\">APROVADO<", html);
                Assert.Contains("Página 1 de 1", html);
                // The failed item's condition stays off an approved report.
                Assert.DoesNotContain("Adulterado", html);
            }
        }

        [Fact]
        public void Com_apontamentos_mostra_a_mensagem_em_pagina_unica()
        {
            var e = Entrada();
            e.Documento.AprovadoComApontamentos = true;
            e.Vistoria.MensagemApontamentoPlacaLacre = "Lacre rompido";
            using (var pasta = new Pasta())
            {
                var html = pasta.LePagina(new GeradorHtml().GeraHtml(e, pasta.Caminho));
                Assert.Contains("class=\"aprovadoComApontamentos\">APROVADO COM APONTAMENTOS<", html);
                // MensagemApontamentoPlacaLacre gets its own red line, and the report stays on one
                // page.
                Assert.Contains("<div class='content_line' style='color:red; font-size: 12px'>Lacre rompido</div>", html);
                Assert.Contains("Página 1 de 1", html);
            }
        }

        [Fact]
        public void Reprovado_acrescenta_segunda_pagina_com_os_itens()
        {
            var e = Entrada();
            // With neither approval flag set, ProcureDETRAN yields a failed report with a second
            // page.
            e.Documento.ProcureDETRAN = true;
            using (var pasta = new Pasta())
            {
                var html = pasta.LePagina(new GeradorHtml().GeraHtml(e, pasta.Caminho));
                Assert.Contains("Página 1 de 2", html);
                var pagina2 = html.Substring(html.IndexOf("Página 2 de 2"));
                Assert.Contains("class=\"reprovado\">REPROVADO<", pagina2);
                Assert.Contains("<div class='reproved_text'>PROCURE O DETRAN</div>", pagina2);
                Assert.Contains("Identificacao", pagina2);
                // The reproved item's X sits in the second cell after its name, and the first cell
                // stays empty.
                Assert.Matches(@">Chassi</td>\s*<td[^>]*></td>\s*<td[^>]*>X</td>", pagina2);
                Assert.Contains("Adulterado", pagina2);
                Assert.Contains("Motor", pagina2);
            }
        }

        [Fact]
        public void Pasta_inexistente_devolve_nulo()
        {
            using (var pasta = new Pasta())
            {
                var e = Entrada();
                e.Documento.Aprovado = true;
                // A folder that doesn't exist makes GeraHtml return null instead of throwing.
                Assert.Null(new GeradorHtml().GeraHtml(e, System.IO.Path.Combine(pasta.Caminho, "nao-existe")));
            }
        }

        [Fact]
        public void Foto_ausente_nao_mostra_a_do_laudo_anterior_na_pasta()
        {
            using (var pasta = new Pasta())
            {
                // The first report leaves its image files in the folder, so the second must avoid
                // linking the motor photo left behind.
                new GeradorHtml().GeraHtml(Entrada(), pasta.Caminho);
                var e = Entrada();
                e.Vistoria.FotoMotor = null;
                var html = System.IO.File.ReadAllText(new GeradorHtml().GeraHtml(e, pasta.Caminho));
                Assert.DoesNotContain("sclv_img_foto_motor.jpg", html);
                Assert.Contains("sclv_img_foto_chassi.jpg", html);
            }
        }
    }
}
