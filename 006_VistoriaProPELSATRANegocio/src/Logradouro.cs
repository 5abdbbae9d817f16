/*
 * Looks up addresses through the UGC CEP web service: by postal code, by state, city and partial
 * street name, or by city. Each CEP1 entry in the reply is wrapped as a Logradouro that is
 * read-only from outside. A fourth search returns only the neighbourhood names for a city. Nothing
 * is cached or written to the database, so every call goes to the service.
 */
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class Logradouro
    {
        //constrói a partir do CEP do UGC
        private Logradouro(Servicos.UGC.CEP1 logradouro)
        {
            // The constructor is private, so instances come only from the search methods below.
            Nome = logradouro.Logradouro;
            Bairro = logradouro.Bairro;
            Municipio = logradouro.Municipio;
            Uf = logradouro.UF;
            Cep = logradouro.Numero;
        }

        //propriedades
        public string Nome { get; private set; }
        public string Bairro { get; private set; }
        public string Municipio { get; private set; }
        public string Uf { get; private set; }
        public string Cep { get; private set; }   

        #region [Buscar Bairro]
        //busca logradouro pelo CEP
        public static List<Logradouro> BuscaPorCep(string cep)
        {
            List<Logradouro> lista = new List<Logradouro>();

            VistoriaPro.PELSATRA.Servicos.UGC.CEP c = VistoriaPro.PELSATRA.Servicos.WSEnvioUGC.ListarCEPPorNumero(cep);
            // A null service reply yields an empty list rather than null, and the two searches
            // below follow the same rule.
            if (c != null)
            {
                lista.AddRange(from logradouro in c.Ceps
                               select new Logradouro(logradouro));
            }
            return lista;
        }

        //busca logradouro pelo município e parte do nome do logradouro
        public static List<Logradouro> BuscaPorLogradouro(string uf, string municipio, string nome)
        {
            List<Logradouro> lista = new List<Logradouro>();

            // The arguments go to the service as given, with no trimming or validation here.
            VistoriaPro.PELSATRA.Servicos.UGC.CEP c = VistoriaPro.PELSATRA.Servicos.WSEnvioUGC.ListarCEPPorLogradouro(uf, municipio, nome);
            if (c != null)
            {
                lista.AddRange(from logradouro in c.Ceps
                               select new Logradouro(logradouro));
            }
            return lista;
        }

        //busca logradouro pelo município
        public static List<Logradouro> BuscaPorMunicipio(string municipio)
        {
            List<Logradouro> lista = new List<Logradouro>();

            VistoriaPro.PELSATRA.Servicos.UGC.CEP c = VistoriaPro.PELSATRA.Servicos.WSEnvioUGC.ListarCEPPorMunicipio(municipio);
            if (c != null)
            {
                lista.AddRange(from logradouro in c.Ceps
                               select new Logradouro(logradouro));
            }
            return lista;
        }

        //busca bairro por município
        public static List<LogradouroBairro> BuscaBairroPorMunicipio(string uf, string municipio)
        {
            // Each name in the service's reply becomes one LogradouroBairro, in the order the
            // service returns them.
            return VistoriaPro.PELSATRA.Servicos.WSEnvioUGC.ListarBairroPorMunicipio(uf, municipio).Select(item => new LogradouroBairro { Nome = item }).ToList();
        }

        #endregion
    }
}
