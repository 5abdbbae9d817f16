/*
 * Carries a categoria code and name from a fleet category row or a UGC record, and writes them
 * back onto a fleet category row together with a modalidade code.
 */
using PERSIST=VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
    using UGC=VistoriaPro.PELSATRA.Servicos.UGC;

    public class CategoriaLIT
    {
        /// <summary>
        /// Set only by the two-argument constructor. Every other constructor leaves it at 0, and
        /// Persiste then writes 0 as CodModalidadeFrota.
        /// </summary>
        private readonly int _codigoModalidade;

        public void Persiste(PERSIST.CategoriaFrota cf)
        {
            cf.CodModalidadeFrota = _codigoModalidade;
            cf.CodCategoria = this.Codigo;
            cf.Nome = Nome;
        }

        public int Codigo { get; private set; }
        public string Nome { get; private set; }

        public CategoriaLIT()
        {
        }

        public CategoriaLIT(PERSIST.CategoriaFrota cf)
        {
            Codigo = cf.CodCategoria;
            Nome = cf.Nome;
        }

        public CategoriaLIT(UGC.CategoriaLIT cf)
        {
            Codigo = cf.Codigo;
            Nome = cf.Nome;
        }

        public CategoriaLIT(UGC.CategoriaLIT kc, int codigoModalidade)
        {
            _codigoModalidade = codigoModalidade;
            Codigo = kc.Codigo;
            Nome = kc.Nome;
        }
    }
}
