/*
 * Converts equipment-type records for dangerous products between a service-layer object, this
 * domain object and a database row. BuscarTodos builds a static list from the table, ordered by
 * Nome. Grava inserts or updates rows by Codigo in one submit and then clears that list. The
 * private constructor reads a row and Persiste writes one.
 */
using System;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio;
using VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class TipoEquipamentoProdutoPerigoso
    {
        /// <summary>
        /// Static cache shared by every caller; null means not yet loaded, and BuscarTodos hands
        /// out this same list instance.
        /// </summary>
        private static System.Collections.Generic.List<TipoEquipamentoProdutoPerigoso> _todos;
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public string Descricao { get; set; }
        public bool RequerPlacaRENAVAM { get; set; }
        public string DocumentoReferencia { get; set; }

        public TipoEquipamentoProdutoPerigoso()
        {
        }

        public TipoEquipamentoProdutoPerigoso(Servicos.UGC.TipoEquipamentoProdutoPerigoso d)
        {
            Codigo = d.Codigo;
            Nome = d.Nome;
            Descricao = d.Descricao;
            RequerPlacaRENAVAM = d.RequerPlacaRENAVAM;
            DocumentoReferencia = d.DocumentoReferencia;
        }

        private TipoEquipamentoProdutoPerigoso(Persistencia.TipoEquipamentoProdutoPerigoso d)
        {
            Codigo = d.CodTipoEquipamentoProdutoPerigoso;
            Nome = d.Nome;
            Descricao = d.Descricao;
            RequerPlacaRENAVAM = d.RequerPlacaRENAVAM;
            DocumentoReferencia = d.DocumentoReferencia;
        }

        /// <summary>
        /// Copies every field, the key included, so a newly inserted row takes its code from the
        /// incoming record.
        /// </summary>
        private void Persiste(Persistencia.TipoEquipamentoProdutoPerigoso d)
        {
            d.CodTipoEquipamentoProdutoPerigoso = Codigo;
            d.Nome = Nome;
            d.Descricao = Descricao;
            d.RequerPlacaRENAVAM = RequerPlacaRENAVAM;
            d.DocumentoReferencia = DocumentoReferencia;
        }

        public override string ToString()
        {
            return Nome;
        }

        public static System.Collections.Generic.List<TipoEquipamentoProdutoPerigoso> BuscarTodos()
        {
            // The catalogue is loaded from the database once and then served from memory; Grava
            // resets _todos after saving, so the next call reloads and sees the new rows.
            if (_todos == null)
            {
                var lista = new System.Collections.Generic.List<TipoEquipamentoProdutoPerigoso>();
                using (var contexto = new VistoriaProDataContext())
                {
                    // The query runs when AddRange enumerates it, which has to happen before the
                    // using block disposes the context.
                    var dados = from d in contexto.TipoEquipamentoProdutoPerigosos.OrderBy(d => d.Nome) select new TipoEquipamentoProdutoPerigoso(d);
                    lista.AddRange(dados);
                }
                _todos = lista;
            }
            return _todos;
        }

        public static void Grava(Servicos.UGC.TipoEquipamentoProdutoPerigoso[] tipos)
        {
            // A null array leaves both the database and the cache untouched.
            if (tipos != null)
            {
                using (var c = new VistoriaProDataContext())
                {
                    foreach (var foto in tipos)
                    {
                        var f = new TipoEquipamentoProdutoPerigoso(foto);
                        // Matches on code: an incoming Codigo 5 updates the row with code 5 if one
                        // exists, otherwise a new row is queued for insert.
                        var p = c.TipoEquipamentoProdutoPerigosos.FirstOrDefault(x => x.CodTipoEquipamentoProdutoPerigoso == f.Codigo);
                        if (p == null)
                        {
                            p = new Persistencia.TipoEquipamentoProdutoPerigoso();
                            c.TipoEquipamentoProdutoPerigosos.InsertOnSubmit(p);
                        }
                        f.Persiste(p);
                    }
                    // All queued inserts and updates are committed together; if this throws, the
                    // next line is skipped and the cache keeps its old list.
                    c.SubmitChanges();
                    _todos = null;
                }
            }
        }
    }
}
