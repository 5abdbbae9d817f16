/*
 * Moves a hazardous-product group between a service DTO and a LINQ to SQL row, carrying a code
 * (Sigla) and four integer validity values. BuscarTodos reads every row once, sorted by code, into
 * a static list and hands back that same list on later calls. Grava updates or inserts incoming
 * DTOs by Sigla in one data context, submits once, then clears the cached list so the next
 * BuscarTodos reads the table again.
 */
using System.Collections.Generic;
using System.Linq;
namespace VistoriaPro.PELSATRA.Negocio
{
    public class GrupoProdutoPerigoso
    {
        public string Sigla { get; set; }
        public int ValidadeTanqueAte10Anos { get; set; }
		public int ValidadeTanqueAte15Anos { get; set; }
		public int ValidadeTanqueAte20Anos { get; set; }
		public int ValidadeTanqueMais20Anos { get; set; }

        /// <summary>
        /// Filled once by BuscarTodos; Grava resets it after writing, so the next call reloads it
        /// and sees the new rows.
        /// </summary>
        static List<GrupoProdutoPerigoso> _todos = null;

        public GrupoProdutoPerigoso() { }

        /// <summary>
        /// Copies all four validity values from the DTO. ConverteUGC goes the other way with Sigla
        /// only.
        /// </summary>
        internal GrupoProdutoPerigoso(VistoriaPro.PELSATRA.Servicos.UGC.GrupoProdutoPerigoso d)
        {
            this.Sigla = d.Sigla;
            this.ValidadeTanqueAte10Anos = d.ValidadeTanqueAte10Anos;
            this.ValidadeTanqueAte15Anos = d.ValidadeTanqueAte15Anos;
            this.ValidadeTanqueAte20Anos = d.ValidadeTanqueAte20Anos;
            this.ValidadeTanqueMais20Anos = d.ValidadeTanqueMais20Anos;
        }

        /// <summary>
        /// The row's SiglaGrupoProdutoPerigoso becomes Sigla.
        /// </summary>
        private GrupoProdutoPerigoso(Persistencia.GrupoProdutoPerigoso d)
        {
            this.Sigla = d.SiglaGrupoProdutoPerigoso;
            this.ValidadeTanqueAte10Anos = d.ValidadeTanqueAte10Anos;
            this.ValidadeTanqueAte15Anos = d.ValidadeTanqueAte15Anos;
            this.ValidadeTanqueAte20Anos = d.ValidadeTanqueAte20Anos;
            this.ValidadeTanqueMais20Anos = d.ValidadeTanqueMais20Anos;
        }

        /// <summary>
        /// Overwrites every column on the row, key included. For a row Grava found, the key is
        /// rewritten with the same Sigla it was found by.
        /// </summary>
        private void Persiste(Persistencia.GrupoProdutoPerigoso d)
        {
            d.SiglaGrupoProdutoPerigoso = this.Sigla;
            d.ValidadeTanqueAte10Anos = this.ValidadeTanqueAte10Anos;
            d.ValidadeTanqueAte15Anos = this.ValidadeTanqueAte15Anos;
            d.ValidadeTanqueAte20Anos = this.ValidadeTanqueAte20Anos;
            d.ValidadeTanqueMais20Anos = this.ValidadeTanqueMais20Anos;
        }

        public override string ToString()
        {
            return this.Sigla;
        }

        /// <summary>
        /// Only Sigla is set on the returned DTO. The four validity values are not carried over.
        /// </summary>
        public Servicos.UGC.GrupoProdutoPerigoso ConverteUGC()
        {
            return new Servicos.UGC.GrupoProdutoPerigoso() { Sigla = this.Sigla };
        }

        public static List<GrupoProdutoPerigoso> BuscarTodos()
        {
            // Callers share one list instance. Changes a caller makes to it are seen by every
            // later caller until Grava resets the cache.
            if (_todos == null)
            {
                List<GrupoProdutoPerigoso> todos = new List<GrupoProdutoPerigoso>();
                using (Persistencia.VistoriaProDataContext v = new Persistencia.VistoriaProDataContext())
                {
                    todos.AddRange(v.GrupoProdutoPerigosos.OrderBy(_ => _.SiglaGrupoProdutoPerigoso)
                        .Select(d => new GrupoProdutoPerigoso(d)));
                }
                // The list is assigned only once it is filled.
                _todos = todos;
            }
            return _todos;
        }

        public static void Grava(Servicos.UGC.GrupoProdutoPerigoso[] grupos)
        {
            // A null array writes nothing and keeps the cache. An empty array submits nothing but
            // still clears it.
            if (grupos != null)
            {
                using (Persistencia.VistoriaProDataContext dc = new Persistencia.VistoriaProDataContext())
                {
                    foreach (Servicos.UGC.GrupoProdutoPerigoso d in grupos)
                    {
                        GrupoProdutoPerigoso grupoPP = new GrupoProdutoPerigoso(d);
                        // A row found by Sigla is updated in place. Otherwise a new row is queued
                        // for insert, and Persiste then fills it before anything is sent.
                        Persistencia.GrupoProdutoPerigoso grupoPPPersistencia = dc.GrupoProdutoPerigosos.FirstOrDefault(x => x.SiglaGrupoProdutoPerigoso == grupoPP.Sigla);
                        if (grupoPPPersistencia == null)
                        {
                            grupoPPPersistencia = new Persistencia.GrupoProdutoPerigoso();
                            dc.GrupoProdutoPerigosos.InsertOnSubmit(grupoPPPersistencia);
                        }
                        grupoPP.Persiste(grupoPPPersistencia);
                    }
                    // All inserts and updates go out in this single call. If it throws, the reset
                    // below is skipped and the old list stays cached.
                    dc.SubmitChanges();
                    _todos = null;
                }
            }
        }
    }
}
