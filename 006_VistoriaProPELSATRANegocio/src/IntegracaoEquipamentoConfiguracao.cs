using System;
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
    /// <summary>
    /// Classe usada para armazenar a configuração da integração com equipamentos como Termverde ou Palm 
    /// </summary>
    public class IntegracaoEquipamentoConfiguracao
    {
        public IntegracaoEquipamentoConfiguracao()
        {
        }

        /// <summary>
        /// Used only inside the BuscarTodos query, to turn each database row into a business
        /// object.
        /// </summary>
        private IntegracaoEquipamentoConfiguracao(Persistencia.IntegracaoEquipamentoConfiguracao l)
        {
            Codigo = l.CodIntegracaoEquipamentoConfiguracao;
            Computador = l.Computador;
            // The stored integer is cast straight to the enum, so the values stored must match the
            // enum's numbering.
            TipoEquipamento = (TipoEquipamento) l.CodTipoEquipamento;
            PastaExportacao = l.PastaExportacao;
            ExtensaoExportacao = l.ExtensaoExportacao;
            PastaImportacao = l.PastaImportacao;
            ExtensaoImportacao = l.ExtensaoImportacao;
            DiasMonitoramento = l.DiasMonitoramento;
        }

        /// <summary>
        /// Código da configuração no banco
        /// </summary>
        public int Codigo { get; set; }

        /// <summary>
        /// Nome do computador onde está instalado o mitaVanService e depositará/buscará os arquivos de integração
        /// </summary>
        public string Computador { get; set; }

        /// <summary>
        /// Tipo do equipamento
        /// </summary>
        public TipoEquipamento TipoEquipamento { get; set; }

        /// <summary>
        /// Caminho da pasta onde o arquivo de exportação dever depositado para ser importado pelo equipamento
        /// </summary>
        public string PastaExportacao { get; set; }

        /// <summary>
        /// Extensão do arquivo a ser gerado na pasta de exportação
        /// </summary>
        public string ExtensaoExportacao { get; set; }

        /// <summary>
        /// Caminho da pasta onde está o arquivo gerado pelo equipamento a ser importado
        /// </summary>
        public string PastaImportacao { get; set; }

        /// <summary>
        /// Extensão do arquivo a ser importado na pasta usada para importar os dados
        /// </summary>
        public string ExtensaoImportacao { get; set; }

        /// <summary>
        /// Quantidade de dias monitorados para importar ou exportar
        /// </summary>
        public int DiasMonitoramento { get; set; }

        private void Persiste(Persistencia.IntegracaoEquipamentoConfiguracao l)
        {
            // The name is stored upper-cased, and BuscarTodos upper-cases its argument the same
            // way. Both sides have to keep doing this, or stored rows stop matching. A null
            // Computador throws here.
            l.Computador = Computador.ToUpper();
            l.CodTipoEquipamento = (int)TipoEquipamento;
            l.PastaExportacao = PastaExportacao;
            l.ExtensaoExportacao = ExtensaoExportacao;
            l.PastaImportacao = PastaImportacao;
            l.ExtensaoImportacao = ExtensaoImportacao;
            l.DiasMonitoramento = DiasMonitoramento;
        }

        /// <summary>
        /// Persiste no banco de dados
        /// </summary>
        public void Gravar()
        {
            using (VistoriaProDataContext db = new VistoriaProDataContext())
            {
                // A Codigo with no matching row, such as 0 on a new object, makes this an insert.
                // Otherwise the existing row is updated in place.
                var linha = db.IntegracaoEquipamentoConfiguracaos.FirstOrDefault(x => x.CodIntegracaoEquipamentoConfiguracao == Codigo);

                if (linha == null)
                {
                    linha = new Persistencia.IntegracaoEquipamentoConfiguracao();
                    db.IntegracaoEquipamentoConfiguracaos.InsertOnSubmit(linha);
                }

                Persiste(linha);
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Exclui do banco de dados
        /// </summary>
        public void Excluir()
        {
            using (VistoriaProDataContext db = new VistoriaProDataContext())
            {
                var linha = db.IntegracaoEquipamentoConfiguracaos.FirstOrDefault(x => x.CodIntegracaoEquipamentoConfiguracao == Codigo);
                if (linha != null)
                {
                    db.IntegracaoEquipamentoConfiguracaos.DeleteOnSubmit(linha);
                    db.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Busca todos os equipamentos cadastrados para o computador informado
        /// </summary>
        public static List<IntegracaoEquipamentoConfiguracao> BuscarTodos(string computador)
        {
            computador = computador.ToUpper();

            using (VistoriaProDataContext db = new VistoriaProDataContext())
            {
                // The key is compared against the upper-cased name that Persiste stores, so
                // lookups match however the caller spells the computer name. A null name throws
                // here.
                var query = from l in db.IntegracaoEquipamentoConfiguracaos where l.Computador == computador select new IntegracaoEquipamentoConfiguracao(l);
                
                // ToList runs the query while the data context is still open. A deferred query
                // returned from here would fail once the context is disposed.
                return query.ToList();
            }
        }

        /// <summary>
        /// Persiste a lista de integrações para o computador informado. Qualquer integração no banco que não esteja na lista será removida
        /// </summary>
        public static void Gravar(List<IntegracaoEquipamentoConfiguracao> integracoes, string computador)
        {
            List<IntegracaoEquipamentoConfiguracao> antigas = BuscarTodos(computador);
            // The rows to remove are worked out before anything is saved. New items still have
            // Codigo 0 at this point, so they never match a stored row and are not removed.
            List<IntegracaoEquipamentoConfiguracao> excluir = antigas.Where(x => !integracoes.Select(y => y.Codigo).Contains(x.Codigo)).ToList();

            // Every item is tied to the given computer, whatever Computador it carried. This keeps
            // the next BuscarTodos for that computer returning all of them.
            integracoes.ForEach(x => x.Computador = computador);
            integracoes.ForEach(x => x.Gravar());
            // Deletion runs after the saves, so if a save throws, the old rows are still there.
            excluir.ForEach(x => x.Excluir());
        }
    }
}
