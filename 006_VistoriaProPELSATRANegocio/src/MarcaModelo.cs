/*
 * Holds MarcaModelo entries, each a code and a name, in a static list read from the database in
 * name order, and converts them to and from the UGC service type. BuscarTodos fills the list on
 * first use through BuscarTodosPersistencia, which can also be called directly to reread it.
 * Gravar inserts a single entry that is not stored yet and appends it to a loaded list. Grava
 * syncs a whole batch by updating changed names and inserting new codes, and then clears the list.
 */
using System.Collections.Generic;
using System.Data.Linq;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using System.Linq;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class MarcaModelo
    {
        //variáveis
        private static List<MarcaModelo> _todos;
        
        #region [constrói MarcaModelo]
        //cria MarcaModelo a partir do UGC
        public MarcaModelo(Servicos.UGC.MarcaModelo m)
        {
            Codigo = m.Codigo;
            Nome = m.Nome;
        }
        //cria MarcaModelo a partir da persistência
        private MarcaModelo(Persistencia.MarcaModelo m)
        {
            Codigo = m.CodMarcaModelo;
            Nome = m.Nome;
        }

        //grava MarcaModelo
        private void Persiste(Persistencia.MarcaModelo m)
        {
            // Only the name is copied, so callers set CodMarcaModelo themselves when they create a
            // row.
            m.Nome = Nome;
        }
        #endregion

        //construtores
        public MarcaModelo()
        {
        }
        //propriedades
        public int Codigo { get; set; }
        public string Nome { get; set; }

        //converte a classe em marca do Web Service UGC
        public Servicos.UGC.MarcaModelo ConverteUGC()
        {
            return new Servicos.UGC.MarcaModelo { Codigo = Codigo, Nome = Nome };
        }

        public override string ToString()
        {
            return Nome;
        }

        #region [accesso ao banco de dados]
        //obtem marca por código
        public static MarcaModelo Obter(int codMarcaModelo)
        {
            // First throws InvalidOperationException when no cached entry has the code.
            return BuscarTodos().First(x => x.Codigo == codMarcaModelo);
        }

        //busca marcas
        public static List<MarcaModelo> BuscarTodos()
        {
            if (_todos == null)
            {
                BuscarTodosPersistencia();
            }
            return _todos;
        }

        /// <summary>
        /// Always queries the database and replaces the cached list, whether or not it was already
        /// loaded.
        /// </summary>
        public static void BuscarTodosPersistencia()
        {
            List<MarcaModelo> m = new List<MarcaModelo>();

            using (VistoriaProDataContext dc = new VistoriaProDataContext())
            {
                var query = from marca in dc.MarcaModelos
                            orderby marca.Nome
                            select marca;

                m.AddRange(from item in query
                           select new MarcaModelo(item));

            }
            _todos = m;
        }

        public static MarcaModelo Gravar(Servicos.UGC.MarcaModelo marca)
        {
            MarcaModelo marcaATU = new MarcaModelo(marca);

            using (VistoriaProDataContext dc = new VistoriaProDataContext())
            {
                Persistencia.MarcaModelo mDB = dc.MarcaModelos.FirstOrDefault(x => x.CodMarcaModelo == marcaATU.Codigo);

                // An existing row is left untouched even if its name differs; only a code that is
                // not stored yet is inserted and committed.
                if (mDB == null)
                {
                    Persistencia.MarcaModelo m = new Persistencia.MarcaModelo();
                    m.CodMarcaModelo = marcaATU.Codigo;
                    marcaATU.Persiste(m);
                    dc.MarcaModelos.InsertOnSubmit(m);
                    dc.SubmitChanges();                
                }
            }

            // A loaded list gets the entry appended at the end, outside name order, while a list
            // that is not loaded yet picks it up on its next read.
            if (_todos != null)
                _todos.Add(marcaATU);

            return marcaATU;
        }

        public static void Grava(Servicos.UGC.MarcaModelo[] marcas)
        {
            if (marcas != null)
            {
                List<MarcaModelo> marcasList = (from m in marcas select new MarcaModelo(m)).ToList();

                using (VistoriaProDataContext dc = new VistoriaProDataContext())
                {
                    // New rows are gathered in a detached EntitySet and inserted with a single
                    // submit after the loop.
                    EntitySet<Persistencia.MarcaModelo> list = new EntitySet<Persistencia.MarcaModelo>();
                    foreach (MarcaModelo marca in marcasList)
                    {
                        Persistencia.MarcaModelo mDb = dc.MarcaModelos.FirstOrDefault(x => x.CodMarcaModelo == marca.Codigo);
                        if (mDb == null)
                        {
                            mDb = new Persistencia.MarcaModelo();
                            marca.Persiste(mDb);
                            mDb.CodMarcaModelo = marca.Codigo;
                            list.Add(mDb);
                        }
                        else
                        {
                            // For example, code 7 stored under one name and received under another
                            // is updated and committed at once, while a matching name causes no
                            // write.
                            if (mDb.Nome != marca.Nome)
                            {
                                marca.Persiste(mDb);
                                dc.SubmitChanges();
                            }
                        }
                    }
                    if (list.Count > 0)
                    {
                        dc.MarcaModelos.InsertAllOnSubmit(list);
                        dc.SubmitChanges();
                    }
                    // The list is cleared so that the next BuscarTodos rereads the new names and
                    // codes.
                    _todos = null;
                }
            }
        }
        #endregion
    }
}
