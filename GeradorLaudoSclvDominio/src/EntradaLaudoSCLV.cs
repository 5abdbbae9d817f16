/*
 * Gathers the report input parts into one object. The constructor fills each part with an empty
 * instance or list, so a fresh object can be filled through its properties without null checks.
 * The setters accept any value, null included, and a null replaces that part.
 */
using System.Collections.Generic;
namespace GeradorLaudoSclvDominio
{
    /// <summary>
    /// Root object of the SCLV report input: header, owner, vehicle, inspection, company, services
    /// and checked groups.
    /// </summary>
    public class EntradaLaudoSCLV
    {
        private Documento documento;
        private Proprietario proprietario;
        private Veiculo veiculo;
        private Vistoria vistoria;
        private ECV eCV;
        /// <summary>
        /// Both lists keep items in the order they are added; their setters replace the list
        /// reference, not its contents.
        /// </summary>
        private List<Servico> servicos;
        private List<GrupoTeste> itensVistoriados;

        public EntradaLaudoSCLV()
        {
            // Assignment goes through the properties; each new part starts with null strings,
            // false flags and zero list items.
            Documento = new Documento();
            Proprietario = new Proprietario();
            Veiculo = new Veiculo();
            Vistoria = new Vistoria();
            ECV = new ECV();
            Servicos = new List<Servico>();
            ItensVistoriados = new List<GrupoTeste>();
        }
        public Documento Documento { get { return documento; } set { documento = value; } }
        public Proprietario Proprietario { get { return proprietario; } set { proprietario = value; } }
        public Veiculo Veiculo { get { return veiculo; } set { veiculo = value; } }
        public Vistoria Vistoria { get { return vistoria; } set { vistoria = value; } }
        public ECV ECV { get { return eCV; } set { eCV = value; } }
        public List<Servico> Servicos { get { return servicos; } set { servicos = value; } }
        public List<GrupoTeste> ItensVistoriados { get { return itensVistoriados; } set { itensVistoriados = value; } }
    }
}
