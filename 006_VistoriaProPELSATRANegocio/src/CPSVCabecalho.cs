/*
 * Holds the header of a CPSV record: number, check digit, chassis, plate, status and two
 * timestamps, plus a flag derived from the status.
 */
using System;
using VistoriaPro.PELSATRA.Negocio.Enums;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class CPSVCabecalho
    {
        public Int32 Numero { get; set; }
        public Int32 DigitoVerificador { get; set; }
        public string Chassi { get; set; }
        public string Placa { get; set; }
        public SituacaoCPSV Situacao { get; set; }
        public DateTime DataHoraVistoria { get; set; }
        public DateTime DataHoraEmissao { get; set; }
        /// <summary>
        /// True only when Situacao is Aprovado or Reprovado; every other SituacaoCPSV value gives
        /// false.
        /// </summary>
        public bool PodeDesativar
        {
            get
            {
                return this.Situacao == SituacaoCPSV.Aprovado || this.Situacao == SituacaoCPSV.Reprovado;
            }
        }

    }
}
