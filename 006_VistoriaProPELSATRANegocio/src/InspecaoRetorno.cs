/*
 * Represents an inspection return record and converts it from and to the UGC service type; a new
 * record takes the current time and the number held in the static Proximo.
 */
using System;
using System.Linq;
using VistoriaPro.PELSATRA.Uteis;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class InspecaoRetorno
    {
        #region Construtores

        public InspecaoRetorno()
        {
            this.DataHora = DateTime.Now;
            // Proximo is read but not advanced here, so callers must move it on or consecutive
            // records share a number.
            this.Numero = Proximo;
        }

        internal InspecaoRetorno(Servicos.UGC.InspecaoRetorno e)
        {
            this.Numero = e.Numero;
            this.DataHora = e.DataHora;
            this.Aprovado = e.Aprovado;
            // The line is looked up by code and stays null when none matches.
            this.LinhaInspecao = LinhaInspecao.BuscarTodos().FirstOrDefault(x => x.Codigo == e.LinhaInspecao.Codigo);
        }

        #endregion Construtores

        #region Propriedades

        public int Numero { get; set; }
        public DateTime DataHora { get; set; }
        public LinhaInspecao LinhaInspecao { get; set; }
        public bool Aprovado { get; set; }
        public static int Proximo { get; set; }

        #endregion

        #region metodos

        public Servicos.UGC.InspecaoRetorno ConverteUGC()
        {
            Servicos.UGC.InspecaoRetorno inspecaoRetorno = new Servicos.UGC.InspecaoRetorno();

            inspecaoRetorno.Numero = this.Numero;
            inspecaoRetorno.DataHora = this.DataHora;
            inspecaoRetorno.Aprovado = this.Aprovado;

            inspecaoRetorno.LinhaInspecao = new Servicos.UGC.LinhaInspecao();

            // LinhaInspecao must be set here; a null one throws.
            inspecaoRetorno.LinhaInspecao.Codigo = this.LinhaInspecao.Codigo;

            return inspecaoRetorno;
        }

        #endregion metodos
    }
}
