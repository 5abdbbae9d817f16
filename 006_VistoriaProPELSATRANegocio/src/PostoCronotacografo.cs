/*
 * Keeps the cronotacógrafo stations, each with a type, name, neighbourhood and municipality, in a
 * static list read from the database. It replaces the stored stations with those received from the
 * UGC service. Both constructors resolve the municipality by code through Municipio.BuscarTodos,
 * and a station whose code is not found there throws. Grava rebuilds the table from the batch and
 * clears the list, so the next BuscarTodos rereads it.
 */
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Negocio.Enums;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class PostoCronotacografo
    {
        //variáveis
        private static List<PostoCronotacografo> _todos;
        
        #region [cria posto cronotacografo]
        //cria posto Cronotacografo a partir de posto do UGC
        private PostoCronotacografo(Servicos.UGC.PostoCronotacografo p)
        {
            Codigo = p.Codigo;
            Nome = p.Nome;
            Bairro = p.Bairro;
            Municipio = Municipio.BuscarTodos().First(m => m.Codigo == p.Cidade.Codigo);
            // The UGC type is one lower than the enum's: a UGC value of 0 becomes
            // (TipoPostoCronotacografo)1. First throws when the code of p.Cidade is not among the
            // municipalities.
            TipoPosto = (TipoPostoCronotacografo)p.TipoPosto + 1;
        }
        //cria posto Cronotacografo a partir da persistência
        private PostoCronotacografo(Persistencia.PostoCronotacografo p)
        {
            Codigo = p.CodPostoCronotacografo;
            // The stored type code is cast with no offset, because Persiste writes the enum value
            // itself.
            TipoPosto = (TipoPostoCronotacografo)p.CodTipoPostoCronotacografo;
            Nome = p.Nome;
            Bairro = p.Bairro;
            Municipio = Municipio.BuscarTodos().First(m => m.Codigo == p.CodMunicipio);
        }

        //grava posto Cronotacografo
        private void Persiste(Persistencia.PostoCronotacografo p)
        {
            p.CodPostoCronotacografo = Codigo;
            p.CodTipoPostoCronotacografo = (int)TipoPosto;
            p.Nome = Nome;
            p.Bairro = Bairro;
            // Only the municipality code is stored, and the object is rebuilt from it on read.
            p.CodMunicipio = Municipio.Codigo;
        }
        #endregion

        //construtor
        public PostoCronotacografo()
        {
        }

        //propriedades
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public TipoPostoCronotacografo TipoPosto { get; set; }
        public Municipio Municipio { get; set; }
        public string Bairro { get; set; }

        public override string ToString()
        {
            return Nome;
        }

        #region [busca posto cronotacografo]
        //busca postos Cronotacografo
        public static List<PostoCronotacografo> BuscarTodos()
        {
            // The list is built once and kept until Grava saves new stations, after which the
            // next call rebuilds it.
            if (_todos == null)
            {
                List<PostoCronotacografo> todos = new List<PostoCronotacografo>();

                using (VistoriaProDataContext dc = new VistoriaProDataContext())
                {
                    // Rows come back in the database's order, with no sorting applied.
                    IQueryable<Persistencia.PostoCronotacografo> x = from p in dc.PostoCronotacografos select p;
                    List<Persistencia.PostoCronotacografo> lp = x.ToList();

                    foreach (Persistencia.PostoCronotacografo item in x)
                    {
                        todos.Add(new PostoCronotacografo(item));
                    }
                }

                _todos = todos;
            }

            return _todos;
        }
        #endregion

        #region [Grava]
        //grava postos de cronotacografo
        public static void Grava(VistoriaPro.PELSATRA.Servicos.UGC.PostoCronotacografo[] postos)
        {
            if (postos != null)
            {
                using (VistoriaProDataContext dc = new VistoriaProDataContext())
                {   
                    // The new stations are built first, so a missing municipality throws before
                    // anything is deleted; then every existing row is deleted and committed.
                    List<PostoCronotacografo> novos = postos.Select(p => new PostoCronotacografo(p)).ToList();
                    // Stations that are absent from the batch are therefore removed rather than
                    // kept.
                    List<Persistencia.PostoCronotacografo> ant = dc.PostoCronotacografos.ToList();
                    dc.PostoCronotacografos.DeleteAllOnSubmit(ant);
                    // This commit is separate from the insert commit below.
                    dc.SubmitChanges();

                    foreach (PostoCronotacografo posto in novos)
                    {
                        // The lookup runs against the table that was just emptied, so in practice
                        // each station is queued as a new row.
                        Persistencia.PostoCronotacografo x = dc.PostoCronotacografos.FirstOrDefault(pc => pc.CodPostoCronotacografo == posto.Codigo);

                        if (x == null)
                        {
                            x = new Persistencia.PostoCronotacografo();
                            dc.PostoCronotacografos.InsertOnSubmit(x);
                        }

                        posto.Persiste(x);
                    }
                    // All new rows are committed together, and then the list is cleared for the
                    // next BuscarTodos.
                    dc.SubmitChanges();
                    _todos = null;
                }
            }
        }
        #endregion
    }
}
