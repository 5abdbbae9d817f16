/*
 * Keeps a process-wide cached list of SCLV inspection remarks read from the local database, and
 * writes remarks received from the UGC service into that table. Instances are built from either
 * the service type or the database row, and Persiste copies one back onto a row. Grava upserts by
 * code and clears the static cache, so the next BuscarTodos or Obter reads the saved rows.
 */
#region Importações

using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Persistencia;

#endregion

namespace VistoriaPro.PELSATRA.Negocio
{
    public class ApontamentoVistoriaSCLV
    {
        #region Construtor

        public ApontamentoVistoriaSCLV() { }

        public ApontamentoVistoriaSCLV(VistoriaPro.PELSATRA.Servicos.UGC.ApontamentoVistoriaSCLV c)
        {
            Codigo = c.Codigo;
            Descricao = c.Descricao;
            Ativo = c.Ativo;
        }

        public ApontamentoVistoriaSCLV(VistoriaPro.PELSATRA.Negocio.Persistencia.ApontamentoVistoriaLaudoSCLV c)
        {
            Codigo = c.CodApontamentoVistoriaLaudoSCLV;
            Descricao = c.Descricao;
            // A null Ativo in the database counts as inactive.
            Ativo = c.Ativo ?? false;
        }

        #endregion
        
        #region Campos

        /// <summary>
        /// Shared by every caller; null means not loaded yet.
        /// </summary>
        private static List<ApontamentoVistoriaSCLV> _todos;

        #endregion

        #region Propriedades

        public int Codigo { get; set; }
        public string Descricao { get; set; }
        public bool Ativo { get; set; }

        #endregion

        #region Métodos Privados

        private void Persiste(ApontamentoVistoriaLaudoSCLV c)
        {
            c.CodApontamentoVistoriaLaudoSCLV = Codigo;
            c.Descricao = Descricao;
            c.Ativo = Ativo;
        }

        #endregion

        #region Métodos Públicos

        public override string ToString()
        {
            return Descricao;
        }
        
        #endregion

        #region Métodos Estáticos

        internal static ApontamentoVistoriaSCLV Obter(int codApontamentoVistoriaLaudoSCLV)
        {
            // Returns null when no cached remark has that code.
            return BuscarTodos().FirstOrDefault(x => x.Codigo == codApontamentoVistoriaLaudoSCLV);
        }

        /// <summary>
        /// Only the call that fills the cache queries the database, and its flagAtivo filter stays
        /// in the cache, so later calls return that same list whatever flag they pass. Grava resets
        /// the cache, so the next call reloads it.
        /// </summary>
        public static List<ApontamentoVistoriaSCLV> BuscarTodos(bool? flagAtivo = null)
        {
            if (_todos == null)
            {
                var todos = new List<ApontamentoVistoriaSCLV>();
                using (var d = new VistoriaProDataContext())
                {
                    var rows = d.ApontamentoVistoriaLaudoSCLVs.OrderBy(e => e.Descricao);

                    if (flagAtivo != null)
                    {
                        // Where drops the ordered type that rows holds, so OrderBy is applied
                        // again; the sort by description is kept either way.
                        rows = rows.Where(e => e.Ativo == flagAtivo).OrderBy(e => e.Descricao);
                    }

                    todos.AddRange(rows.Select(item => new ApontamentoVistoriaSCLV(item)));
                }
                _todos = todos;
            }
            return _todos;
        }

        public static void Grava(VistoriaPro.PELSATRA.Servicos.UGC.ApontamentoVistoriaSCLV[] ugcApontamentos)
        {
            // A null array changes nothing and leaves the cache as it is.
            if (ugcApontamentos != null)
            {
                using (var d = new VistoriaProDataContext())
                {
                    foreach (var ugcApontamento in ugcApontamentos)
                    {
                        var t = new ApontamentoVistoriaSCLV(ugcApontamento);

                        // Matching is by code: a known code updates its row, and an unknown one
                        // adds a new row that Persiste fills before the single SubmitChanges
                        // writes everything.
                        var banco = d.ApontamentoVistoriaLaudoSCLVs.FirstOrDefault(x => x.CodApontamentoVistoriaLaudoSCLV == ugcApontamento.Codigo);
                        if (banco == null)
                        {
                            banco = new ApontamentoVistoriaLaudoSCLV();
                            d.ApontamentoVistoriaLaudoSCLVs.InsertOnSubmit(banco);
                        }

                        t.Persiste(banco);
                    }
                    d.SubmitChanges();
                    // Cleared only after the submit succeeds, so a failed write keeps the old
                    // list.
                    _todos = null;
                }
            }
        }

        #endregion
    }
}
