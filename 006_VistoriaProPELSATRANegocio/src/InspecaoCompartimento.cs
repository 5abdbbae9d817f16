/*
 * Carries the data of one inspected compartment (number, volume, last dangerous product, ONU, risk
 * class, time). It converts to and from the UGC service type by field-for-field copies, with no
 * database access.
 */
using System;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class InspecaoCompartimento
    {
        public InspecaoCompartimento()
        {
        }

        /// <summary>
        /// Copies every property from the service object; since MapearUGC copies the same six
        /// fields back, a round trip returns equal values.
        /// </summary>
        public InspecaoCompartimento(Servicos.UGC.InspecaoCompartimento e)
        {
            NumeroCompartimento = e.NumeroCompartimento;
            Volume = e.Volume;
            UltimoProdutoPerigoso = e.UltimoProdutoPerigoso;
            ONU = e.ONU;
            ClasseRisco = e.ClasseRisco;
            Tempo = e.Tempo;
        }

        public int NumeroCompartimento { get; set; }

        public Nullable<decimal> Volume { get; set; }

        public string UltimoProdutoPerigoso { get; set; }

        public Nullable<int> ONU { get; set; }

        public Nullable<int> Tempo { get; set; }

        public Nullable<int> ClasseRisco { get; set; }

        internal Servicos.UGC.InspecaoCompartimento MapearUGC()
        {
            Servicos.UGC.InspecaoCompartimento i = new VistoriaPro.PELSATRA.Servicos.UGC.InspecaoCompartimento();
            i.NumeroCompartimento = NumeroCompartimento;
            i.Volume = Volume;
            i.UltimoProdutoPerigoso = UltimoProdutoPerigoso;
            i.ONU = ONU;
            i.ClasseRisco = ClasseRisco;
            i.Tempo = Tempo;
            return i;
        }
    }
}
