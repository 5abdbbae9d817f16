/*
 * Bundles the sections of one report input into a single object: document, owner, transfer
 * destination, vehicle, inspection, ECV and a list of tested groups, each of which carries its own
 * list of items.
 */
using System.Collections.Generic;
namespace GeradorLaudoSiscsvDominio
{
    public class EntradaLaudoSISCSV
    {
        private Documento documento;
        private Proprietario proprietario;
        private DestinoTranferencia destinoTranferencia;
        private Veiculo veiculo;
        private Vistoria vistoria;
        private ECV eCVCredenciada;
        private List<GrupoTeste> itensVistoriados;

        /// <summary>
        /// Creates an empty instance of every section, so callers can set nested values at once,
        /// such as entrada.Veiculo.Placa, without a null reference; the strings inside each section
        /// still start as null.
        /// </summary>
        public EntradaLaudoSISCSV()
        {
            Documento = new Documento();
            Proprietario = new Proprietario();
            DestinoTranferencia = new DestinoTranferencia();
            Veiculo = new Veiculo();
            Vistoria = new Vistoria();
            ECVCredenciada = new ECV();
            ItensVistoriados = new List<GrupoTeste>();
        }
        /// <summary>
        /// Setters accept any value, including null, and replace the section the constructor made.
        /// </summary>
        public Documento Documento { get { return documento; } set { documento = value; } }
        public Proprietario Proprietario { get { return proprietario; } set { proprietario = value; } }
        public DestinoTranferencia DestinoTranferencia { get { return destinoTranferencia; } set { destinoTranferencia = value; } }
        public Veiculo Veiculo { get { return veiculo; } set { veiculo = value; } }
        public Vistoria Vistoria { get { return vistoria; } set { vistoria = value; } }
        public ECV ECVCredenciada { get { return eCVCredenciada; } set { eCVCredenciada = value; } }
        public List<GrupoTeste> ItensVistoriados { get { return itensVistoriados; } set { itensVistoriados = value; } }
    }
}
