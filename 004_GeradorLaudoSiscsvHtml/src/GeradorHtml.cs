/*
 * Builds an HTML inspection report from an EntradaLaudoSISCSV and writes it, with its images and
 * stylesheet, into a given folder. GeraHtml drives the work: it writes the status icon and the
 * photos as JPEG files, fills bracketed placeholders in embedded HTML templates with the input's
 * text, and adds a second page of inspected items when the vehicle failed. The two SaveFile
 * overloads do every disk write and turn any exception into a null result. The HTML refers to each
 * written file by bare name, so the files must stay together in the target folder.
 */
using GeradorLaudoSiscsvDominio;
using System.IO;
using System.Text;

namespace GeradorLaudoSiscsvHtml
{
    /// <summary>
    /// Turns one report input into a set of files in a folder; it keeps no state between calls
    /// apart from the constant prefix.
    /// </summary>
    public class GeradorHtml
    {
        /// <summary>
        /// Every generated file name starts with this prefix, which keeps the report's files
        /// grouped in a shared folder.
        /// </summary>
        private readonly string filePrefix = "siscsv_";

        public GeradorHtml()
        {
        }

        /// <summary>
        /// Re-encodes any System.Drawing image as JPEG, whatever its source format, and returns the
        /// encoded bytes; the stream is disposed after the array has been copied out.
        /// </summary>
        private byte[] GetBytesFromImage(System.Drawing.Image imageIn)
        {
            using (var ms = new MemoryStream())
            {
                // The format is fixed to JPEG because the file names chosen in GeraHtml all end in
                // .jpg.
                imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Writes text in the given encoding to folderPath/fileName, replacing any existing file,
        /// and returns the full path it wrote.
        /// </summary>
        private string SaveFile(string content, string folderPath, string fileName, Encoding encoding)
        {
            try
            {
                string path = Path.Combine(folderPath, fileName);
                File.WriteAllText(path, content, encoding);
                return path;
            }
            catch
            {
                // Any failure (bad folder, no permission, null argument) is swallowed and reported
                // only as a null return value.
                return null;
            }
        }

        /// <summary>
        /// Byte-array counterpart of the text overload: same path handling and same null return on
        /// any exception.
        /// </summary>
        private string SaveFile(byte[] content, string folderPath, string fileName)
        {
            try
            {
                string path = Path.Combine(folderPath, fileName);
                File.WriteAllBytes(path, content);
                return path;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the full path of the written index.html, or null if that final write fails. The
        /// icon written beforehand is stored into entrada.Documento.IcoStatusVistoria, so the
        /// caller's object is changed. The results of the image and stylesheet writes are not
        /// checked.
        /// </summary>
        public string GeraHtml(EntradaLaudoSISCSV entrada, string environmentPath)
        {
            // Code page 1252 (Windows Western) is used for both the stylesheet and the final HTML,
            // so accented text such as "DIVERGÊNCIA" is written as single bytes.
            Encoding encoding = Encoding.GetEncoding(1252);

            // These are bare file names, not full paths: each is combined with environmentPath
            // only when writing, while the HTML gets the bare name, so the browser resolves it
            // next to index.html.
            string logoPath                     = filePrefix + "logo.jpg";
            string fotoChassiPath               = filePrefix + "img_foto_chassi.jpg";
            string fotoExtraPath                = filePrefix + "img_foto_extra.jpg";
            string fotoMotorPath                = filePrefix + "img_foto_motor.jpg";
            string fotoTraseiraPath             = filePrefix + "img_logo_traseira.jpg";
            string imagemSituacaoPath           = filePrefix + "img_situacao.jpg";
            string imageDetranBAPath            = filePrefix + "img_logo_detranba.jpg";
            string imageECVPath                 = filePrefix + "img_logo_ecv.jpg";

            //pegar conteudos arquivos html relativos as paginas
            string indexFileContent = GeradorLaudoSiscsvHtml.Properties.Resources.laudo_siscsv;

            //pegar o layout do laudo base
            string laudoContent = GeradorLaudoSiscsvHtml.Properties.Resources.laudo_siscsv_layout;

            //pegar o layout do laudo base (Se reprovado, acrescenta página com items que reprovaram)
            string laudoReprovado;

            //substituição de variavéis e geração de nomes dos arquivos (relativos as imagens)
            //imagem laudo
            if (entrada.Documento.Aprovado)
                entrada.Documento.IcoStatusVistoria = GetBytesFromImage(GeradorLaudoSiscsvHtml.Properties.Resources.aprovado);
            else
                entrada.Documento.IcoStatusVistoria = GetBytesFromImage(GeradorLaudoSiscsvHtml.Properties.Resources.reprovado);

            //imagem laudo
            SaveFile(entrada.Documento.IcoStatusVistoria, environmentPath, imagemSituacaoPath);

            //logo
            if (entrada.Vistoria.FotoChassi != null)
                SaveFile(entrada.Vistoria.FotoChassi, environmentPath, fotoChassiPath);
            // Each photo is written only when present, and the matching placeholder further down
            // is emptied when it is null, so the HTML never names a photo file that this call
            // skipped.
            if (entrada.Vistoria.FotoExtra != null)
                SaveFile(entrada.Vistoria.FotoExtra, environmentPath, fotoExtraPath);
            if (entrada.Vistoria.FotoMotor != null)
                SaveFile(entrada.Vistoria.FotoMotor, environmentPath, fotoMotorPath);
            if (entrada.Vistoria.FotoTraseira != null)
                SaveFile(entrada.Vistoria.FotoTraseira, environmentPath, fotoTraseiraPath);
            if (entrada.Documento.Logo != null)
                SaveFile(entrada.Documento.Logo, environmentPath, logoPath);
            SaveFile(entrada.ECVCredenciada.LogoECV, environmentPath, imageECVPath);


            // The closing bracket is part of every token, so replacing "[Uf]" leaves "[UfTRANS]"
            // untouched and "[Logo]" leaves "[LogoEcv]" untouched. String.Replace removes a token
            // when the value is null, so a missing field leaves a blank instead of failing.
            laudoContent = laudoContent.Replace("[logo_situacao]", imagemSituacaoPath);
            laudoContent = laudoContent.Replace("[NumeroLaudoDETRAN]", entrada.Documento.NumeroLaudo);
            laudoContent = laudoContent.Replace("[NumeroUGC]", entrada.Documento.NumeroUGC);
            laudoContent = laudoContent.Replace("[DataHoraVistoria]", entrada.Vistoria.DataHoraVistoria);
            laudoContent = laudoContent.Replace("[DataValidadeLaudo]", entrada.Documento.DataValidade);
            laudoContent = laudoContent.Replace("[DataHoraEmissao]", entrada.Documento.DataHoraEmissao);
            laudoContent = laudoContent.Replace("[Nome]", entrada.Proprietario.Nome);
            laudoContent = laudoContent.Replace("[Cpf_Cnpj]", entrada.Proprietario.CPF_CNPJ);
            laudoContent = laudoContent.Replace("[Municipio]", entrada.Proprietario.Municipio);
            laudoContent = laudoContent.Replace("[Cep]", entrada.Proprietario.CEP);
            laudoContent = laudoContent.Replace("[Endereco]", entrada.Proprietario.Endereco);
            laudoContent = laudoContent.Replace("[Uf]", entrada.Proprietario.UF);
            laudoContent = laudoContent.Replace("[UfTRANS]", entrada.DestinoTranferencia.UF);
            laudoContent = laudoContent.Replace("[MunicipioTRANS]", entrada.DestinoTranferencia.Municipio);
            laudoContent = laudoContent.Replace("[Placa]", entrada.Veiculo.Placa);
            laudoContent = laudoContent.Replace("[MarcaModelo]", entrada.Veiculo.MarcaModelo);
            laudoContent = laudoContent.Replace("[Cor]", entrada.Veiculo.Cor);
            laudoContent = laudoContent.Replace("[AnoFabricacao]", entrada.Veiculo.AnoFabricacao);
            laudoContent = laudoContent.Replace("[TipoVeiculo]", entrada.Veiculo.TipoVeiculo);
            laudoContent = laudoContent.Replace("[EspecieVeiculo]", entrada.Veiculo.Especie);
            laudoContent = laudoContent.Replace("[AnoModelo]", entrada.Veiculo.AnoModelo);
            laudoContent = laudoContent.Replace("[TipoCarroceria]", entrada.Veiculo.Carrocaria);
            laudoContent = laudoContent.Replace("[Combustivel]", entrada.Veiculo.Combustivel);
            laudoContent = laudoContent.Replace("[Lotacao]", entrada.Veiculo.CapacidadePassageiros);
            laudoContent = laudoContent.Replace("[Potencia]", entrada.Veiculo.Potencia);
            laudoContent = laudoContent.Replace("[CapCarga]", entrada.Veiculo.CapacidadeCarga);
            laudoContent = laudoContent.Replace("[Cmt]", entrada.Veiculo.CMT);
            laudoContent = laudoContent.Replace("[Cilindradas]", entrada.Veiculo.Cilindrada);
            laudoContent = laudoContent.Replace("[Pbt]", entrada.Veiculo.PBT);
            laudoContent = laudoContent.Replace("[Eixos]", entrada.Veiculo.NumeroEixos);
            laudoContent = laudoContent.Replace("[NumeroMotor]", entrada.Vistoria.NumeroMotor);
            laudoContent = laudoContent.Replace("[Km]", entrada.Vistoria.Km);
            laudoContent = laudoContent.Replace("[Chassi]", entrada.Vistoria.NumeroChassi);
            laudoContent = laudoContent.Replace("[NumeroLacre]", entrada.Vistoria.NumeroLacre);
            laudoContent = laudoContent.Replace("[VinRegravado]", entrada.Vistoria.VinRegravado);

            // An absent photo makes its token an empty string, leaving an empty image source in
            // the layout rather than a stale file name.
            laudoContent = laudoContent.Replace("[FotoTraseira]", entrada.Vistoria.FotoTraseira != null ? fotoTraseiraPath : string.Empty);
            laudoContent = laudoContent.Replace("[FotoChassi]", entrada.Vistoria.FotoChassi != null ? fotoChassiPath : string.Empty);
            laudoContent = laudoContent.Replace("[FotoMotor]", entrada.Vistoria.FotoMotor != null ? fotoMotorPath : string.Empty);
            laudoContent = laudoContent.Replace("[LegendaFotoExtra]", entrada.Documento.RotuloFotoExtra);
            laudoContent = laudoContent.Replace("[FotoExtra]", entrada.Vistoria.FotoExtra != null ? fotoExtraPath : string.Empty);
            laudoContent = laudoContent.Replace("[Logo]", logoPath);
            laudoContent = laudoContent.Replace("[LogoEcv]", imageECVPath);
            laudoContent = laudoContent.Replace("[EcvRazaoSocial]", entrada.ECVCredenciada.RazaoSocial);
            laudoContent = laudoContent.Replace("[EcvCnpj]", entrada.ECVCredenciada.CNPJ);
            laudoContent = laudoContent.Replace("[EcvEndereco]", entrada.ECVCredenciada.Endereco);
            laudoContent = laudoContent.Replace("[EcvPortaria]", entrada.ECVCredenciada.Portaria);
            laudoContent = laudoContent.Replace("[EcvValidadePortaria]", entrada.ECVCredenciada.ValidadePortaria);
            laudoContent = laudoContent.Replace("[EcvMunicipio]", entrada.ECVCredenciada.Municipio);
            laudoContent = laudoContent.Replace("[EcvUf]", entrada.ECVCredenciada.UF);
            laudoContent = laudoContent.Replace("[EcvCep]", entrada.ECVCredenciada.CEP);
            laudoContent = laudoContent.Replace("[EcvTelefone]", entrada.ECVCredenciada.Telefone);
            laudoContent = laudoContent.Replace("[Observacoes]", entrada.Vistoria.Observacoes);
            // Flags become fixed warning phrases when true and disappear when false; the same
            // three phrases are repeated on the failure page below.
            laudoContent = laudoContent.Replace("[ProcureDetran]", entrada.Documento.ProcureDETRAN ? "PROCURE O DETRAN" : string.Empty);
            laudoContent = laudoContent.Replace("[DivergenciaDados]", entrada.Documento.DiveregenciaDados ? "POR DIVERGÊNCIA DE DADOS" : string.Empty);
            laudoContent = laudoContent.Replace("[Restricoes]", entrada.Documento.VeiculoComRestricoes ? "VEÍCULO COM RESTRIÇÕES" : string.Empty);
            laudoContent = laudoContent.Replace("[DivergenciaBin]", entrada.Documento.DiveregenciaDadosBIN ? "(*) Dados diferentes dos consultados na BIN" : string.Empty);
            // These tokens contain spaces and an accent, so the template must contain exactly "[X
            // PLAQUETA]", "[X RECALL]" and "[X DIFÍCIL ACESSO]"; a set flag turns each into a
            // checked-box label.
            laudoContent = laudoContent.Replace("[X PLAQUETA]", entrada.Vistoria.Plaqueta ? "[X] PLAQUETA" : string.Empty);
            laudoContent = laudoContent.Replace("[X RECALL]", entrada.Vistoria.Recall ? "[X] RECALL" : string.Empty);
            laudoContent = laudoContent.Replace("[X DIFÍCIL ACESSO]", entrada.Vistoria.DificilAcesso ? "[X] DIFÍCIL ACESSO" : string.Empty);


            // The Aprovado flag picks both the label and the CSS class name placed in the
            // template. An approved report is a single page ("Página 1 de 1"), while a failed one
            // is numbered as page 1 of 2.
            if (entrada.Documento.Aprovado)
            {
                laudoContent = laudoContent.Replace("[Situacao]", "APROVADO");
                laudoContent = laudoContent.Replace("[SituacaoStyle]", "aprovado");
                laudoContent = laudoContent.Replace("[page_count]", "Página 1 de 1");
            }
            else
            {
                laudoContent = laudoContent.Replace("[Situacao]", "REPROVADO");
                laudoContent = laudoContent.Replace("[SituacaoStyle]", "reprovado");
                laudoContent = laudoContent.Replace("[page_count]", "Página 1 de 2");

                // Builds the second page from its own template. It repeats the report number,
                // dates and status, and reuses the same status icon and logo files already written
                // above.
                laudoReprovado = GeradorLaudoSiscsvHtml.Properties.Resources.laudo_siscsv_reprovado_layout;
                laudoReprovado = laudoReprovado.Replace("[NumeroLaudoDETRAN]", entrada.Documento.NumeroLaudo);
                laudoReprovado = laudoReprovado.Replace("[page_count]", "Página 2 de 2");
                laudoReprovado = laudoReprovado.Replace("[Situacao]", "REPROVADO");
                laudoReprovado = laudoReprovado.Replace("[SituacaoStyle]", "reprovado");
                laudoReprovado = laudoReprovado.Replace("[logoDetranBA]", logoPath);
                laudoReprovado = laudoReprovado.Replace("[logo_situacao]", imagemSituacaoPath);
                laudoReprovado = laudoReprovado.Replace("[DataHoraVistoria]", entrada.Vistoria.DataHoraVistoria);
                laudoReprovado = laudoReprovado.Replace("[DataValidadeLaudo]", entrada.Documento.DataValidade);
                laudoReprovado = laudoReprovado.Replace("[ProcureDetran]", entrada.Documento.ProcureDETRAN ? "PROCURE O DETRAN" : string.Empty);
                laudoReprovado = laudoReprovado.Replace("[DivergenciaDados]", entrada.Documento.DiveregenciaDados ? "POR DIVERGÊNCIA DE DADOS" : string.Empty);
                laudoReprovado = laudoReprovado.Replace("[Restricoes]", entrada.Documento.VeiculoComRestricoes ? "VEÍCULO COM RESTRIÇÕES" : string.Empty);
                // Lists every group in ItensVistoriados and every item inside it, whatever each
                // item's result, as table rows inserted at "[ItensReprovados]".
                var itensHtml = new StringBuilder();
                foreach (GrupoTeste grupoTeste in entrada.ItensVistoriados)
                {
                    // A group gets a grey header row holding its code and name. The four other
                    // cells stay empty so the row keeps the six columns of the item rows.
                    itensHtml.AppendLine("<tr style=\'background: #BEBEBE\'>");
                    itensHtml.AppendLine("<td style=\'border-bottom: 1px solid\'>" + grupoTeste.Codigo + "</td>");
                    itensHtml.AppendLine("<td style=\'border-bottom: 1px solid\'>" + grupoTeste.NomeGrupo + "</td>");
                    itensHtml.AppendLine("<td style=\'border: 1px solid\'></td>");
                    itensHtml.AppendLine("<td style=\'border: 1px solid\'></td>");
                    itensHtml.AppendLine("<td style=\'border: 1px solid\'></td>");
                    itensHtml.AppendLine("<td style=\'padding: 0px 4px;border-bottom: 1px solid\'></td>");
                    itensHtml.AppendLine("</tr>");
                    // An empty ItensTeste gives a group with only its header row; an empty
                    // ItensVistoriados leaves the table body empty.
                    foreach (ItemTeste itemTeste in grupoTeste.ItensTeste)
                    {
                        itensHtml.AppendLine("<tr>");
                        itensHtml.AppendLine("<td style=\'border-bottom: 1px solid\'>" + itemTeste.CodigoItem + "</td>");
                        itensHtml.AppendLine("<td style=\'border-bottom: 1px solid\'>" + itemTeste.NomeItem + "</td>");
                        // The three middle columns mark approved, failed and not applicable with
                        // an "X". For example, an item with Reprovado true and the other two flags
                        // false gets "X" only in the second of these columns.
                        itensHtml.AppendLine("<td style=\'text-align: center; border: 1px solid\'>" + (itemTeste.Aprovado ? "X" : string.Empty) + "</td>");
                        itensHtml.AppendLine("<td style=\'text-align: center; border: 1px solid\'>" + (itemTeste.Reprovado ? "X" : string.Empty) + "</td>");
                        itensHtml.AppendLine("<td style=\'text-align: center; border: 1px solid\'>" + (itemTeste.NaoAplicavel ? "X" : string.Empty) + "</td>");
                        itensHtml.AppendLine("<td style=\'padding: 0px 4px; border-bottom: 1px solid\'>" + itemTeste.Condicao + "</td>");
                        itensHtml.AppendLine("</tr>");
                    }
                }
                // Group and item text is concatenated directly into the markup.
                laudoReprovado = laudoReprovado.Replace("[ItensReprovados]", itensHtml.ToString());

                // The failure page is appended after page 1 with a <br/> between them, and both
                // then go into the same index.html.
                laudoContent = string.Format("{0}<br/>{1}", laudoContent, laudoReprovado);

            }

            //concatena laudoContent a index.html
            string cssPath = filePrefix + filePrefix + "css.css";
            // With the prefix applied twice, the stylesheet is named "siscsv_siscsv_css.css", and
            // index.html links that same name through "[css_href]".
            SaveFile(GeradorLaudoSiscsvHtml.Properties.Resources.laudo_siscsv_style, environmentPath, cssPath, encoding);

            // The stylesheet link is filled before the report body is inserted, so report text
            // that happens to contain "[css_href]" is left as it is.
            indexFileContent = indexFileContent.Replace("[css_href]", cssPath);
            // The full report body replaces "[Conteudo]" in the outer page, and the result is
            // written as siscsv_index.html. Its path, or null if that write fails, becomes the
            // method's return value.
            indexFileContent = indexFileContent.Replace("[Conteudo]", laudoContent);

            //salva os arquivos no diretório
            return SaveFile(indexFileContent, environmentPath, filePrefix + "index.html", encoding);
        }
    }
}
