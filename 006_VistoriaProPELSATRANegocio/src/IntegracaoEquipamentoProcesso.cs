using System;
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
    /// <summary>
    /// Classe usada para controlar a exportação e importação de arquivos com os orgs não processados
    /// </summary>
    public class IntegracaoEquipamentoProcesso
    {
        public IntegracaoEquipamentoProcesso()
        {
        }

        private IntegracaoEquipamentoProcesso(Persistencia.IntegracaoEquipamentoProcesso e)
        {
            Codigo = e.CodIntegracaoEquipamentoProcesso;
            DataHora = e.DataHora;
            NomeArquivo = e.NomeArquivo;
            NumeroOS = e.NumeroOS;
            // The stored integer is cast straight to the enum, so CodTipoProcesso values must
            // match TipoProcessoIntegracaoEquipamento.
            Tipo = (TipoProcessoIntegracaoEquipamento) e.CodTipoProcesso;
        }

        /// <summary>
        /// Código do registro
        /// </summary>
        public int Codigo { get; set; }

        /// <summary>
        /// Data e hora que o arquivo foi exportado/importado
        /// </summary>
        public DateTime DataHora { get; set; }

        /// <summary>
        /// Nome do arquivo de exportação/importação
        /// </summary>
        public string NomeArquivo { get; set; }

        /// <summary>
        /// No caso de exportação, é o ORG que foi exportado.
        /// </summary>
        public int? NumeroOS { get; set; }

        /// <summary>
        /// Tipo do processo. Exportação ou importação
        /// </summary>
        public TipoProcessoIntegracaoEquipamento Tipo { get; set; }

        /// <summary>
        /// Grava o registro como se o processo tivesse exportado o arquivo com a OS para o equipamento
        /// </summary>
        /// <param name="arquivo"></param>
        /// <param name="numeroOS"></param>
        public void GravarExportacao(string arquivo, int numeroOS)
        {
            DataHora = DateTime.Now;
            NomeArquivo = arquivo;
            NumeroOS = numeroOS;
            Tipo = TipoProcessoIntegracaoEquipamento.Exportacao;

            Persiste();
        }

        /// <summary>
        /// Grava o registro como se o processo tivesse importado o arquivo do equipamento
        /// </summary>
        /// <param name="arquivo"></param>
        public void GravarImportacao(string arquivo)
        {
            DataHora = DateTime.Now;
            NomeArquivo = arquivo;
            // NumeroOS is not cleared here. On a fresh object it stays null, which keeps import
            // rows out of ObterUltimaOSExportada.
            Tipo = TipoProcessoIntegracaoEquipamento.Importacao;

            Persiste();
        }

        private void Persiste()
        {
            using (VistoriaProDataContext db = new VistoriaProDataContext())
            {
                // A new row is always inserted, so calling this twice writes two log entries. The
                // generated key is not copied back to Codigo.
                var reg = new Persistencia.IntegracaoEquipamentoProcesso();
                reg.CodTipoProcesso = (int)Tipo;
                reg.DataHora = DataHora;
                reg.NomeArquivo = NomeArquivo;
                reg.NumeroOS = NumeroOS;

                db.IntegracaoEquipamentoProcessos.InsertOnSubmit(reg);
                db.SubmitChanges();
            }
                
        }

        /// <summary>
        /// Busca o código da última OS exportada, para evitar duplicar os envios
        /// </summary>
        public static int? ObterUltimaOSExportada(int dias)
        {
            using (VistoriaProDataContext db = new VistoriaProDataContext())
            {
                var dti = DateTime.Now;
                dti = dti.AddDays(-dias);
                // The window starts at midnight, not at the current time. For example, dias = 3 at
                // 10:00 on day 20 includes everything from 00:00 on day 17. With dias = 0 the
                // window starts at the start of today.
                var data = dti.Date;

                // This takes the highest NumeroOS in the window, not the most recently exported
                // one. Only export rows with a NumeroOS are counted. It returns null when nothing
                // was exported in the window.
                var loc = db.IntegracaoEquipamentoProcessos.OrderByDescending(x => x.NumeroOS).FirstOrDefault(x => x.DataHora >= data && x.NumeroOS != null && x.CodTipoProcesso == (int)TipoProcessoIntegracaoEquipamento.Exportacao);

                if (loc == null)
                    return null;

                return loc.NumeroOS;
            }
        }

        /// <summary>
        /// Lista todos os arquivos importados nos últimos X dias
        /// </summary>
        public static IEnumerable<IntegracaoEquipamentoProcesso> ListarImportados(int dias)
        {
            using (VistoriaProDataContext db = new VistoriaProDataContext())
            {
                var dti = DateTime.Now;
                dti = dti.AddDays(-dias);
                var data = dti.Date;

                var query = from x in db.IntegracaoEquipamentoProcessos where x.DataHora >= data && x.CodTipoProcesso == (int) TipoProcessoIntegracaoEquipamento.Importacao select new IntegracaoEquipamentoProcesso(x);

                // The list is built before the context is disposed. The cutoff works the same way
                // as in ObterUltimaOSExportada, counting from midnight dias days back.
                return query.ToList();
            }
        }
    }
}
