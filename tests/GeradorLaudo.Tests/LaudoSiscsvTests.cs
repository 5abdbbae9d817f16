/*
 * Applies the same checks to the SISCSV GeradorHtml. An approved input gives one page with the
 * data, and VeiculoComRestricoes adds a second page listing the items. A later report in the same
 * folder must not show a stale photo. Pages are read and link-checked through Pasta.LePagina.
 */
using GeradorLaudoSiscsvDominio;
using GeradorLaudoSiscsvHtml;
using Xunit;

namespace GeradorLaudo.Tests
{
    public class LaudoSiscsvTests
    {
        static EntradaLaudoSISCSV Entrada()
        {
            var e = new EntradaLaudoSISCSV();
            e.Documento.NumeroLaudo = "CSV-0099";
            e.Documento.Logo = Pasta.Jpeg();
            e.Documento.RotuloFotoExtra = "Painel";
            e.Proprietario.Nome = "João Souza";
            e.DestinoTranferencia.Municipio = "Feira de Santana";
            e.DestinoTranferencia.UF = "BA";
            e.Veiculo.Placa = "XYZ9A87";
            e.Vistoria.FotoChassi = e.Vistoria.FotoExtra = e.Vistoria.FotoMotor = e.Vistoria.FotoTraseira = Pasta.Jpeg();
            e.ECVCredenciada.LogoECV = Pasta.Jpeg();
            // The failed Farol and the not-applicable Lanterna put their X in different result
            // columns on page two.
            var grupo = new GrupoTeste { Codigo = "G2", NomeGrupo = "Iluminação" };
            grupo.ItensTeste.Add(new ItemTeste { CodigoItem = "2.1", NomeItem = "Farol", Reprovado = true, Condicao = "Queimado" });
            grupo.ItensTeste.Add(new ItemTeste { CodigoItem = "2.2", NomeItem = "Lanterna", NaoAplicavel = true });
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
                Assert.Contains("Código:</td><td>CSV-0099", html);
                Assert.Contains("João Souza", html);
                // The destination municipality follows its label on page one.
                Assert.Contains("Município de destino: Feira de Santana", html);
                Assert.Contains("XYZ9A87", html);
                Assert.Contains("class=\"aprovado\">APROVADO<", html);
                Assert.Contains("Página 1 de 1", html);
                // The failed item's condition stays off an approved report.
                Assert.DoesNotContain("Queimado", html);
            }
        }

        [Fact]
        public void Reprovado_acrescenta_segunda_pagina_com_os_itens()
        {
            var e = Entrada();
            e.Documento.VeiculoComRestricoes = true;
            using (var pasta = new Pasta())
            {
                var html = pasta.LePagina(new GeradorHtml().GeraHtml(e, pasta.Caminho));
                Assert.Contains("Página 1 de 2", html);
                var pagina2 = html.Substring(html.IndexOf("Página 2 de 2"));
                // Page two repeats the report code in its header.
                Assert.Contains("Código:</td><td>CSV-0099", pagina2);
                Assert.Contains("class=\"reprovado\">REPROVADO<", pagina2);
                Assert.Contains("VEÍCULO COM RESTRIÇÕES", pagina2);
                Assert.Contains("Iluminação", pagina2);
                // Farol's X is in the second cell after its name and Lanterna's in the third, so
                // reproved and not-applicable results each keep a fixed column.
                Assert.Matches(@">Farol</td>\s*<td[^>]*></td>\s*<td[^>]*>X</td>", pagina2);
                Assert.Contains("Queimado", pagina2);
                Assert.Matches(@">Lanterna</td>\s*<td[^>]*></td>\s*<td[^>]*></td>\s*<td[^>]*>X</td>", pagina2);
            }
        }

        [Fact]
        public void Foto_ausente_nao_mostra_a_do_laudo_anterior_na_pasta()
        {
            using (var pasta = new Pasta())
            {
                new GeradorHtml().GeraHtml(Entrada(), pasta.Caminho);
                var e = Entrada();
                e.Vistoria.FotoMotor = null;
                var html = System.IO.File.ReadAllText(new GeradorHtml().GeraHtml(e, pasta.Caminho));
                // FotoMotor is null this time, so the motor image written by the first call must
                // not be linked.
                Assert.DoesNotContain("siscsv_img_foto_motor.jpg", html);
                Assert.Contains("siscsv_img_foto_chassi.jpg", html);
            }
        }
    }
}
