/*
 * Holds an inspection site's company name, address, phones, CNPJ and the names of its technical
 * manager and supervisor as unchecked strings. It has no behavior, and Estado and UF are kept as
 * separate fields.
 */
namespace VistoriaPro.PELSATRA.Negocio {
    public class PostoInspecao {
        public string NomeEmpresa { get; set; }
        public string Logradouro { get; set; }
        public string LogradouroNumero { get; set; }
        public string LogradouroComplemento { get; set; }
        public string Cidade { get; set; }
        public string Estado { get; set; }
        public string UF { get; set; }
        public string CEP { get; set; }
        public string TelefoneFixo { get; set; }
        public string TelefoneCelular { get; set; }
        public string CNPJ { get; set; }
        public string ResponsavelTecnicoNome { get; set; }
        public string SupervisorNome { get; set; }
    };
}
