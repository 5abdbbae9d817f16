/*
 * Describes numbered form series, each an inclusive number range for one form type plus a file
 * name and a mask blob. They are kept in a process-wide cache ordered by starting number.
 * ObterSerieFormulario looks a form number up in that cache. Grava replaces the table contents
 * with the series sent by the service and reloads the cache. Entries read for the cache leave
 * Mascara empty, and ObterMascara fetches it from the database on demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class SerieFormulario
    {
        /// <summary>
        /// Null until first loaded; BuscarTodosInterno swaps it as a whole.
        /// </summary>
        private static List<SerieFormulario> _todos = null;

        public int Codigo
        {
            get;
            set;
        }

        public int NumeroInicial
        {
            get;
            set;
        }

        public int NumeroFinal
        {
            get;
            set;
        }

        public TipoSerieFormulario TipoFormulario
        {
            get;
            set;
        }

        public byte[] Mascara
        {
            get;
            set;
        }

        public string NomeArquivo { get; set; }

        public SerieFormulario()
        {
        }

        /// <summary>
        /// Does not read Mascara, so cached entries keep it null until ObterMascara is called on
        /// them.
        /// </summary>
        private SerieFormulario(Persistencia.SerieFormulario pi)
        {
            Codigo = pi.CodSerieFormulario;
            NumeroInicial = pi.NumeroInicial;
            NumeroFinal = pi.NumeroFinal;
            TipoFormulario = (TipoSerieFormulario)pi.CodTipoFormulario;
            NomeArquivo = pi.NomeArquivo;
        }

        private SerieFormulario(Servicos.UGC.SerieFormulario pi)
        {
            Codigo = pi.Codigo;
            NumeroInicial = pi.NumeroInicial;
            NumeroFinal = pi.NumeroFinal;
            // The service value is shifted up by one when it becomes the local enum: a service
            // value of 0 becomes TipoSerieFormulario value 1. Persiste then stores this shifted
            // value in CodTipoFormulario.
            TipoFormulario = (TipoSerieFormulario)pi.TipoFormulario + 1;
            Mascara = pi.Mascara;
            NomeArquivo = pi.NomeArquivo;
        }

        private void Persiste(Persistencia.SerieFormulario pi)
        {
            pi.CodSerieFormulario = Codigo;
            pi.NumeroInicial = NumeroInicial;
            pi.NumeroFinal = NumeroFinal;
            pi.CodTipoFormulario = (int)TipoFormulario;
            pi.Mascara = Mascara;
            pi.NomeArquivo = NomeArquivo;
        }

        /// <summary>
        /// Fills Mascara from the row with this Codigo; if no row matches, the property keeps its
        /// current value.
        /// </summary>
        public void ObterMascara()
        {
            using (var db = new VistoriaProDataContext())
            {
                var ser = (from x in db.SerieFormularios where x.CodSerieFormulario == Codigo select x).FirstOrDefault();
                if (ser != null)
                    Mascara = ser.Mascara.ToArray();
            }
        }

        private static void BuscarTodosInterno()
        {
            List<SerieFormulario> todos = new List<SerieFormulario>();
            using (VistoriaProDataContext db = new VistoriaProDataContext())
            {
                var tds = from x in db.SerieFormularios orderby x.NumeroInicial select x;

                todos.AddRange(from item in tds select new SerieFormulario(item));
                todos = (from x in todos orderby x.NumeroInicial select x).ToList();
            }
            _todos = todos;
        }

        public static List<SerieFormulario> BuscarTodos()
        {
            if (_todos == null)
                BuscarTodosInterno();
            return _todos;
        }
        /// <summary>
        /// Both bounds are inclusive, the first match in NumeroInicial order wins, and null is
        /// returned when none matches. Example: with series 1–500 and 501–1000 of the same type,
        /// number 500 gives the first and 501 the second.
        /// </summary>
        public static SerieFormulario ObterSerieFormulario(int numero, TipoSerieFormulario tipo)
        {
            return BuscarTodos().FirstOrDefault (x => (x.TipoFormulario == tipo && numero >= x.NumeroInicial && numero <= x.NumeroFinal)); ;
        }

        /// <summary>
        /// Works like the same method in DocumentoReferencia. It upserts by Codigo, deletes codes
        /// missing from the array, commits once and then reloads the cache. A null array does
        /// nothing; an empty array deletes every series.
        /// </summary>
        internal static void Grava(Servicos.UGC.SerieFormulario[] sers)
        {
            if (sers != null)
            {
                using (var db = new VistoriaProDataContext())
                {
                    foreach (VistoriaPro.PELSATRA.Servicos.UGC.SerieFormulario ger in sers)
                    {
                        SerieFormulario novo = new SerieFormulario(ger);
                        Persistencia.SerieFormulario reg = (from x in db.SerieFormularios where x.CodSerieFormulario == novo.Codigo select x).FirstOrDefault();
                        if (reg == null)
                        {
                            reg = new Persistencia.SerieFormulario();
                            db.SerieFormularios.InsertOnSubmit(reg);
                        }
                        // Persiste writes Mascara too, so the mask from the service overwrites the
                        // stored one, even when it is null.
                        novo.Persiste(reg);
                    }
                    List<int> codigos = (from y in sers select y.Codigo).ToList();
                    var deletar = from x in db.SerieFormularios where !codigos.Contains(x.CodSerieFormulario) select x;
                    db.SerieFormularios.DeleteAllOnSubmit(deletar);
                    db.SubmitChanges();
                }
                BuscarTodosInterno();
            }
        }
    }
}
