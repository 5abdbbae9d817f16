/*
 * Holds one TentativaConsultaBIN record with code, Chassi, Motor, DataHora and Numero. Both list
 * methods pass the code to a WSEnvioUGC call and turn each returned item into a local copy through
 * the converting constructor.
 */
using System;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio;
using VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class TentativaConsultaBIN
    {
        public int CodConsultaBIN { get; set; }
        public string Chassi { get; set; }
        public string Motor { get; set; }
        public DateTime DataHora { get; set; }
        public short Numero { get; set; }

        public TentativaConsultaBIN()
        {
        }

        /// <summary>
        /// Copies the five values one by one from the service type; a null x fails on the first
        /// member read.
        /// </summary>
        public TentativaConsultaBIN(PELSATRA.Servicos.UGC.TentativaConsultaBIN x)
        {
            Chassi = x.Chassi;
            DataHora = x.DataHora;
            Motor = x.Motor;
            Numero = x.Numero;
            CodConsultaBIN = x.CodConsultaBIN;
        }

        public static System.Collections.Generic.List<TentativaConsultaBIN> ListarTentativasConsultaBIN(int codConsultaBIN)
        {
            var wdata = Servicos.WSEnvioUGC.ListaTentativaConsultaBIN(codConsultaBIN);
            return wdata.Select(x => new TentativaConsultaBIN(x)).ToList();
        }

        /// <summary>
        /// Reads a different service list but converts it with the same constructor, so its items
        /// arrive as the same service type.
        /// </summary>
        public static System.Collections.Generic.List<TentativaConsultaBIN> ListarTentativasConsultaRENAVAMSCLV(int codConsultaBIN)
        {
            var wdata = Servicos.WSEnvioUGC.ListaTentativaConsultaRENAVAMSCLV(codConsultaBIN);
            return wdata.Select(x => new TentativaConsultaBIN(x)).ToList();
        }
    }
}
