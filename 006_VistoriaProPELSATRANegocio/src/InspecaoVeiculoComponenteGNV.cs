/*
 * Holds one GNV system component of a vehicle inspection: its sequence number, name, serial
 * number, make and model, and certificate. It copies these between plain values, the persistence
 * entity and the UGC service type. Constructors fill it from any of these sources, and ConverteUGC
 * builds a new service object. Persiste creates a new database entity and adds it to a collection
 * the caller supplies. The only value altered on the way is a null component name, which becomes
 * an empty string when persisted.
 */
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using System.Data.Linq;
using VistoriaPro.PELSATRA.Servicos.UGC;

namespace VistoriaPro.PELSATRA.Negocio {
    public class InspecaoVeiculoComponenteGNV {

        /// <summary>
        /// Número sequencial do componente do sistema GNV
        /// </summary>
        public int NumeroComponente { get; set; }

        /// <summary>
        /// Nome do componente
        /// </summary>
        public string Componente { get; set; }

         /// <summary>
        /// Número de série do componente
        /// </summary>
        public string NumeroSerie { get; set; }

        /// <summary>
        /// Marca e modelo 
        /// </summary>
        public string MarcaModelo { get; set; }

        /// <summary>
        /// Certificado de conferência do componente do GNV
        /// </summary>
        public string CertificadoSBAC { get; set; }

        public InspecaoVeiculoComponenteGNV() {

        }
        /// <summary>
        /// Arguments map in order to number, component name, serial, make and model, and
        /// certificate.
        /// </summary>
        public InspecaoVeiculoComponenteGNV(int numero, string componente, string serie, string marca, string certificado) {
            this.NumeroComponente = numero;
            this.Componente = componente;
            this.NumeroSerie = serie;
            this.MarcaModelo = marca;
            this.CertificadoSBAC = certificado;
        }

        public InspecaoVeiculoComponenteGNV(global::VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoVeiculoComponenteGNV e) {
            this.NumeroComponente = e.NumeroComponente;
            this.Componente = e.Componente;
            this.NumeroSerie = e.NumeroSerie;
            this.MarcaModelo = e.MarcaModelo;
            this.CertificadoSBAC = e.CertificadoSBAC;
        }

        public InspecaoVeiculoComponenteGNV(VistoriaPro.PELSATRA.Servicos.UGC.InspecaoVeiculoComponenteGNV e) {
            this.NumeroComponente = e.NumeroComponente;
            this.Componente = e.Componente;
            this.NumeroSerie = e.NumeroSerie;
            this.MarcaModelo = e.MarcaModelo;
            this.CertificadoSBAC = e.CertificadoSBAC;
        }

        /// <summary>
        /// Builds a new service object on every call with the five values copied as they are.
        /// </summary>
        public VistoriaPro.PELSATRA.Servicos.UGC.InspecaoVeiculoComponenteGNV ConverteUGC() {
            VistoriaPro.PELSATRA.Servicos.UGC.InspecaoVeiculoComponenteGNV e = new VistoriaPro.PELSATRA.Servicos.UGC.InspecaoVeiculoComponenteGNV();
            e.NumeroComponente = this.NumeroComponente;
            e.Componente = this.Componente;
            e.NumeroSerie = this.NumeroSerie;
            e.MarcaModelo = this.MarcaModelo;
            e.CertificadoSBAC = this.CertificadoSBAC;
            return e;
        }

        /// <summary>
        /// Always creates and adds a new entity, so calling it twice on the same set adds two rows.
        /// The row is saved only when the data context tracking the set submits. Only Componente is
        /// replaced by an empty string when null; the other fields keep nulls.
        /// </summary>
        public void Persiste(EntitySet<global::VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoVeiculoComponenteGNV> i) {
            global::VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoVeiculoComponenteGNV comp = new global::VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoVeiculoComponenteGNV();
            comp.NumeroComponente = this.NumeroComponente;
            comp.Componente = (this.Componente ?? string.Empty);
            comp.NumeroSerie = this.NumeroSerie;
            comp.MarcaModelo = this.MarcaModelo;
            comp.CertificadoSBAC = this.CertificadoSBAC;
            i.Add(comp);
        }
    }
}
