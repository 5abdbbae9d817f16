/*
 * Represents a UF record with an abbreviation (Sigla) and a name, and converts it between a
 * persistence row and two service-layer types. Reads go through a static list that BuscarTodos
 * loads once from VistoriaProDataContext, and Obter searches that list. Grava upserts incoming
 * service records by abbreviation, then clears the list so the next read reloads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Servicos.UGC;
using VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class UF
    {
        /// <summary>
        /// Shared by every caller; null means not loaded yet.
        /// </summary>
        private static List<UF> _todos;

        public String Sigla { get; set; }
        public String Nome { get; set; }

        public UF()
        {
        }

        public UF(Servicos.UGC.UF u)
        {
            Sigla = u.Sigla;
            Nome = u.Nome;
        }

        private UF(Persistencia.UF u)
        {
            Sigla = u.SiglaUF;
            Nome = u.Nome;
        }

        private void Persiste(Persistencia.UF u)
        {
            u.SiglaUF = Sigla;
            u.Nome = Nome;
        }

        public Servicos.UGC.UF MapearUGC() 
        {
            return new Servicos.UGC.UF() { Nome = Nome, Sigla = Sigla };
        }

        public Servicos.ZALDENEX.UF MapearZALDENEX()
        {
            return new Servicos.ZALDENEX.UF() { Nome = Nome, Sigla = Sigla };
        }

        public override string ToString()
        {
            return Sigla;
        }

        public static UF Obter(String sigla)
        {
            // Exact, case-sensitive match against the cached list. Returns null when nothing
            // matches, and triggers the database load on first use.
            return BuscarTodos().FirstOrDefault(x => x.Sigla == sigla);
        }

        /// <summary>
        /// Loads from the database only on the first call; later calls return the same cached list,
        /// sorted by abbreviation. Grava resets this cache, so the next call reloads it.
        /// </summary>
        public static List<UF> BuscarTodos()
        {
            if (_todos == null)
            {
                var lista = new List<UF>();

                using (var repo = new VistoriaProDataContext())
                {
                    lista.AddRange(repo.UFs.OrderBy(u => u.SiglaUF).Select(item => new UF(item)));
                }

                _todos = lista;
            }

            return _todos;
        }

        public static void Grava(Servicos.UGC.UF[] ufs)
        {
            // A null array does nothing. An empty array still submits and still clears the cache.
            if (ufs != null)
            {
                using (var repo = new VistoriaProDataContext())
                {
                    foreach (var item in ufs)
                    {
                        var u = new UF(item);
                        // Rows are matched by abbreviation, so a record with an existing Sigla
                        // overwrites that row's name instead of adding a duplicate.
                        var e = repo.UFs.FirstOrDefault(x => x.SiglaUF == u.Sigla);
                        if (e == null)
                        {
                            e = new Persistencia.UF();
                            repo.UFs.InsertOnSubmit(e);
                        }
                        // Writes onto the context-tracked row, so SubmitChanges saves both inserts
                        // and updates.
                        u.Persiste(e);
                    }

                    repo.SubmitChanges();
                    // Runs only after SubmitChanges succeeds. If it throws, the old cached list
                    // stays.
                    _todos = null;
                }
            }
        }
    }
}
