/*
 * Keeps municipalities in a static cache ordered by name and loaded from the database, and answers
 * lookups by code, state or name from it. Grava imports cities received from UGC by inserting or
 * updating each one by code, then clears the cache so the next read reloads it. Each municipality
 * carries its UF object, taken from UF's own cache when the municipality is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using System.Data.Linq;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class Municipio
    {        
        private static List<Municipio> _municipios;

        public int Codigo { get; set; }
        public string Nome { get; set; }
        public UF UF { get; set; }

        public Municipio()
            : base()
        {
        }

        /// <summary>
        /// Matches the UF by abbreviation, ignoring case. First throws if the state is unknown, and
        /// that aborts Grava before any database work.
        /// </summary>
        public Municipio(VistoriaPro.PELSATRA.Servicos.UGC.Cidade m)
        {
            this.Codigo = m.Codigo;
            this.Nome = m.Nome;
            this.UF = UF.BuscarTodos().First(u => u.Sigla.ToUpper() == m.UF.Sigla.ToUpper());
        }

        private Municipio(Persistencia.Municipio m)
        {
            this.Codigo = m.CodMunicipio;
            this.Nome = m.Nome;
            // Here the abbreviation must match exactly, including case.
            this.UF = UF.BuscarTodos().First(u => u.Sigla == m.SiglaUF);
        }

        private void Persiste(VistoriaPro.PELSATRA.Negocio.Persistencia.Municipio m)
        {
            m.CodMunicipio = this.Codigo ;
            m.Nome = this.Nome;
            m.SiglaUF = this.UF.Sigla;
        }

        public Servicos.UGC.Cidade MapearUGC()
        {
            return new Servicos.UGC.Cidade() { Codigo = this.Codigo, UF = this.UF.MapearUGC() };
        }

        public override string ToString()
        {
            return this.Nome;
        }

        /// <summary>
        /// Throws when the code is not in the cache instead of returning null.
        /// </summary>
        public static Municipio Obter(int codMunicipio)
        {
            return BuscarTodos().First(x => x.Codigo == codMunicipio);
        }

        /// <summary>
        /// Loaded once. Grava writes to the database and resets this cache, so the next call reloads
        /// it with the newly synced cities.
        /// </summary>
        public static List<Municipio> BuscarTodos()
        {
            if (_municipios == null)
            {
                var lista = new List<Municipio>();
                using (VistoriaProDataContext dc = new VistoriaProDataContext())
                {
                    var query = dc.Municipios.OrderBy(m => m.Nome).Select(m => new Municipio(m));
                    lista.AddRange(query);
                }
                _municipios = lista;
            }
            return _municipios;
        }

        public static List<Municipio> BuscarTodosUF(string siglaUF)
        {
            return BuscarTodos().Where(x => x.UF.Sigla == siglaUF).ToList();
        }

        public static Municipio BuscarMunicipio(string siglaUF, string nome)
        {
            // Compares both UF and name ignoring case, and returns null when nothing matches.
            return BuscarTodos().FirstOrDefault(x => x.UF.Sigla.ToUpper() == siglaUF.ToUpper() && x.Nome.ToUpper() == nome.ToUpper());
        }

        /// <summary>
        /// A null array does nothing and leaves the cache as it is.
        /// </summary>
        public static void Grava(VistoriaPro.PELSATRA.Servicos.UGC.Cidade[] cidades)
        {
            if (cidades != null)
            {
                var municipios = cidades.Select(x => new Municipio(x)).ToList();
                using (VistoriaProDataContext dc = new VistoriaProDataContext())
                {
                    // cont is never reset, so the intermediate SubmitChanges runs only once, at
                    // the 100th city, and the final SubmitChanges writes the rest. For 250 cities
                    // that means one submit after 100 and one more for the remaining 150.
                    int cont = 0;
                    foreach (Municipio municipio in municipios)
                    {
                        var m = dc.Municipios.FirstOrDefault(x => x.CodMunicipio == municipio.Codigo);
                        // New codes are inserted and existing ones are updated in place, so
                        // sending the same city again just overwrites its name and UF.
                        if (m == null)
                        {
                            m = new VistoriaPro.PELSATRA.Negocio.Persistencia.Municipio();
                            dc.Municipios.InsertOnSubmit(m);
                        }
                        municipio.Persiste(m);
                        cont++;
                        if (cont == 100)
                        {
                            dc.SubmitChanges();
                        }

                    }
                    dc.SubmitChanges();
                    _municipios = null;
                }
            }
        }
    }
}
