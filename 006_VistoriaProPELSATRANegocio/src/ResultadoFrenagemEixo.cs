/*
 * Groups braking figures for one axle. Its fields are internal, so only code in this assembly can
 * set or read them.
 */
using System;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Negocio.Enums;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class ResultadoFrenagemEixo
    {
        internal decimal Desequilibrio;
        internal decimal Eficiencia;
        internal decimal EficienciaArred;
        internal decimal Forca;
        internal Boolean ResultadoDesequilibrio;

    }
}
