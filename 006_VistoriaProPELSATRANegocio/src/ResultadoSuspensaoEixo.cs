/*
 * Holds per-axle suspension figures and combines two pass flags into one verdict.
 */
using System;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class ResultadoSuspensaoEixo
    {
        internal Decimal Desequilibrio;
        internal Boolean ResultadoDesequilibrio;
        internal Boolean ResultadoEficiencia;

        /// <summary>
        /// True only when both flags hold: for example, ResultadoEficiencia true with
        /// ResultadoDesequilibrio false gives false.
        /// </summary>
        internal Boolean Resultado
        {
            get { return (ResultadoEficiencia && ResultadoDesequilibrio); }
        }
    }
}
