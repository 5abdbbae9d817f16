/*
 * Holds brake-tester results for the front axle, the rear axle and their totals: static and
 * dynamic weight and braking force as decimals, and efficiency as an integer. Two constructors
 * copy the values in from a persistence entity or from a UGC service object. ConverteUGC builds a
 * new UGC object from them, and Persiste writes them into a persistence entity the caller
 * supplies. Together these move the same twelve values between database, business layer and
 * service.
 */
using VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class InspecaoVeiculoFrenometro
    {
        /// <summary>
        /// Front axle readings; the rear and total groups below repeat the same four measures with
        /// the same types.
        /// </summary>
        public decimal EixoDianteiroPesoEstatico { get; set; }
		public decimal EixoDianteiroPesoDinamico { get; set; }
        public decimal EixoDianteiroForcaFrenagem { get; set; }
        public int EixoDianteiroEficiencia { get; set; }

        public decimal EixoTraseiroPesoEstatico { get; set; }
		public decimal EixoTraseiroPesoDinamico { get; set; }
        public decimal EixoTraseiroForcaFrenagem { get; set; }
        public int EixoTraseiroEficiencia { get; set; }
				
        public decimal TotalPesoEstatico { get; set; }
		public decimal TotalPesoDinamico { get; set; }
        public decimal TotalForcaFrenagem { get; set; }
        /// <summary>
        /// Totals are stored as given; nothing in this class computes them from the axle values.
        /// </summary>
        public int TotalEficiencia { get; set; }


        public InspecaoVeiculoFrenometro()
        {

        }

        /// <summary>
        /// Copies all twelve values one to one from the database entity.
        /// </summary>
        public InspecaoVeiculoFrenometro(VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoVeiculoFrenometro i)
        {
            this.EixoDianteiroPesoEstatico = i.EixoDianteiroPesoEstatico;
            this.EixoDianteiroPesoDinamico = i.EixoDianteiroPesoDinamico;
            this.EixoDianteiroForcaFrenagem = i.EixoDianteiroForcaFrenagem;
            this.EixoDianteiroEficiencia = i.EixoDianteiroEficiencia;
            this.EixoTraseiroPesoEstatico = i.EixoTraseiroPesoEstatico;
            this.EixoTraseiroPesoDinamico = i.EixoTraseiroPesoDinamico;
            this.EixoTraseiroForcaFrenagem = i.EixoTraseiroForcaFrenagem; 
            this.EixoTraseiroEficiencia = i.EixoTraseiroEficiencia;
            this.TotalPesoEstatico = i.TotalPesoEstatico;
            this.TotalPesoDinamico = i.TotalPesoDinamico;
            this.TotalForcaFrenagem = i.TotalForcaFrenagem;
            this.TotalEficiencia = i.TotalEficiencia;
        }

        /// <summary>
        /// Each weight and force is cast to float before decimal, so the value keeps only
        /// single-precision digits; for example 1234.5678901 becomes 1234.568. Efficiency fields
        /// are copied as ints.
        /// </summary>
        public InspecaoVeiculoFrenometro(VistoriaPro.PELSATRA.Servicos.UGC.InspecaoVeiculoFrenometro i)
        {
            this.EixoDianteiroPesoEstatico = (decimal)(float)i.EixoDianteiroPesoEstatico;
            this.EixoDianteiroPesoDinamico = (decimal)(float)i.EixoDianteiroPesoDinamico;
            this.EixoDianteiroForcaFrenagem = (decimal)(float)i.EixoDianteiroForcaFrenagem;
            this.EixoDianteiroEficiencia = i.EixoDianteiroEficiencia;
            this.EixoTraseiroPesoEstatico = (decimal)(float)i.EixoTraseiroPesoEstatico;
            this.EixoTraseiroPesoDinamico = (decimal)(float)i.EixoTraseiroPesoDinamico;
            this.EixoTraseiroForcaFrenagem = (decimal)(float)i.EixoTraseiroForcaFrenagem;
            this.EixoTraseiroEficiencia = i.EixoTraseiroEficiencia;
            this.TotalPesoEstatico = (decimal)(float)i.TotalPesoEstatico;
            this.TotalPesoDinamico = (decimal)(float)i.TotalPesoDinamico;
            this.TotalForcaFrenagem = (decimal)(float)i.TotalForcaFrenagem;
            this.TotalEficiencia = i.TotalEficiencia;
        }

        /// <summary>
        /// Returns a fresh service object on each call; this instance is not changed.
        /// </summary>
        public VistoriaPro.PELSATRA.Servicos.UGC.InspecaoVeiculoFrenometro ConverteUGC()
        {
            VistoriaPro.PELSATRA.Servicos.UGC.InspecaoVeiculoFrenometro nova = new VistoriaPro.PELSATRA.Servicos.UGC.InspecaoVeiculoFrenometro();
            nova.EixoDianteiroPesoEstatico = this.EixoDianteiroPesoEstatico;
            nova.EixoDianteiroPesoDinamico = this.EixoDianteiroPesoDinamico;
            nova.EixoDianteiroForcaFrenagem = this.EixoDianteiroForcaFrenagem;
            nova.EixoDianteiroEficiencia = this.EixoDianteiroEficiencia;
            nova.EixoTraseiroPesoEstatico = this.EixoTraseiroPesoEstatico;
            nova.EixoTraseiroPesoDinamico = this.EixoTraseiroPesoDinamico;
            nova.EixoTraseiroForcaFrenagem = this.EixoTraseiroForcaFrenagem;
            nova.EixoTraseiroEficiencia = this.EixoTraseiroEficiencia;
            nova.TotalPesoEstatico = this.TotalPesoEstatico;
            nova.TotalPesoDinamico = this.TotalPesoDinamico;
            nova.TotalForcaFrenagem = this.TotalForcaFrenagem;
            nova.TotalEficiencia = this.TotalEficiencia;
            return nova;
        }

        /// <summary>
        /// Writes into the passed entity instead of creating one, so the caller decides whether it
        /// is a new or existing row and when the change is submitted; entity members not listed
        /// here keep their values.
        /// </summary>
        public void Persiste(VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoVeiculoFrenometro i)
        {

            i.EixoDianteiroPesoEstatico = this.EixoDianteiroPesoEstatico;
            i.EixoDianteiroPesoDinamico = this.EixoDianteiroPesoDinamico;
            i.EixoDianteiroForcaFrenagem = this.EixoDianteiroForcaFrenagem;
            i.EixoDianteiroEficiencia = this.EixoDianteiroEficiencia;
            i.EixoTraseiroPesoEstatico = this.EixoTraseiroPesoEstatico;
            i.EixoTraseiroPesoDinamico = this.EixoTraseiroPesoDinamico;
            i.EixoTraseiroForcaFrenagem = this.EixoTraseiroForcaFrenagem;
            i.EixoTraseiroEficiencia = this.EixoTraseiroEficiencia;
            i.TotalPesoEstatico = this.TotalPesoEstatico;
            i.TotalPesoDinamico = this.TotalPesoDinamico;
            i.TotalForcaFrenagem = this.TotalForcaFrenagem;
            i.TotalEficiencia = this.TotalEficiencia;
        }
    }
}
