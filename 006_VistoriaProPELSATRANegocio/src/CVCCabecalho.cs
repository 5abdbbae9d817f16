/*
 * Holds the header of a CVC record: a number with its check digit, the plate, the chassis, the
 * status, and the inspection and issue times.
 */
using System;
using VistoriaPro.PELSATRA.Negocio.Enums;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class CVCCabecalho
    {
        #region Propriedades
        public int Numero { get; set; }
        public int DigitoVerificador { get; set; }
        public string Placa { get; set; }
        public string Chassi { get; set; }
        public SituacaoCVC Situacao { get; set; }
        public DateTime DataHoraVistoria { get; set; }
        public DateTime DataHoraEmissao { get; set; }

        /// <summary>
        /// True only when Situacao is Aprovado or Reprovado; any other status disallows
        /// deactivation.
        /// </summary>
        public bool PodeDesativar
        {
            get
            {
                return this.Situacao == SituacaoCVC.Aprovado || this.Situacao == SituacaoCVC.Reprovado;
            }
        }
        #endregion
            #region Construtor
        public CVCCabecalho()
        {

        }
        #endregion
    }
}
