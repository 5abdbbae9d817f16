/*
 * Holds three motorcycle braking readings and their average, and copies them unchanged between the
 * local persistence record and the service record. Media is stored as given, because nothing here
 * computes it from the three readings.
 */
using VistoriaPro.PELSATRA.Servicos.UGC;
using i = VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class InspecaoFrenagemMotocicleta
    {
        #region Getters e Setters

        public decimal Frenagem1 { get; set; }
        public decimal Frenagem2 { get; set; }
        public decimal Frenagem3 { get; set; }
        public decimal Media { get; set; }

        #endregion

        #region Construtores

        public InspecaoFrenagemMotocicleta() 
        {
             
        }

        public InspecaoFrenagemMotocicleta(i.InspecaoFrenagemMotocicleta i)
        {
            Frenagem1 = i.Frenagem1;
            Frenagem2 = i.Frenagem2;
            Frenagem3 = i.Frenagem3;
            Media = i.Media;
        }

        public InspecaoFrenagemMotocicleta(Servicos.UGC.InspecaoFrenagemMotocicleta i)
        {
            Frenagem1 = i.Frenagem1;
            Frenagem2 = i.Frenagem2;
            Frenagem3 = i.Frenagem3;
            Media = i.Media;
        }

        public Servicos.UGC.InspecaoFrenagemMotocicleta ConverteUGC()
        {
            Servicos.UGC.InspecaoFrenagemMotocicleta i = new Servicos.UGC.InspecaoFrenagemMotocicleta();

            i.Frenagem1 = Frenagem1;
            i.Frenagem2 = Frenagem2;
            i.Frenagem3 = Frenagem3;
            i.Media = Media;

            return i;
        }

        /// <summary>
        /// Writes the values into an existing persistence record that the caller owns, so other
        /// fields of that record are left as they were.
        /// </summary>
        public void Persiste(i.InspecaoFrenagemMotocicleta s)
        {
            s.Frenagem1 = Frenagem1;
            s.Frenagem2 = Frenagem2;
            s.Frenagem3 = Frenagem3;
            s.Media = Media;
        }

        #endregion
    }
}
