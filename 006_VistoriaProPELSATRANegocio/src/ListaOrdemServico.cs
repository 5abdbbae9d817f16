/*
 * Holds one row of a service-order list: number, formatted monthly number, company, date, status,
 * and flags for form filled, payment made and document issued. It has no behavior.
 */
using System;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Servicos.UGC;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class ListaOrdemServico
    {
        public int Numero { get; set; }

        public String NumeroMensalFormatado { get; set; }

        public String Empresa { get; set; }

        /// <summary>
        /// Kept as text, so any date formatting is done by the code that fills it.
        /// </summary>
        public String Data { get; set; }

        public SituacaoOrdemServico Situacao { get; set; }
               
        public Boolean Preencheu { get; set; }

        public Boolean Pagou { get; set; }

        public Boolean EmitiuDocumento { get; set; }

        public ListaOrdemServico()
        {
        }

    }
}
