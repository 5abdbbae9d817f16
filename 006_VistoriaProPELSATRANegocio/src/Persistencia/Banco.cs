using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Properties;
using VistoriaPro.PELSATRA.Uteis.exception;

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
    /// <summary>
    /// Conexões com o banco local. As strings de conexão ficam no banco.txt da pasta do programa:
    /// a primeira linha é a da base da vistoria, a segunda a da base de integração. Sem o
    /// arquivo, vale a configuração VistoriaPro4ConnectionString. O arquivo é lido a cada uso.
    /// </summary>
    public static class Banco
    {
        /// <summary>
        /// Perguntada quando o teste de conexão falha: true testa de novo.
        /// </summary>
        public static Func<Boolean> TentarNovamente { get; set; }

        private static string ArquivoBanco
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "banco.txt"); }
        }

        /// <summary>
        /// Linha n (a partir de 0) do banco.txt, sem as linhas em branco; null se não houver.
        /// </summary>
        private static string LinhaBanco(int n)
        {
            if (!File.Exists(ArquivoBanco)) return null;
            return File.ReadAllLines(ArquivoBanco).Select(l => l.Trim()).Where(l => l.Length > 0).Skip(n).FirstOrDefault();
        }

        public static string BaseVistoria
        {
            get { return LinhaBanco(0) ?? Settings.Default.VistoriaPro4ConnectionString; }
        }

        public static string BaseIntegracao
        {
            get { return LinhaBanco(1); }
        }

        /// <summary>
        /// Nome do servidor (Data Source) da base da vistoria.
        /// </summary>
        public static string Servidor
        {
            get { return new SqlConnectionStringBuilder(BaseVistoria).DataSource; }
        }

        /// <summary>
        /// True quando a base da vistoria aceita conexão.
        /// </summary>
        public static bool Rodando
        {
            get
            {
                try
                {
                    Abrir(BaseVistoria);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Abre e fecha uma conexão com a base da vistoria. Na falha, pergunta TentarNovamente;
        /// se não houver quem responda ou a resposta for false, lança ConexaoException.
        /// </summary>
        public static void TestaConexao()
        {
            while (true)
            {
                try
                {
                    Abrir(BaseVistoria);
                    return;
                }
                catch (Exception e)
                {
                    if (TentarNovamente == null || !TentarNovamente())
                        throw new ConexaoException("Não foi possível conectar ao banco de dados: " + e.Message, e);
                }
            }
        }

        /// <summary>
        /// False, com o motivo em mensagem, quando a base de integração não está configurada ou
        /// não aceita conexão.
        /// </summary>
        public static bool TestaConexaoBaseIntegracao(out string mensagem)
        {
            mensagem = string.Empty;
            string conexao = BaseIntegracao;
            if (string.IsNullOrEmpty(conexao))
            {
                mensagem = "Base de integração não configurada no banco.txt!";
                return false;
            }
            try
            {
                Abrir(conexao);
                return true;
            }
            catch (Exception e)
            {
                mensagem = "Não foi possível conectar à base de integração: " + e.Message;
                return false;
            }
        }

        private static void Abrir(string conexao)
        {
            using (SqlConnection con = new SqlConnection(conexao))
            {
                con.Open();
            }
        }
    }
}
