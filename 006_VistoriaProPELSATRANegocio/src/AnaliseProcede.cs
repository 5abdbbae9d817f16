/*
 * Tracks one inspection report's submission to the UGC analysis service and reports its status as
 * text through an optional callback. An instance starts empty or from data the service already
 * holds, either through the constructors or through ObterAnaliseVeiculoProcede, which looks the
 * analysis up by plate. Analisar either sends the inspection's vehicle data with
 * GravarAnaliseProcede or polls for the opinion through ObterParecer. CodigoLaudo and
 * DataHoraParecer together decide both that branch and the message EscreverParecer builds.
 */
#region Importações

using System;
using VistoriaPro.PELSATRA.Servicos;
using VistoriaPro.PELSATRA.Servicos.UGC;

#endregion

namespace VistoriaPro.PELSATRA.Negocio
{
    public class AnaliseProcede
    {
        #region Construtor

        /// <summary>
        /// Leaves CodigoLaudo at 0 and reports nothing, even when a callback is given.
        /// </summary>
        public AnaliseProcede(Action<string> escrever)
        {
            _escrever = escrever;
        }

        public AnaliseProcede(AnaliseLaudoProcede dados, Action<string> escrever)
        {
            _escrever = escrever;

            CodigoLaudo = dados.CodigoLaudo;
            CodigoAnalise = dados.CodigoAnalise;
            Parecer = dados.Parecer;
            DataHoraParecer = dados.DataHoraParecer;

            // Reports the loaded status at once, so a caller sees the current opinion as soon as
            // the instance exists.
            if(_escrever != null)
            {
                _escrever(EscreverParecer());
            }
        }

        #endregion

        #region Campos

        /// <summary>
        /// Optional sink for status messages; null turns all reporting off.
        /// </summary>
        private readonly Action<string> _escrever;

        #endregion

        #region Propriedades

        public int CodigoLaudo { get; set; }
        public int CodigoAnalise { get; set; }

        public string Parecer { get; set; }
        public DateTime? DataHoraParecer { get; set; }

        #endregion

        #region Métodos Públicos

        public void Analisar(InspecaoLaudo inspecao)
        {
            // A nonzero code with no opinion time means the report already awaits an answer, so
            // this only polls; a zero code, or a report that already has an opinion, sends the
            // inspection again.
            if (CodigoLaudo != 0 && DataHoraParecer == null)
            {
                ObterParecer();
            }
            else
            {
                // NumeroOS must be numeric text, since int.Parse throws otherwise; a missing brand
                // becomes code 0 "N/I", an empty RENAVAM takes the 11-digit default, and absent
                // numeric values become 0.
                var dados =
                    new AnaliseLaudoProcede
                    {
                        CodigoLaudo = CodigoLaudo,
                        NumeroOS = int.Parse(inspecao.NumeroOS),
                        Placa = new Servicos.UGC.NumeroPlaca { Valor = inspecao.Placa },
                        UF = UF.Obter(inspecao.UF.Sigla).MapearUGC(),
                        Especie = Especie.Obter(inspecao.Especie.Codigo).ConverteUGC(),
                        TipoVeiculo = TipoVeiculo.Obter(inspecao.Tipo.Codigo).ConverteUGC(),
                        MarcaModelo =
                            (inspecao.Marca != null)
                                ? inspecao.Marca.ConverteUGC()
                                : new Servicos.UGC.MarcaModelo { Codigo = 0, Nome = "N/I" },
                        Cor = Cor.Obter(inspecao.Cor.Codigo).ConverteUGC(),
                        Combustivel = Combustivel.Obter(inspecao.Combustivel.Codigo).ConverteUGC(),
                        RENAVAM = new Servicos.UGC.NumeroRENAVAM
                        {
                            Valor = (string.IsNullOrEmpty(inspecao.Renavam))
                                        ? UGC.Comum.Negocio.Dominio.NumeroRENAVAM.Padrao11Digitos
                                        : inspecao.Renavam.Valor
                        },
                        AnoModelo = inspecao.AnoModelo ?? 0,
                        AnoFabricacao = inspecao.AnoFabricacao ?? 0,
                        CapacidadeCarga = inspecao.CapacidadeCarga ?? 0,
                        CapacidadePassageiros = inspecao.CapacidadePassageiros ?? 0,
                        Cilindrada = inspecao.Cilindrada ?? 0,
                        NumeroChassi = new Servicos.UGC.NumeroChassi { Valor = inspecao.Chassi },
                        NumeroMotor = inspecao.Motor,
                        NumeroLacre = inspecao.Lacre,
                        Quilometragem = inspecao.Quilometragem
                    };

                var observacao = inspecao.Observacao ?? string.Empty;
                if (!string.IsNullOrEmpty(observacao))
                {
                    // Keeps at most 400 characters: a 650-character note is cut to its first 400,
                    // and a 120-character one passes whole.
                    var max = (!string.IsNullOrEmpty(observacao) && observacao.Length > 400) ? 400 : observacao.Length;
                    dados.Observacao = observacao.Substring(0, max);
                }

                dados.NumeroCambio = inspecao.NumeroCambio ?? string.Empty;
                dados.NumeroCarroceria = inspecao.NumeroCarroceria ?? string.Empty;

                dados.NaoConformidade = "NC";

                // When the request has no inspector, the inspector's CPF comes from
                // Programa.Instancia, as the typist's code does on the next line.
                dados.Vistoriador = (dados.Vistoriador == null) ? new Servicos.UGC.UsuarioPortal { CPF = Programa.Instancia.CPFUsuarioPortal } : new Servicos.UGC.UsuarioPortal { CPF = dados.Vistoriador.CPF };
                dados.Digitador = new Servicos.UGC.UsuarioPortal { Codigo = Programa.Instancia.CodigoUsuarioPortal };

                WSEnvioUGC.GravarAnaliseProcede(dados);

                // Takes the codes from the request object after the call and clears the opinion,
                // so the status reads as awaiting analysis and the next Analisar call polls
                // instead of resending.
                CodigoLaudo = dados.CodigoLaudo;
                CodigoAnalise = dados.CodigoAnalise;
                Parecer = string.Empty;
                DataHoraParecer = null;

                if (_escrever != null)
                {
                    _escrever(EscreverParecer());
                }
            }
        }

        #endregion

        #region Métodos Privados

        public void ObterParecer()
        {
            // With no report code nothing is queried, and a null reply leaves the current opinion
            // unchanged; the status is reported either way.
            if (CodigoLaudo != 0)
            {
                var dados = WSEnvioUGC.ObterAnaliseProcede(CodigoLaudo);
                if (dados != null)
                {
                    Parecer = dados.Parecer;
                    DataHoraParecer = dados.DataHoraParecer;
                }
            }

            if (_escrever != null)
            {
                _escrever(EscreverParecer());
            }
        }

        /// <summary>
        /// Example: code 0 gives the not-sent text; code 57 with no opinion time gives the awaiting
        /// text; code 57 with a time gives the code followed by Parecer.
        /// </summary>
        private string EscreverParecer()
        {
            if (CodigoLaudo == 0) return "Laudo não enviado para análise!";
            if (DataHoraParecer == null)
                return string.Format("Laudo {0} aguardando análise!", CodigoLaudo);

            return string.Format("Laudo {0}: {1}", CodigoLaudo, Parecer);
        }

        #endregion

        #region Métodos Estáticos

        public static AnaliseProcede ObterAnaliseVeiculoProcede(NumeroPlaca placa, Action<string> escrever)
        {
            var ret = WSEnvioUGC.ObterAnaliseVeiculoProcede(placa);
            // No analysis for the plate yields an empty instance, which reports nothing.
            if (ret == null) return new AnaliseProcede(escrever);

            return new AnaliseProcede(ret, escrever);
        }

        #endregion
    }
}
