/*
 * Passes complaint operations straight to WSEnvioUGC: saving a complaint or a history entry,
 * listing complaints by date range, protocol and name, and listing one protocol's history. The
 * public fields and ReclamacaoInmetroHistorico hold the display data as strings. TratarSituacao
 * turns the status enum into display text.
 */
using System.Collections.Generic;
using VistoriaPro.PELSATRA.Servicos;
using VistoriaPro.PELSATRA.Servicos.UGC;

namespace VistoriaPro.PELSATRA.Negocio {
    public class ReclamacaoInmetro {
        public string NumeroProtocolo;
        public string Empresa;
        public string UsuarioCadastrante;
        public string NomeReclamante;
        public string CpfCnpj;
        /// <summary>
        /// Date and time are kept as text, so their format depends on the code that fills this
        /// field.
        /// </summary>
        public string DataHoraCadastro;
        public string Descricao;
        public string Situacao;

        /// <summary>
        /// Starts null, and no code in this class fills it.
        /// </summary>
        public List<ReclamacaoInmetroHistorico> Historico;

        /// <summary>
        /// Returns the string given back by the service without reading or checking it.
        /// </summary>
        public static string Gravar(VistoriaPro.PELSATRA.Servicos.UGC.ReclamacaoInmetro reclamacaoInmetro) {
            return WSEnvioUGC.GravarReclamacaoInmetro(reclamacaoInmetro);
        }

        public static void GravarHistorico(VistoriaPro.PELSATRA.Servicos.UGC.ReclamacaoInmetroHistorico reclamacaoInmetroHistorico) {
            WSEnvioUGC.GravarReclamacaoInmetroHistorico(reclamacaoInmetroHistorico);
        }

        /// <summary>
        /// The four filters go to the service unchanged; how empty values filter is decided by the
        /// service.
        /// </summary>
        public static List<VistoriaPro.PELSATRA.Servicos.UGC.ReclamacaoInmetro> Listar(System.DateTime dataInicial, System.DateTime dataFinal, string numeroProtocolo, string nome) {
            return WSEnvioUGC.ListarReclamacoesInmetro(dataInicial, dataFinal, numeroProtocolo, nome);
        }

        public static List<VistoriaPro.PELSATRA.Servicos.UGC.ReclamacaoInmetroHistorico> ListarHistorico(string numeroProtocolo) {
            return WSEnvioUGC.ListarReclamacaoInmetroHistorico(numeroProtocolo);
        }

        /// <summary>
        /// Only EmInvestigacao and Encerrada get text. Any other value, including statuses added
        /// later, shows as an empty string.
        /// </summary>
        public static string TratarSituacao(StatusReclamacaoInmetro situacao) {
            switch (situacao) {
                case StatusReclamacaoInmetro.EmInvestigacao:
                    return "Em Investigação";
                case StatusReclamacaoInmetro.Encerrada:
                    return "Encerrada";
                default:
                    return "";
            }
        }
    }

    /// <summary>
    /// Holds one history entry of a complaint for display, with every value kept as a string.
    /// </summary>
    public class ReclamacaoInmetroHistorico {
        public string Protocolo { get; set; }
        public string DataHoraCadastro { get; set; }
        public string Descricao { get; set; }
        public string Situacao { get; set; }
    }
}
