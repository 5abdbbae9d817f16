using System.Collections.Generic;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using System.Linq;

namespace VistoriaPro.PELSATRA.Negocio
{
    /// <summary>
    /// Vehicle species from the registry service, cached in memory after the first read and ordered
    /// by name.
    /// </summary>
    public class Especie
    {
        //variáveis
        private static List<Especie> _todos = null;

        #region [constrói Espécie]
        //cria Especie a partir do UGC
        public Especie(Servicos.UGC.Especie e)
        {
            Codigo = e.Codigo;
            Nome = e.Nome;
        }
        //cria Especie a partir da persistência
        private Especie(Persistencia.Especie e)
        {
            Codigo = e.CodEspecie;
            Nome = e.Nome;
        }
        
        //grava Espécie
        private void Persiste(Persistencia.Especie e)
        {
            e.CodEspecie = Codigo;
            e.Nome = Nome;
        }
        #endregion

        //construtor para criar instância vazia
        public Especie()
        {}

        //propriedades
        public int Codigo { get; set; }
        public string Nome { get; set; }

        //converte a classe em especie do Web Service UGC
        public Servicos.UGC.Especie ConverteUGC()
        {
            // The service type has a separate description, so the name is sent in both fields.
            return new Servicos.UGC.Especie { Codigo = Codigo, Nome = Nome, Descricao = Nome };
        }

        public override string ToString()
        {
            return Nome;
        }

        #region [Accesso ao Banco de Dados]
        //obtem especie por código
        public static Especie Obter(int codEspecie)
        {
            // Throws when the code is not in the cache; Grava resets the cache, so species it saves
            // are found once the next call reloads it.
            return BuscarTodos().First(x => x.Codigo == codEspecie);
        }

        //busca espécies
        public static List<Especie> BuscarTodos()
        {
            if (_todos == null)
            {
                // Assigned only after the query succeeds, so a failed load is retried on the next
                // call.
                List<Especie> todos = new List<Especie>();

                using (VistoriaProDataContext dc = new VistoriaProDataContext())
                {
                    var query = from e in dc.Especies
                                orderby e.Nome
                                select e;

                    todos.AddRange(from item in query
                                    select new Especie(item));

                }
                _todos = todos;
            }

            return _todos;
        }

        //grava as especies
        public static void Grava(Servicos.UGC.Especie[] especies)
        {
            // Inserts new codes and overwrites names of existing ones in a single submit; species
            // not in the array stay.
            if (especies != null)
            {
                using (VistoriaProDataContext dc = new VistoriaProDataContext())
                {
                    foreach (Servicos.UGC.Especie item in especies)
                    {
                        Especie esp = new Especie(item);
                        Persistencia.Especie e = dc.Especies.FirstOrDefault(x => x.CodEspecie == esp.Codigo);
                        if (e == null)
                        {
                            e = new Persistencia.Especie();
                            dc.Especies.InsertOnSubmit(e);
                        }
                        esp.Persiste(e);
                    }
                    dc.SubmitChanges();
                    _todos = null;
                }
            }
        }
        
        #endregion

    }
}
