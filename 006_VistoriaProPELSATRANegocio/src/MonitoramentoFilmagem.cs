namespace VistoriaPro.PELSATRA.Negocio
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using VistoriaPro.PELSATRA.Negocio.Persistencia;
    using VistoriaPro.PELSATRA.Servicos;

    /// <summary>
    /// Define as informações sobre o monitoramento da filmagem de uma VistoriaPro.
    /// </summary>
    public class MonitoramentoFilmagem
    {
        /// <summary>
        /// Process-wide cache filled on the first BuscarTodos call and never refreshed, so later
        /// lookups do not see changes made in the database after that.
        /// </summary>
        private static List<MonitoramentoFilmagem> _todos;

        /// <summary>
        /// Obtém ou define o código do monitoramento da filmagem.
        /// </summary>
        public int Codigo { get; set; }

        /// <summary>
        /// Obtém ou define a data da última gravação da filmagem.
        /// </summary>
        public DateTime? DataUltimaGravacao { get; set; }

        /// <summary>
        /// Obtém ou define o caminho da pasta dos arquivos atuai da filmagem.
        /// </summary>
        public string ArquivoAtual { get; set; }

        /// <summary>
        /// Inicializa uma nova vistoria do monitoramento da filmagem.
        /// </summary>
        public MonitoramentoFilmagem()
        {
        }

        /// <summary>
        /// Inicializa uma nova vistoria do monitoramento da filmagem.
        /// </summary>
        /// <param name="e">Monitoramento dos dados da filmagem da VistoriaPro.</param>
        public MonitoramentoFilmagem(Persistencia.MonitoramentoFilmagem e)
        {
            Codigo = e.CodMonitoramentoFilmagem;
            DataUltimaGravacao = e.DataUltimaGravacao;
            ArquivoAtual = e.ArquivoAtual;
        }

        /// <summary>
        /// Busca a lista de todos os monitoramentos dos laudos.
        /// </summary>
        /// <returns>Lista de monitoramento das filmagens da VistoriaPro.</returns>
        public static List<MonitoramentoFilmagem> BuscarTodos()
        {
            // The first caller loads and caches the list. The check-then-assign is not
            // synchronized, so concurrent first calls may each query the database.
            return _todos ?? (_todos = BuscarTodosInterno());
        }

        private static List<MonitoramentoFilmagem> BuscarTodosInterno()
        {
            List<MonitoramentoFilmagem> lista = new List<MonitoramentoFilmagem>();

            using (var db = new VistoriaProDataContext())
            {
                // Ordered by the date of the last recording; records with a null date come first
                // under the database's ordering.
                var query = from m in db.MonitoramentoFilmagems orderby m.DataUltimaGravacao select m;
                // The projection runs while the context is open; the list must be filled before
                // the using block disposes it.
                lista.AddRange(query.Select(item => new MonitoramentoFilmagem(item)));
            }

            return lista;
        }

        /// <summary>
        /// Busca o arquivo referente ao laudo de filmagem do código informado
        /// </summary>
        /// <param name="codigo">Código do monitoramento de filmagem</param>
        /// <returns>Uri do arquivo ou string.empty caso não tenha encontrado arquivo nenhum</returns>
        public static string BuscarArquivoFilmagem(int codigo)
        {
            string retorno = string.Empty;
            // Uses the cached list, so a record created after the first load is not found and an
            // empty string is returned.
            MonitoramentoFilmagem monitoramento = BuscarTodos().FirstOrDefault(x => x.Codigo == codigo);
            if (monitoramento != null)
                retorno = monitoramento.ArquivoAtual;
            return retorno;
        }

        /// <summary>
        /// Enviar os dados do monitoramento da filmagem para web service.
        /// </summary>
        public static void AtualizaMonitoramentoFilmagem()
        {
            // Reads the database directly and skips the cache, so the service always receives
            // current dates.
            foreach (var item in BuscarTodosInterno())
            {
                // Records that were never recorded have no date to send and are skipped.
                if (item.DataUltimaGravacao != null)
                {
                    WSEnvioUGC.AtualizaMonitoramentoFilmagem(item.Codigo, item.DataUltimaGravacao.Value);
                }
            }
        }
    }
}
