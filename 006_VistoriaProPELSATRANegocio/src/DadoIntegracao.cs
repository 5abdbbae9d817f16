/*
 * Carries one integration field value, with slots for a date, a decimal and a string, plus a field
 * id, a type code and a description.
 */
using System;

namespace VistoriaPro.PELSATRA.Negocio
{
    class DadoIntegracao
    {
        public DateTime ValorData { get; set; }

        public decimal ValorFloat { get; set; }

        public int IdCampo { get; set; }

        public string ValorString { get; set; }

        public string TpDado { get; set; }

        public string Descricao { get; set; }
    }
}
