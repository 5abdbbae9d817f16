/*
 * Holds a vehicle's CITV inspection data and copies the same seven fields between the persistence
 * entity and the UGC service type. Two constructors fill it from either source, ConverteUGC builds
 * a new service object from it, and Persiste writes its values back onto a persistence entity. No
 * field is converted or checked, so nulls and empty strings pass through unchanged in every
 * direction.
 */
using System;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Servicos.UGC;

namespace VistoriaPro.PELSATRA.Negocio {
    public class InspecaoCITV {

        public int NumeroCITV { get; set; }

        public string TipoEixo { get; set; }

        public string ClasseServico { get; set; }

        public string ClasseCarga { get; set; }

        public string TipoCaixa { get; set; }

        public String LimitadorVelocidadeMarca { get; set; }

        /// <summary>
        /// Número de série do limitador de velocidade
        /// </summary>
        public String LimitadorVelocidadeNumero { get; set; }

        public InspecaoCITV() { }

        /// <summary>
        /// Copies field by field from the database entity. A null argument throws
        /// NullReferenceException on the first read.
        /// </summary>
        public InspecaoCITV(global::VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoCITV i) {
            this.NumeroCITV = i.NumeroCITV;
            this.TipoEixo = i.TipoEixo;
            this.ClasseServico = i.ClasseServico;
            this.ClasseCarga = i.ClasseCarga;
            this.TipoCaixa = i.TipoCaixa;
            this.LimitadorVelocidadeMarca = i.LimitadorVelocidadeMarca;
            this.LimitadorVelocidadeNumero = i.LimitadorVelocidadeNumero;
        }

        public InspecaoCITV(VistoriaPro.PELSATRA.Servicos.UGC.InspecaoCITV i) {
            this.NumeroCITV = i.NumeroCITV;
            this.TipoEixo = i.TipoEixo;
            this.ClasseServico = i.ClasseServico;
            this.ClasseCarga = i.ClasseCarga;
            this.TipoCaixa = i.TipoCaixa;
            this.LimitadorVelocidadeMarca = i.LimitadorVelocidadeMarca;
            this.LimitadorVelocidadeNumero = i.LimitadorVelocidadeNumero;
        }

        /// <summary>
        /// Returns a new service object on each call, so later changes to this instance do not
        /// reach an object already returned.
        /// </summary>
        public VistoriaPro.PELSATRA.Servicos.UGC.InspecaoCITV ConverteUGC() {
            VistoriaPro.PELSATRA.Servicos.UGC.InspecaoCITV c = new VistoriaPro.PELSATRA.Servicos.UGC.InspecaoCITV();
            c.NumeroCITV = this.NumeroCITV;
            c.TipoEixo = this.TipoEixo;
            c.ClasseServico = this.ClasseServico;
            c.ClasseCarga = this.ClasseCarga;
            c.TipoCaixa = this.TipoCaixa;
            c.LimitadorVelocidadeMarca = this.LimitadorVelocidadeMarca;
            c.LimitadorVelocidadeNumero = this.LimitadorVelocidadeNumero;
            return c;
        }

        /// <summary>
        /// Overwrites the fields of the entity the caller passes in rather than creating one.
        /// Nothing is submitted here, so the change is saved only if that entity's data context
        /// later submits.
        /// </summary>
        public void Persiste(global::VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoCITV s) {
            s.NumeroCITV = this.NumeroCITV ;
            s.TipoEixo = this.TipoEixo ;
            s.ClasseServico = this.ClasseServico;
            s.ClasseCarga = this.ClasseCarga;
            s.TipoCaixa = this.TipoCaixa;
            s.LimitadorVelocidadeMarca = this.LimitadorVelocidadeMarca;
            s.LimitadorVelocidadeNumero = this.LimitadorVelocidadeNumero;
        }
    }
}
