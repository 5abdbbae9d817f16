/*
 * Builds an inspection report as a set of files in one folder and returns the path of its HTML
 * page, or null if that page cannot be written. GeraHtml writes the fixed logo, the status icon,
 * the photos that are present and the ECV logo as JPEG or byte files. It then fills the bracketed
 * placeholders of the page templates with plain string replacement, encoding each free-text field
 * for HTML. A rejected report gets a second page holding the inspected-item table. Last it writes
 * the stylesheet and the outer page, which point to the other files by bare file name.
 */
using System;
using System.IO;
using System.Net;
using System.Drawing;

using GeradorLaudoSclvDominio;

namespace GeradorLaudoSclvHtml
{
    public class GeradorHtml
    {
        /// <summary>
        /// Every file this class writes starts with this prefix, e.g. "sclv_" +
        /// "img_foto_chassi.jpg" gives "sclv_img_foto_chassi.jpg". The names are fixed, so each run
        /// into the same folder overwrites the files of the last run.
        /// </summary>
        private readonly string filePrefix = "sclv_";

        // converte objeto imagem para bytes.
        private Byte[] GetBytesFromImage(Image imageIn)
        {
            // The image is always re-encoded as JPEG, whatever its source format, so the bytes
            // match the ".jpg" names used in GeraHtml.
            using (MemoryStream ms = new MemoryStream())
            {
                imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        // codifica o texto para exibição em HTML.
        private static String EncodeHtml(String value)
        {
            // Turns markup characters into entities, e.g. "A&B <C>" becomes "A&amp;B &lt;C&gt;",
            // so field text shows as text and not as HTML. A null value gives null, and Replace
            // with a null new value removes the placeholder.
            return WebUtility.HtmlEncode(value);
        }

        // grava o arquivo em disco.
        private String SaveFile(String content, String folderPath, String fileName, System.Text.Encoding encoding)
        {
            try
            {
                // If the folder does not exist, the write throws and null is returned.
                var filePath = Path.Combine(folderPath, fileName);

                File.WriteAllText(filePath, content, encoding);

                return filePath;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Same null-on-failure rule as the text overload, for raw bytes such as image contents.
        /// </summary>
        private String SaveFile(byte[] content, String folderPath, String fileName)
        {
            try
            {
                var filePath = Path.Combine(folderPath, fileName);

                File.WriteAllBytes(filePath, content);

                return filePath;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The return value is the full path of the written index.html, or null if that final write
        /// fails. The earlier image and CSS writes ignore their results, so a failure there only
        /// shows as a missing picture or style.
        /// </summary>
        public String GeraHtml(EntradaLaudoSCLV entrada, String environmentPath)
        {
            // Windows-1252 is used for both the CSS and the HTML page; characters outside that
            // code page cannot be stored as themselves.
            var encoding = System.Text.Encoding.GetEncoding(1252);

            var imgChassi = filePrefix + "img_foto_chassi.jpg";
            var imgOutro = filePrefix + "img_foto_extra.jpg";
            var imgMotor = filePrefix + "img_foto_motor.jpg";
            var imgTraseira = filePrefix + "img_logo_traseira.jpg";
            var imgSituacao = filePrefix + "img_situacao.jpg";
            var imgDetran = filePrefix + "img_logo_detranba.jpg";
            var imgEcv = filePrefix + "img_logo_ecv.jpg";

            // The DETRAN logo is always taken from the embedded resources, and any value already
            // in entrada.Documento is overwritten; the caller's object is changed.
            entrada.Documento.LogoDETRANBahia = GetBytesFromImage(Properties.Resources.LogoDetranBahia);

            // Aprovado is checked before AprovadoComApontamentos, so if both are true the plain
            // approved icon wins; if neither is true the rejected icon is used. The status text
            // further down follows the same order.
            if (entrada.Documento.Aprovado)
                entrada.Documento.IcoStatusVistoria = GetBytesFromImage(Properties.Resources.aprovado);
            else if(entrada.Documento.AprovadoComApontamentos)
                entrada.Documento.IcoStatusVistoria = GetBytesFromImage(Properties.Resources.apontamento);
            else
                entrada.Documento.IcoStatusVistoria = GetBytesFromImage(Properties.Resources.reprovado);

            // These two files are written on every run, unlike the photos below, which are written
            // only when present.
            SaveFile(entrada.Documento.LogoDETRANBahia, environmentPath, imgDetran);
            SaveFile(entrada.Documento.IcoStatusVistoria, environmentPath, imgSituacao);

            // salva as imagens no disco.
            if (entrada.Vistoria.FotoChassi != null)
                SaveFile(entrada.Vistoria.FotoChassi, environmentPath, imgChassi);
            // Each photo is written only when its bytes are not null; the same null tests decide
            // later whether its placeholder gets a file name.
            if (entrada.Vistoria.FotoExtra != null)
                SaveFile(entrada.Vistoria.FotoExtra, environmentPath, imgOutro);
            // A null photo is not written, and its placeholder gets an empty name, so the page
            // shows no file left in the folder by an earlier report.
            if (entrada.Vistoria.FotoMotor!= null)
                SaveFile(entrada.Vistoria.FotoMotor, environmentPath, imgMotor);
            if (entrada.Vistoria.FotoTraseira != null)
                SaveFile(entrada.Vistoria.FotoTraseira, environmentPath, imgTraseira);

            // The ECV logo is written with no null test. A failed write is swallowed by SaveFile,
            // and [LogoEcv] below still gets the file name.
            SaveFile(entrada.ECV.LogoECV, environmentPath, imgEcv);

            // carrega doc principal e layout
            var documentContent = Properties.Resources.laudo_sclv;
            // documentContent is the outer page with [css_href] and [Conteudo]; contentLayout is
            // the report body, filled here and put into [Conteudo] at the end.
            var contentLayout = Properties.Resources.laudo_sclv_layout;

            #region Prenche o cabeçalho de acordo com o layout

            // Image placeholders get bare file names, so the page finds the images only while they
            // stay in the same folder as index.html.
            contentLayout = contentLayout.Replace("[logoDetranBA]", imgDetran);
            contentLayout = contentLayout.Replace("[logo_situacao]", imgSituacao);
            contentLayout = contentLayout.Replace("[NumeroLaudoDETRAN]", EncodeHtml(entrada.Documento.NumeroLaudoDETRAN));
            contentLayout = contentLayout.Replace("[DataHoraVistoria]", EncodeHtml(entrada.Vistoria.DataHoraVistoria));
            contentLayout = contentLayout.Replace("[DataValidadeLaudo]", EncodeHtml(entrada.Documento.DataValidade));
            contentLayout = contentLayout.Replace("[NumeroSCLV]", EncodeHtml(entrada.Documento.NumeroSCLV));
            contentLayout = contentLayout.Replace("[NumeroDENATRAN]", EncodeHtml(entrada.Documento.NumeroSCLV));


            // Each service takes a fresh copy of the row template, so two services give two filled
            // rows joined in list order.
            System.Text.StringBuilder sbServicos = new System.Text.StringBuilder();
            foreach (GeradorLaudoSclvDominio.Servico servico in entrada.Servicos)
            {
                string servicoTpl = Properties.Resources.laudo_sclv_servico;
                // A null or empty column becomes an empty cell, not the text "null".
                servicoTpl = servicoTpl.Replace("[Servico1]", !String.IsNullOrEmpty(servico.ServicoColuna1) ? EncodeHtml(servico.ServicoColuna1) : String.Empty);
                servicoTpl = servicoTpl.Replace("[Servico2]", !String.IsNullOrEmpty(servico.ServicoColuna2) ? EncodeHtml(servico.ServicoColuna2) : String.Empty);

                sbServicos.Append(servicoTpl);
            }

            // Both branches remove the placeholder; with no services the spot is left empty.
            if (sbServicos.Length > 0)
                contentLayout = contentLayout.Replace("[SERVICOS]", sbServicos.ToString());
            else
                contentLayout = contentLayout.Replace("[SERVICOS]", "");
            #endregion

            #region Prenche o dados da Vistoria de acordo com o layout
            contentLayout = contentLayout.Replace("[Nome]", EncodeHtml(entrada.Proprietario.Nome));
            contentLayout = contentLayout.Replace("[Cpf_Cnpj]", EncodeHtml(entrada.Proprietario.CPF_CNPJ));
            contentLayout = contentLayout.Replace("[Municipio]", EncodeHtml(entrada.Proprietario.Municipio));
            contentLayout = contentLayout.Replace("[Cep]", EncodeHtml(entrada.Proprietario.CEP));
            contentLayout = contentLayout.Replace("[Endereco]", EncodeHtml(entrada.Proprietario.Endereco));
            contentLayout = contentLayout.Replace("[Uf]", EncodeHtml(entrada.Proprietario.UF));

            contentLayout = contentLayout.Replace("[Placa]", EncodeHtml(entrada.Veiculo.Placa));
            contentLayout = contentLayout.Replace("[MarcaModelo]", EncodeHtml(entrada.Veiculo.MarcaModelo));
            contentLayout = contentLayout.Replace("[Cor]", EncodeHtml(entrada.Veiculo.Cor));
            contentLayout = contentLayout.Replace("[AnoFabricacao]", EncodeHtml(entrada.Veiculo.AnoFabricacao));
            contentLayout = contentLayout.Replace("[TipoVeiculo]", EncodeHtml(entrada.Veiculo.TipoVeiculo));
            contentLayout = contentLayout.Replace("[EspecieVeiculo]", EncodeHtml(entrada.Veiculo.Especie));
            contentLayout = contentLayout.Replace("[AnoModelo]", EncodeHtml(entrada.Veiculo.AnoModelo));
            contentLayout = contentLayout.Replace("[TipoCarroceria]", EncodeHtml(entrada.Veiculo.Carrocaria));
            contentLayout = contentLayout.Replace("[Combustivel]", EncodeHtml(entrada.Veiculo.Combustivel));
            contentLayout = contentLayout.Replace("[Categoria]", EncodeHtml(entrada.Veiculo.Categoria));
            contentLayout = contentLayout.Replace("[Lotacao]", EncodeHtml(entrada.Veiculo.CapacidadePassageiros));
            contentLayout = contentLayout.Replace("[Potencia]", EncodeHtml(entrada.Veiculo.Potencia));
            contentLayout = contentLayout.Replace("[CapCarga]", EncodeHtml(entrada.Veiculo.CapacidadeCarga));
            contentLayout = contentLayout.Replace("[Cmt]", EncodeHtml(entrada.Veiculo.CMT));
            contentLayout = contentLayout.Replace("[Cilindradas]", EncodeHtml(entrada.Veiculo.Cilindrada));
            contentLayout = contentLayout.Replace("[Pbt]", EncodeHtml(entrada.Veiculo.PBT));
            contentLayout = contentLayout.Replace("[Eixos]", EncodeHtml(entrada.Veiculo.NumeroEixos));
            contentLayout = contentLayout.Replace("[NumeroMotor]", EncodeHtml(entrada.Vistoria.NumeroMotor));
            contentLayout = contentLayout.Replace("[Km]", EncodeHtml(entrada.Vistoria.Km));
            contentLayout = contentLayout.Replace("[Chassi]", EncodeHtml(entrada.Vistoria.NumeroChassi));
            contentLayout = contentLayout.Replace("[NumeroLacre]", EncodeHtml(entrada.Vistoria.NumeroLacre));
            contentLayout = contentLayout.Replace("[VinRegravado]", EncodeHtml(entrada.Vistoria.VinRegravado));
            contentLayout = contentLayout.Replace("[ApontamentoPlacaLacre]", EncodeHtml(entrada.Vistoria.ApontamentoPlacaLacre));

            // A single space is the default, so [MsgApontamentoPlacaLacre] becomes a space when
            // there is no message.
            string msg = " ";

            if (!String.IsNullOrEmpty(entrada.Vistoria.MensagemApontamentoPlacaLacre))
            {
                // Only the message text is encoded; the div around it is inserted as live markup,
                // which is what shows it in red.
                msg = "<div class='content_line' style='color:red; font-size: 12px'>" + EncodeHtml(entrada.Vistoria.MensagemApontamentoPlacaLacre) + "</div>";
            }

            contentLayout = contentLayout.Replace("[MsgApontamentoPlacaLacre]", msg);
            #endregion

            #region Complementos do Laudo
            // The file name goes in only when the photo bytes exist, matching the writes above;
            // without it the tag gets an empty name.
            contentLayout = contentLayout.Replace("[FotoTraseira]", entrada.Vistoria.FotoTraseira != null ? imgTraseira : String.Empty);
            contentLayout = contentLayout.Replace("[FotoChassi]", entrada.Vistoria.FotoChassi != null ? imgChassi : String.Empty);
            contentLayout = contentLayout.Replace("[FotoMotor]", entrada.Vistoria.FotoMotor != null ? imgMotor : String.Empty);
            contentLayout = contentLayout.Replace("[LegendaFotoExtra]", EncodeHtml(entrada.Documento.RotuloFotoExtra));
            contentLayout = contentLayout.Replace("[FotoExtra]", entrada.Vistoria.FotoExtra != null ? imgOutro : String.Empty);
            contentLayout = contentLayout.Replace("[LogoEcv]", imgEcv);
            contentLayout = contentLayout.Replace("[EcvRazaoSocial]", EncodeHtml(entrada.ECV.RazaoSocial));
            contentLayout = contentLayout.Replace("[EcvCnpj]", EncodeHtml(entrada.ECV.CNPJ));
            contentLayout = contentLayout.Replace("[EcvEndereco]", EncodeHtml(entrada.ECV.Endereco));
            contentLayout = contentLayout.Replace("[EcvPortaria]", EncodeHtml(entrada.ECV.Portaria));
            contentLayout = contentLayout.Replace("[EcvLabelValidadePortaria]", EncodeHtml(entrada.ECV.LabelValidadePortaria));
            contentLayout = contentLayout.Replace("[EcvValidadePortaria]", EncodeHtml(entrada.ECV.ValidadePortaria));

            contentLayout = contentLayout.Replace("[EcvMunicipio]", EncodeHtml(entrada.ECV.Municipio));
            contentLayout = contentLayout.Replace("[EcvUf]", EncodeHtml(entrada.ECV.UF));
            contentLayout = contentLayout.Replace("[EcvCep]", EncodeHtml(entrada.ECV.CEP));
            contentLayout = contentLayout.Replace("[EcvTelefone]", EncodeHtml(entrada.ECV.Telefone));
                        
            contentLayout = contentLayout.Replace("[Observacoes]", EncodeHtml(entrada.Vistoria.Observacoes));
            contentLayout = contentLayout.Replace("[NomeVistoriador]", EncodeHtml(entrada.Vistoria.NomeVistoriador));
            contentLayout = contentLayout.Replace("[MatriculaVistoriador]", EncodeHtml(entrada.Vistoria.MatriculaVistoriador));

            contentLayout = contentLayout.Replace("[NumeroUGC]", EncodeHtml(entrada.Documento.NumeroUGC));
            contentLayout = contentLayout.Replace("[DataHoraEmissao]", EncodeHtml(entrada.Documento.DataHoraEmissao));

            // These flags become fixed warning text when true and vanish when false.
            contentLayout = contentLayout.Replace("[ProcureDetran]", entrada.Documento.ProcureDETRAN ? "PROCURE O DETRAN" : String.Empty);
            contentLayout = contentLayout.Replace("[DivergenciaDados]", entrada.Documento.DiveregenciaDados ? "POR DIVERGÊNCIA DE DADOS" : String.Empty);
            contentLayout = contentLayout.Replace("[Restricoes]", entrada.Documento.VeiculoComRestricoes ? "VEÍCULO COM RESTRIÇÕES" : String.Empty);
            contentLayout = contentLayout.Replace("[DivergenciaBin]", entrada.Documento.DiveregenciaDadosBIN ? "(*) Dados diferentes dos consultados na BIN" : String.Empty);

            // The placeholders themselves read like checkboxes, e.g. "[X RECALL]"; a true flag
            // prints "[X] RECALL", and a false one removes the label.
            contentLayout = contentLayout.Replace("[X PLAQUETA]", entrada.Vistoria.Plaqueta ? "[X] PLAQUETA" : String.Empty);
            contentLayout = contentLayout.Replace("[X RECALL]", entrada.Vistoria.Recall ? "[X] RECALL" : String.Empty);
            contentLayout = contentLayout.Replace("[X DIFÍCIL ACESSO]", entrada.Vistoria.DificilAcesso ? "[X] DIFÍCIL ACESSO" : String.Empty);
            #endregion

            // quando aprovado insere css de aprovado
            if (entrada.Documento.Aprovado)
            {
                // The approved states fill a single page, so the page counter reads "Página 1 de
                // 1".
                contentLayout = contentLayout.Replace("[Situacao]", "APROVADO");
                contentLayout = contentLayout.Replace("[SituacaoStyle]", "aprovado");
                contentLayout = contentLayout.Replace("[page_count]", "Página 1 de 1");
            }// quando aprovado com apontamentos insere css de aprovado com apontamentos
            else if (entrada.Documento.AprovadoComApontamentos)
            {
                contentLayout = contentLayout.Replace("[Situacao]", "APROVADO COM APONTAMENTOS");
                contentLayout = contentLayout.Replace("[SituacaoStyle]", "aprovadoComApontamentos");
                contentLayout = contentLayout.Replace("[page_count]", "Página 1 de 1");
            }
            else // quando reprovado
            {
                contentLayout = contentLayout.Replace("[Situacao]", "REPROVADO");
                contentLayout = contentLayout.Replace("[SituacaoStyle]", "reprovado");
                // A rejected report has two pages: this body becomes page 1 of 2, and the second
                // layout below is page 2 of 2.
                contentLayout = contentLayout.Replace("[page_count]", "Página 1 de 2");

                // The second page is a separate template with its own header placeholders, so the
                // header fields are filled again here.
                string contentLayoutReprovado = Properties.Resources.laudo_sclv_reprovado_layout;
                contentLayoutReprovado = contentLayoutReprovado.Replace("[page_count]", "Página 2 de 2");

                contentLayoutReprovado = contentLayoutReprovado.Replace("[Situacao]", "REPROVADO");
                contentLayoutReprovado = contentLayoutReprovado.Replace("[SituacaoStyle]", "reprovado");

                contentLayoutReprovado = contentLayoutReprovado.Replace("[logoDetranBA]", imgDetran);
                contentLayoutReprovado = contentLayoutReprovado.Replace("[logo_situacao]", imgSituacao);
                contentLayoutReprovado = contentLayoutReprovado.Replace("[NumeroLaudoDETRAN]", EncodeHtml(entrada.Documento.NumeroLaudoDETRAN));
                contentLayoutReprovado = contentLayoutReprovado.Replace("[DataHoraVistoria]", EncodeHtml(entrada.Vistoria.DataHoraVistoria));
                contentLayoutReprovado = contentLayoutReprovado.Replace("[DataValidadeLaudo]", EncodeHtml(entrada.Documento.DataValidade));
                contentLayoutReprovado = contentLayoutReprovado.Replace("[NumeroSCLV]", EncodeHtml(entrada.Documento.NumeroSCLV));
                contentLayoutReprovado = contentLayoutReprovado.Replace("[NumeroDENATRAN]", EncodeHtml(entrada.Documento.NumeroSCLV));

                contentLayoutReprovado = contentLayoutReprovado.Replace("[NumeroUGC]", EncodeHtml(entrada.Documento.NumeroUGC));
                contentLayoutReprovado = contentLayoutReprovado.Replace("[DataHoraEmissao]", EncodeHtml(entrada.Documento.DataHoraEmissao));

                // On this page the "PROCURE O DETRAN" text is wrapped in a reproved_text div,
                // while page 1 gets the bare text.
                contentLayoutReprovado = contentLayoutReprovado.Replace("[ProcureDetran]", entrada.Documento.ProcureDETRAN ? "<div class='reproved_text'>PROCURE O DETRAN</div>" : String.Empty);
                contentLayoutReprovado = contentLayoutReprovado.Replace("[DivergenciaDados]", entrada.Documento.DiveregenciaDados ? "POR DIVERGÊNCIA DE DADOS" : String.Empty);
                contentLayoutReprovado = contentLayoutReprovado.Replace("[Restricoes]", entrada.Documento.VeiculoComRestricoes ? "VEÍCULO COM RESTRIÇÕES" : String.Empty);

                System.Text.StringBuilder sbItensReprovados = new System.Text.StringBuilder();

                // Every group and every item in ItensVistoriados is listed, whatever its result. A
                // group gives a grey header row with code and name and blank mark cells, followed
                // by one row per item.
                foreach (GrupoTeste grupo in entrada.ItensVistoriados)
                {
                    sbItensReprovados.AppendLine("<tr style='background: #BEBEBE'>");
                    sbItensReprovados.AppendLine("<td style='border-bottom: 1px solid'>" + EncodeHtml(Convert.ToString(grupo.Codigo)) + "</td>");
                    sbItensReprovados.AppendLine("<td style='border-bottom: 1px solid'>" + EncodeHtml(grupo.NomeGrupo) + "</td>");
                    sbItensReprovados.AppendLine("<td style='border: 1px solid'></td>");
                    sbItensReprovados.AppendLine("<td style='border: 1px solid'></td>");
                    sbItensReprovados.AppendLine("<td style='border: 1px solid'></td>");
                    sbItensReprovados.AppendLine("<td style='padding: 0px 4px;border-bottom: 1px solid'></td>");
                    sbItensReprovados.AppendLine("</tr>");

                    foreach (ItemTeste item in grupo.ItensTeste)
                    {
                        sbItensReprovados.AppendLine("<tr>");
                        sbItensReprovados.AppendLine("<td style='border-bottom: 1px solid'>" + EncodeHtml(Convert.ToString(item.CodigoItem)) + "</td>");
                        sbItensReprovados.AppendLine("<td style='border-bottom: 1px solid'>" + EncodeHtml(item.NomeItem) + "</td>");
                        // The three middle columns mark approved, rejected and not applicable with
                        // an "X"; each flag is tested on its own, so one item can show more than
                        // one mark.
                        sbItensReprovados.AppendLine("<td style='text-align: center; border: 1px solid'>" + (item.Aprovado ? "X" : String.Empty) + "</td>");
                        sbItensReprovados.AppendLine("<td style='text-align: center; border: 1px solid'>" + (item.Reprovado ? "X" : String.Empty) + "</td>");
                        sbItensReprovados.AppendLine("<td style='text-align: center; border: 1px solid'>" + (item.NaoAplicavel ? "X" : String.Empty) + "</td>");
                        sbItensReprovados.AppendLine("<td style='padding: 0px 4px; border-bottom: 1px solid'>" + EncodeHtml(Convert.ToString(item.Condicao)) + "</td>");
                        sbItensReprovados.AppendLine("</tr>");
                    }
                }

                contentLayoutReprovado = contentLayoutReprovado.Replace("[ItensReprovados]", sbItensReprovados.ToString());

                // The two pages are joined with a line break into one body string.
                contentLayout = String.Format("{0}<br/>{1}", contentLayout, contentLayoutReprovado);
            }

            // css
            var cssPath = filePrefix + filePrefix + "css.css";

            //Salvar a folha de CSS no diretorio
            SaveFile(GeradorLaudoSclvHtml.Properties.Resources.laudo_sclv_style, environmentPath, cssPath, encoding);

            // [Conteudo] is filled last with the whole body, after every body placeholder has been
            // replaced.
            documentContent = documentContent.Replace("[css_href]", cssPath);
            documentContent = documentContent.Replace("[Conteudo]", contentLayout);

            // The result of this write is the value GeraHtml returns.
            return SaveFile(documentContent, environmentPath, filePrefix + "index.html", encoding);
        }
    }
}
