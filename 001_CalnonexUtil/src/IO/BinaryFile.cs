namespace Calnonex.Util.IO
{
    using System;
    using System.Web;
    using System.Text;
    using System.IO;


    /// <summary>
    /// Classe que localiza um arquivo e monta uma string com o conteudo do mesmo
    /// </summary>
    public class BinaryFile
    {
        public BinaryFile()
        {
        }

        /// <summary>
        /// Le um arquivo do disco e retorna sua conteúdo
        /// </summary>
        /// <param name="strArquivo">Caminho/Nome do Arquivo</param>
        /// <returns>String com o conteudo do arquivo</returns>
        public static string fromFile(string strArquivo)
        {
            //carrega o arquivo na classe StreamReader
            String strConteudoArquivo = "";

            // StreamReader detects the encoding from a BOM and otherwise reads UTF-8.
            StreamReader objStreamReader = new StreamReader(strArquivo);
            //Ler todo o conteudo do arquivo em uma "string"
            strConteudoArquivo = objStreamReader.ReadToEnd();
            //Fecha (libera o arquivo)
            objStreamReader.Close();
            //retorna o conteudo............
            return strConteudoArquivo;
        }

        public static string fromFileCache(string strArquivo)
        {
            // The key depends only on the path text, so one file reached by two different path
            // spellings is cached twice.
            string sChaveDoCache = strArquivo.GetHashCode ().ToString (); //cria uma chave de pesquisa para o cache

            // Needs HttpContext.Current, so this works only inside an ASP.NET request.
            object Dados = HttpContext.Current.Cache[sChaveDoCache];

            if (Dados == null)
                try
                {
                    string strConteudoArquivo = fromFile(strArquivo);
                    // The CacheDependency drops the entry when the file changes, so the next call
                    // reads the file again.
                    HttpContext.Current.Cache.Insert(sChaveDoCache, strConteudoArquivo, new System.Web.Caching.CacheDependency(strArquivo)); //dependencia do arquivo
                    Dados = strConteudoArquivo;
                }
                catch (Exception ex)
                {
                    throw ex;
                }

            return Dados.ToString ();
        }



        /// <summary>
        /// Grava em um arquivo (sobscreve)
        /// </summary>
        /// <param name="strDado">Conteúdo</param>
        /// <param name="strArquivo">caminho/nome</param>
        public static void toFile(string strDado, string strArquivo)
        {
            toFile(strDado, strArquivo, false);
        }

        /// <summary>
        /// Grava em um arquivo (Adiciona ou Sobscreve)
        /// </summary>
        /// <param name="strDado">Conteúdo</param>
        /// <param name="strArquivo">caminho/nome</param>
        /// <param name="bolAppend">true: Se o contido nesta linha deve ser adicionado ao contido atual no arquivo</param>
        public static void toFile(string strDado, string strArquivo, bool bolAppend)
        {
            // StreamWriter writes UTF-8 without a BOM. With bolAppend false, an existing file is
            // truncated.
            StreamWriter objStreamWriter = new StreamWriter(strArquivo, bolAppend);
            objStreamWriter.Write(strDado);
            objStreamWriter.Close();
        }

        /// <summary>
        /// Grava um arquivo de Binário
        /// </summary>
        /// <param name="sNomePathArq"></param>
        /// <param name="bArrDadosBin"></param>
        public static void GravaBinario(string sNomePathArq, byte[] bArrDadosBin)
        {
            FileStream fs = new FileStream(sNomePathArq, FileMode.Create);
            BinaryWriter w = new BinaryWriter(fs);

            w.BaseStream.Seek(0, SeekOrigin.Begin);
            w.Write(bArrDadosBin, 0, bArrDadosBin.Length);

            w.Close();

        }

        /// <summary>
        /// Le os arquivos Binários
        /// </summary>
        /// <param name="sNomePathArq"></param>
        /// <returns></returns>
        public static byte[] leBinario(string sNomePathArq)
        {
            FileStream fs = new FileStream(sNomePathArq, FileMode.Open, FileAccess.Read);
            BinaryReader r = new BinaryReader(fs);

            r.BaseStream.Seek(0, SeekOrigin.Begin);

            // The array is sized to the file length at open time, and the loop fills it one byte
            // at a time.
            byte[] arr = new byte[r.BaseStream.Length];

            long i = -1;
            while (r.BaseStream.Position < r.BaseStream.Length)
            {
                i++;
                arr[i] = r.ReadByte();

            }

            r.Close();

            return arr;

        }

        public static string leBinarioToString(string sNomePathArq)
        {
            FileStream fs = new FileStream(sNomePathArq, FileMode.Open, FileAccess.Read);
            BinaryReader r = new BinaryReader(fs);

            StringBuilder str = new StringBuilder("");

            r.BaseStream.Seek(0, SeekOrigin.Begin);


            // PeekChar returns -1 at the end. Characters are decoded as UTF-8, BinaryReader's
            // default.
            while (r.PeekChar() > -1)
            {
                str.Append(r.ReadChar());
            }

            r.Close();

            return str.ToString();

        }

    } // END Definição da classe
}
