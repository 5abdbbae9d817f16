/*
 * Holds a vehicle's smoke opacity test: up to ten readings, the limit, the summary figures, the
 * pass result and which of two resolutions the result follows. CalcularResultado picks the rule
 * from Resolucao and scans consecutive windows of readings, stopping at the first window that
 * meets the rule. It writes Aprovado, Media, Maximo, Desvio and the window's first and last
 * reading numbers. Values arrive from a stored record, a service object or an imported equipment
 * file, and leave through Persiste or ConverteUGC; the service enum is numbered one lower, so
 * those conversions add or subtract 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Uteis;
using Integracao = VistoriaPro.Integracao;
using VistoriaPro.PELSATRA.Uteis.exception;


namespace VistoriaPro.PELSATRA.Negocio
{
    public class InspecaoOpacidade
    {
        public decimal Limite
        {
            get;
            set;
        }

        public decimal Medicao1
        {
            get;
            set;
        }

        public decimal Medicao2
        {
            get;
            set;
        }

        public decimal Medicao3
        {
            get;
            set;
        }

        public decimal Medicao4
        {
            get;
            set;
        }

        /// <summary>
        /// Readings 5 to 10 are optional. Both calculations leave a null reading out of the window
        /// list, and the 251 rule needs readings 5, 6 and 7 set.
        /// </summary>
        public decimal? Medicao5
        {
            get;
            set;
        }

        public decimal? Medicao6
        {
            get;
            set;
        }

        public decimal? Medicao7
        {
            get;
            set;
        }

        public decimal? Medicao8
        {
            get;
            set;
        }

        public decimal? Medicao9
        {
            get;
            set;
        }

        public decimal? Medicao10
        {
            get;
            set;
        }

        public decimal Media
        {
            get;
            set;
        }

        public decimal Maximo
        {
            get;
            set;
        }

        public decimal Desvio
        {
            get;
            set;
        }

        /// <summary>
        /// 1-based reading numbers of the window that decided the result; for example 2 and 4 when
        /// Medicao2 to Medicao4 passed under rule 418.
        /// </summary>
        public int PrimeiraMedicao
        {
            get;
            set;
        }

        public int UltimaMedicao
        {
            get;
            set;
        }

        public Boolean Aprovado
        { // campo de resultado
            get;
            set;
        }

        public ResolucaoOpacidade Resolucao
        {
            get;
            set;
        }

        public string Equipamento
        {
            get;
            set;
        }

        /// <summary>
        /// Setting true switches Resolucao to 251. Setting false is ignored, so clearing this flag
        /// does not select the other resolution.
        /// </summary>
        public Boolean Resolucao251
        {
            get
            {
                return (Resolucao == VistoriaPro.PELSATRA.Negocio.Enums.ResolucaoOpacidade.Conama2511999);
            }
            set
            {
                if (value)
                    Resolucao = VistoriaPro.PELSATRA.Negocio.Enums.ResolucaoOpacidade.Conama2511999;
            }
        }

        public Boolean Resolucao418
        {
            get
            {
                return (Resolucao == VistoriaPro.PELSATRA.Negocio.Enums.ResolucaoOpacidade.Conama4182009);
            }
            set
            {
                if (value)
                    Resolucao = VistoriaPro.PELSATRA.Negocio.Enums.ResolucaoOpacidade.Conama4182009;
            }
        }

        /// <summary>
        /// Mirror of Aprovado. Only assigning true changes state; false leaves Aprovado untouched.
        /// </summary>
        public Boolean Reprovado
        {
            get
            {
                return !Aprovado;
            }
            set
            {
                if (value)
                    Aprovado = false;
            }
        }

        public string Resultado
        {
            get
            {
                return Aprovado ? "Aprovado" : "Reprovado";
            }
        }

        /// <summary>
        /// Defaults to resolution 418 and a pass, so an object created before any data arrives
        /// already reports Aprovado.
        /// </summary>
        public InspecaoOpacidade()
        {
            Resolucao = VistoriaPro.PELSATRA.Negocio.Enums.ResolucaoOpacidade.Conama4182009;
            Aprovado = true;
        }

        public InspecaoOpacidade(Persistencia.InspecaoOpacidade i)
        {
            Limite = i.Limite;
            Medicao1 = i.Medicao1;
            Medicao2 = i.Medicao2;
            Medicao3 = i.Medicao3;
            Medicao4 = i.Medicao4;
            Medicao5 = i.Medicao5;
            Medicao6 = i.Medicao6;
            Medicao7 = i.Medicao7;
            Medicao8 = i.Medicao8;
            Medicao9 = i.Medicao9;
            Medicao10 = i.Medicao10;
            Media = i.Media;
            Maximo = i.Maximo;
            Desvio = i.Desvio;
            PrimeiraMedicao = i.PrimeiraMedicao;
            UltimaMedicao = i.UltimaMedicao;
            Aprovado = i.Aprovado;
            // The stored code is the enum value itself, matching what Persiste writes.
            Resolucao = (ResolucaoOpacidade)i.CodResolucaoOpacidade;
            Equipamento = i.Equipamento;
        }

        public InspecaoOpacidade(Servicos.UGC.InspecaoOpacidade i)
        {
            Limite = i.Limite;
            Medicao1 = i.Medicao1;
            Medicao2 = i.Medicao2;
            Medicao3 = i.Medicao3;
            Medicao4 = i.Medicao4;
            Medicao5 = i.Medicao5;
            Medicao6 = i.Medicao6;
            Medicao7 = i.Medicao7;
            Medicao8 = i.Medicao8;
            Medicao9 = i.Medicao9;
            Medicao10 = i.Medicao10;
            Media = i.Media;
            Maximo = i.Maximo;
            Desvio = i.Desvio;
            PrimeiraMedicao = i.PrimeiraMedicao;
            UltimaMedicao = i.UltimaMedicao;
            Aprovado = i.Aprovado;
            // The service enum counts one below this one, so 1 is added here and ConverteUGC
            // subtracts it again.
            Resolucao = (ResolucaoOpacidade)(((int)i.Resolucao) + 1);
            Equipamento = i.Equipamento;
        }

        // Resolução 418/2009
        private const decimal DesvioMaximo418 = 0.51m;
        /// <summary>
        /// Rule 418 skips Medicao1 and checks the readings from Medicao2 on in sliding windows of
        /// three. A window passes when all three lie above 0 and at most Limite, max minus min is
        /// below 0.51, and the mean is at most Limite. The first passing window ends the scan; when
        /// none passes, the summary fields keep the last window's figures and Aprovado is false.
        /// Example with Limite 2.0 and Medicao2 to 4 at 1.2, 1.5 and 1.4: the spread is 0.3 and the
        /// mean about 1.37, so it passes with readings 2 to 4.
        /// </summary>
        private void CalcularResultado418_2009()
        {
            bool aprovado = false;
            int primeiraMedicao = 0;
            int ultimaMedicao = 0;
            decimal desvio = 0, maximo = 0, media = 0;

            List<decimal> medicoes = new List<decimal>();
            medicoes.Add(Medicao2);
            medicoes.Add(Medicao3);
            medicoes.Add(Medicao4);
            if (Medicao5 != null)
                medicoes.Add(Medicao5.Value);
            if (Medicao6 != null)
                medicoes.Add(Medicao6.Value);
            if (Medicao7 != null)
                medicoes.Add(Medicao7.Value);
            if (Medicao8 != null)
                medicoes.Add(Medicao8.Value);
            if (Medicao9 != null)
                medicoes.Add(Medicao9.Value);
            if (Medicao10 != null)
                medicoes.Add(Medicao10.Value);

            // Count - 2 windows: three readings give one window, and all nine readings from 2 to
            // 10 give seven.
            for (int i = 0; i < medicoes.Count - 2; i++)
            {
                decimal medicao1 = medicoes[i];
                decimal medicao2 = medicoes[i + 1];
                decimal medicao3 = medicoes[i + 2];
                List<decimal> medicoesNecessarias = new List<decimal>();
                medicoesNecessarias.Add(medicao1);
                medicoesNecessarias.Add(medicao2);
                medicoesNecessarias.Add(medicao3);

                IEnumerable<decimal> medicoesNecessariasValidas = medicoesNecessarias.Where(
                    n => (n > 0m) && (n <= Limite)
                );

                // The figures are taken from the whole window, including readings that failed the
                // range check, so a rejected window still reports them.
                maximo = medicoesNecessarias.Max();
                // desvio = maior valor - menor valor
                desvio = medicoesNecessarias.Max() - medicoesNecessarias.Min();
                // media da execução, calcula independentemente de ser válida ou não           
                media = medicoesNecessarias.Average();

                // List index 0 is Medicao2, so window i covers readings i+2 to i+4.
                primeiraMedicao = i + 2;
                ultimaMedicao = i + 4;

                // medição deve atender a todos os critérios
                if ((medicoesNecessariasValidas.Count() == 3) &&
                    (desvio < DesvioMaximo418) &&
                    (media <= Limite)
                    )
                {
                    aprovado = true; // desempenho aceitável
                    break;
                }
            }
            Aprovado = aprovado;
            PrimeiraMedicao = primeiraMedicao;
            UltimaMedicao = ultimaMedicao;
            Media = media;
            Desvio = desvio;
            Maximo = maximo;
        }
        // Resolução 251/1999
        private const decimal DesvioMaximo251 = 0.26m;
        /// <summary>
        /// Rule 251 needs readings 4 to 7; without them it throws NegocioException before anything
        /// is changed. Readings from Medicao4 on are checked in sliding windows of four. A window
        /// passes when all four lie above 0 and at most Limite, the spread is below 0.26, and the
        /// four are not strictly falling; the mean is recorded but never compared with Limite. As
        /// with rule 418, the first pass stops the scan, and if every window fails the last
        /// window's figures remain.
        /// </summary>
        private void CalcularResultado251_1999()
        {
            if ((Medicao5 == null) || (Medicao6 == null) || (Medicao7 == null))
            {
                throw new NegocioException("O cálculo requer que as medições 5, 6 e 7 tenham valor informado");
            }
            bool aprovado = false;
            int primeiraMedicao = 0;
            int ultimaMedicao = 0;
            decimal desvio = 0, maximo = 0, media = 0;

            List<decimal> medicoes = new List<decimal>();
            medicoes.Add(Medicao4);
            medicoes.Add(Medicao5.Value);
            medicoes.Add(Medicao6.Value);
            medicoes.Add(Medicao7.Value);
            if (Medicao8 != null)
                medicoes.Add(Medicao8.Value);
            if (Medicao9 != null)
                medicoes.Add(Medicao9.Value);
            if (Medicao10 != null)
                medicoes.Add(Medicao10.Value);

            // Count - 3 windows: readings 4 to 7 alone give one window, and all of 4 to 10 give
            // four.
            for (int i = 0; i < medicoes.Count - 3; i++)
            {
                decimal medicao1 = medicoes[i];
                decimal medicao2 = medicoes[i + 1];
                decimal medicao3 = medicoes[i + 2];
                decimal medicao4 = medicoes[i + 3];

                List<decimal> medicoesNecessarias = new List<decimal>();
                medicoesNecessarias.Add(medicao1);
                medicoesNecessarias.Add(medicao2);
                medicoesNecessarias.Add(medicao3);
                medicoesNecessarias.Add(medicao4);

                IEnumerable<decimal> medicoesNecessariasValidas = medicoesNecessarias.Where(
                    n => (n > 0m) && (n <= Limite)
                );

                maximo = medicoesNecessarias.Max();
                // desvio = maior valor - menor valor
                desvio = medicoesNecessarias.Max() - medicoesNecessarias.Min();
                // media da execução, calcula independentemente de ser válida ou não           
                media = medicoesNecessarias.Average();

                // identificando ultima e primeira medição do cálculo
                primeiraMedicao = i + 4;
                // Index 0 is Medicao4, so window i spans readings i+4 to i+7.
                ultimaMedicao = i + 7;

                // medicao valida se execução tem:
                // desvio < 0.26 e as medições não são
                // estritamente decrescentes (m1 > m2 > m3 > m4)
                if (
                    (medicoesNecessariasValidas.Count() == 4) &&
                    desvio < DesvioMaximo251 &&
                    !((medicao1 > medicao2) && (medicao2 > medicao3) && (medicao3 > medicao4))
                    )
                {
                    // Example: 1.0, 1.1, 1.05, 1.0 passes (spread 0.1, not falling throughout).
                    // 1.2, 1.1, 1.0, 0.98 fails despite a spread of 0.22 because each reading is
                    // lower than the one before.
                    aprovado = true; // desempenho aceitável
                    break;
                }
            }
            Aprovado = aprovado;
            PrimeiraMedicao = primeiraMedicao;
            UltimaMedicao = ultimaMedicao;
            Media = media;
            Desvio = desvio;
            Maximo = maximo;
        }

        /// <summary>
        /// Efetua o cálculo do resultado considerando a resolução empregada: 418 ou 251
        /// </summary>
        public void CalcularResultado()
        {
            // Any other Resolucao value throws NegocioException and leaves the current result
            // fields unchanged.
            switch (Resolucao)
            {
                case ResolucaoOpacidade.Conama2511999:
                    CalcularResultado251_1999();
                    break;
                case ResolucaoOpacidade.Conama4182009:
                    CalcularResultado418_2009();
                    break;
                default:
                    throw new NegocioException("Resolução não informada");
            }
        }

        public Servicos.UGC.InspecaoOpacidade ConverteUGC()
        {
            Servicos.UGC.InspecaoOpacidade o = new Servicos.UGC.InspecaoOpacidade();
            o.Aprovado = Aprovado;
            o.Desvio = Desvio;
            o.Limite = Limite;
            o.Maximo = Maximo;
            o.Media = Media;
            o.Medicao1 = Medicao1;
            o.Medicao2 = Medicao2;
            o.Medicao3 = Medicao3;
            o.Medicao4 = Medicao4;
            o.Medicao5 = Medicao5;
            o.Medicao6 = Medicao6;
            o.Medicao7 = Medicao7;
            o.Medicao8 = Medicao8;
            o.Medicao9 = Medicao9;
            o.Medicao10 = Medicao10;
            o.PrimeiraMedicao = PrimeiraMedicao;
            o.UltimaMedicao = UltimaMedicao;
            // Subtracts 1 to match the service enum's lower numbering; this is the inverse of the
            // service constructor.
            o.Resolucao = (Servicos.UGC.ResolucaoOpacidade)(((int)Resolucao - 1));
            o.Equipamento = Equipamento;
            return o;
        }

        /// <summary>
        /// Copies an imported record onto this object; a null record changes nothing. Desvio and
        /// Equipamento are not taken from the record, so they keep their earlier values. Aprovado
        /// comes from the file rather than from CalcularResultado.
        /// </summary>
        private void MapearOpacidade(Integracao::Opacidade.Opacidade dado)
        {
            if (dado != null)
            {
                Limite = dado.Limite;
                Media = dado.Media;
                // Cast directly, so the import's numbering is taken to match this enum with no
                // offset.
                Resolucao = (ResolucaoOpacidade)dado.Resolucao;
                Aprovado = dado.Aprovado;
                Medicao1 = dado.Medicao1;
                Medicao2 = dado.Medicao2;
                Medicao3 = dado.Medicao3;
                Medicao4 = dado.Medicao4;
                Medicao5 = dado.Medicao5;
                Medicao6 = dado.Medicao6;
                Medicao7 = dado.Medicao7;
                Medicao8 = dado.Medicao8;
                Medicao9 = dado.Medicao9;
                Medicao10 = dado.Medicao10;
                Maximo = dado.Maximo;
                PrimeiraMedicao = dado.PrimeiraMedicao;
                UltimaMedicao = dado.UltimaMedicao;
            }
        }

        public void ImportarNapro(string arquivo, NumeroPlaca placa)
        {
            // The factory picks the reader for the source format and the given path. The reader
            // then searches by the plate's text, and any match is mapped in.
            var reader = Integracao::FabricaIntegracao.CriaIntegracaoOpacidade(Integracao::SistemaIntegracaoOpacidade.Napro, arquivo);
            var resultadoOp = reader.Buscar((string)placa);
            MapearOpacidade(resultadoOp);
        }

        public void ImportarTecnomotor(string caminho, NumeroPlaca placa)
        {
            var reader = Integracao::FabricaIntegracao.CriaIntegracaoOpacidade(Integracao::SistemaIntegracaoOpacidade.Tecnomotor, caminho);
            var resultadoOp = reader.Buscar((string)placa);
            MapearOpacidade(resultadoOp);
        }

        public void Persiste(VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoOpacidade i)
        {
            i.Limite = Limite;
            i.Medicao1 = Medicao1;
            i.Medicao2 = Medicao2;
            i.Medicao3 = Medicao3;
            i.Medicao4 = Medicao4;
            i.Medicao5 = Medicao5;
            i.Medicao6 = Medicao6;
            i.Medicao7 = Medicao7;
            i.Medicao8 = Medicao8;
            i.Medicao9 = Medicao9;
            i.Medicao10 = Medicao10;
            i.Media = Media;
            i.Maximo = Maximo;
            i.Desvio = Desvio;
            i.PrimeiraMedicao = PrimeiraMedicao;
            i.UltimaMedicao = UltimaMedicao;
            i.Aprovado = Aprovado;
            // Stored without offset, so the persistence constructor's direct cast restores the
            // same value.
            i.CodResolucaoOpacidade = (int)Resolucao;
            i.Equipamento = Equipamento;
        }
    }

}
