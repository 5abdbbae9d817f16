/*
 * Packages a CIPP inspection into a zip on disk. GravarArquivoFTP builds a one-line CSV from the
 * inspection. MontaArquivoCIPP writes that CSV and the photos into a per-CIPP working folder, adds
 * them to a zip named after the CIPP number under an INSPECOES folder, deletes the working folder
 * and returns the zip path. The base folder is a static field read from Parametro at type load and
 * replaced by a settings value when empty. Failures surface as NegocioException with fixed
 * messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;
using Ionic.Zip;
using VistoriaPro.PELSATRA.Uteis.exception;

namespace VistoriaPro.PELSATRA.Negocio.Util 
{
    public class FTPHelper
    {
        /// <summary>
        /// Shared by all calls; once it has been filled from settings it keeps that value.
        /// </summary>
        private static string pathFolderFTP = Parametro.Instancia.CaminhoFTPCIPP;

        public static string GravarArquivoFTP(InspecaoCIPP inspecao)
        {
            try
            {
                if (inspecao != null)
                {
                    // Wrapped as ="0012" so spreadsheet programs keep the leading zeros; empty
                    // when Orgao.Instancia.NumeroOIAPP has no value.
                    var orgao = Orgao.Instancia.NumeroOIAPP.HasValue ? "=\"" + Orgao.Instancia.NumeroOIAPP.Value.ToString("D4").PadLeft(4,'0') + "\"" : "";
                    // Drops the last two characters, then every non-alphanumeric run: "AB-12/3XY"
                    // becomes "AB-12/3" and then AB123. An Equipamento shorter than two characters
                    // throws here.
                    var equipamento = "=\"" + Regex.Replace(inspecao.Equipamento.Substring(0, inspecao.Equipamento.Length-2), "[^0-9a-zA-Z]+", "")  + "\"";

                    string csvData = string.Format("{0}; {1}; {2};{3}; {4}",
                                                    orgao,
                                                    inspecao.NumeroCIPP,
                                                    (string)inspecao.Placa,
                                                    equipamento,
                                                    inspecao.DataInspecao.ToString("yyyyMMdd"));

                    if (csvData == null && inspecao.Fotos.Count == 0)
                        throw new NegocioException("Não foi possível baixar as fotos do certificado!");

                    return GerarArquivoFTP(inspecao.NumeroCIPP.ToString(), inspecao.Fotos, csvData);                    

                }
                else
                    throw new NegocioException("Inspeção não encontrada!");
                    
            }
            catch (NegocioException ex)
            {                
                // That one message passes through unchanged; other NegocioExceptions get the
                // prefix, so a null inspection becomes "Falha na geração do arquivo .zip para o
                // FTP. Inspeção não encontrada!".
                if (ex.Message.Equals("Não foi possível baixar as fotos do certificado!"))
                    throw ex;

                var msgErro = "Falha na geração do arquivo .zip para o FTP. ";
                if (!String.IsNullOrEmpty(ex.Message))
                    msgErro += ex.Message;
                else if (ex.InnerException != null)
                    msgErro += ex.InnerException.Message;
                throw new NegocioException(msgErro);
            }
            catch (Exception)
            {
                // Any other failure, such as a null Equipamento, is replaced by a generic message
                // that does not carry the original.
                throw new NegocioException("Retorno UGC: Erro Interno no sistema");
            }
        }

        private static string GerarArquivoFTP(string numeroCIPP, List<InspecaoFoto> fotosCIPP, string dadosCIPPCSV)
        {
            try
            {
                return MontaArquivoCIPP(numeroCIPP, fotosCIPP, dadosCIPPCSV);
            }
            catch (Exception)
            {
                // Because this is a NegocioException, the caller prefixes it, producing "Falha na
                // geração do arquivo .zip para o FTP. Retorno UGC: Erro ao criar Arquivo de CIPP".
                throw new NegocioException("Retorno UGC: Erro ao criar Arquivo de CIPP");
            }
        }
        
            
        private static string MontaArquivoCIPP(string numeroCIPP, List<InspecaoFoto> fotosCIPP, string dadosCIPPCSV)
        {
            if (string.IsNullOrEmpty(pathFolderFTP))
                pathFolderFTP = Properties.Settings.Default.CaminhoDiretorioInspecoesCIPP;

            string folder = Path.Combine(pathFolderFTP, "INSPECOES");

            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            string folderFinal = Path.Combine(folder, numeroCIPP);

            if (!Directory.Exists(folderFinal))
                Directory.CreateDirectory(folderFinal);
            else 
            {
                // Leftover files from an earlier run are removed so they cannot inflate the
                // duplicate-photo numbering below.
                Directory.Delete(folderFinal, true);
                Directory.CreateDirectory(folderFinal);
            }

            // Entries already in an existing zip of this name are updated rather than added twice;
            // AddItem with an empty folder puts each file at the zip root.
            using (ZipFile zip = new ZipFile(Path.Combine(folder, numeroCIPP + ".zip")))
            {
                string csvpath;
                if (!string.IsNullOrEmpty(dadosCIPPCSV))
                {
                    csvpath = Path.Combine(folderFinal, numeroCIPP + ".csv");
                    File.WriteAllText(csvpath, dadosCIPPCSV);
                    if (zip.ContainsEntry(numeroCIPP + ".csv"))
                        zip.UpdateItem(csvpath, "");
                    else
                        zip.AddItem(csvpath, "");
                }

                foreach (var foto in fotosCIPP)
                {
                    string fotoNome = FormataNomeArquivoFoto(foto.TipoFoto.Nome.ToLower());

                    // caso exista mais de 1 foto do mesmo tipo
                    List<string> fileNames = Directory.GetFiles(folderFinal).ToList();
                    // Counts the files whose full path contains the name. A second frontal photo
                    // finds frontal.jpg and becomes frontal2, and a third becomes frontal3. Photos
                    // with no bytes are never written, so they do not count.
                    var fotosSemelhantes = fileNames.Where(f => f.Contains(fotoNome));                     
                    if (fotosSemelhantes != null && fotosSemelhantes.Count() > 0)
                        fotoNome += (fotosSemelhantes.Count() + 1).ToString();

                    var fotopath = Path.Combine(folderFinal, fotoNome  + ".jpg");
                    if (foto.Foto != null)
                    {
                        File.WriteAllBytes(fotopath, foto.Foto);
                        if (zip.ContainsEntry(fotoNome + ".jpg"))
                            zip.UpdateItem(fotopath, "");
                        else
                            zip.AddItem(fotopath, "");
                    }
                }

                // para vistoriaPro, certificado não tem arquivo csv
                if (string.IsNullOrEmpty(dadosCIPPCSV))
                    numeroCIPP = "Fotos_CIPP_" + numeroCIPP;

                string zipPathFinal = Path.Combine(folder, numeroCIPP + ".zip");

                zip.Save();
                Directory.Delete(folderFinal, true);

                // The checked path uses the renamed Fotos_CIPP_ number when there is no CSV; null
                // is returned when no file exists at that path.
                return File.Exists(zipPathFinal) ? zipPathFinal : null;
            }            
        }

        private static string FormataNomeArquivoFoto(string str)
        {
            // The caller lowercases first. "foto de chassi" loses " de " and then its spaces,
            // giving fotochassi; hyphens, slashes and underscores are also dropped.
            string nome = str
                   .Replace("-", "")                    
                   .Replace("/", "")
                   .Replace("_", "")
                   .Replace('ã', 'a')
                   .Replace('á', 'a')
                   .Replace('à', 'a')
                   .Replace('â', 'a')
                   .Replace('é', 'e')
                   .Replace('ê', 'e')
                   .Replace('í', 'i')
                   .Replace('õ', 'o')
                   .Replace('ó', 'o')
                   .Replace('ô', 'o')
                   .Replace('ú', 'u')
                   .Replace('ç', 'c')
                   .Replace(" de ", " ")
                   .Replace(" ", "");

            return nome.ToLower();
        }

    }
    public static class StringExtensions
    {
        public static string RemoveSpecialCharacters(this string str)
        {
            // Keeps letters, digits, underscore and whitespace, so "ABC-1234" becomes ABC1234.
            return Regex.Replace(str, "[^\\w\\d\\s]", "");
        }
    }
}
