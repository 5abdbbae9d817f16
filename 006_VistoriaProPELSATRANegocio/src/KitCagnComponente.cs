/*
 * Holds one CAGN kit component, built from a database row or a service record, and writes itself
 * back to a database row through Persiste.
 */
using VistoriaPro.PELSATRA.Negocio.Persistencia;
namespace VistoriaPro.PELSATRA.Negocio
{
	public class KitCagnComponente
	{
		/// <summary>
		/// Set only by the service constructor; instances built the other ways keep 0, which
		/// Persiste writes as the kit code.
		/// </summary>
		private readonly int _numeroKit;

		public void Persiste(Persistencia.KitCAGNComponente kc) {
			kc.CodKitCAGN = _numeroKit;
			kc.CodComponente = NumeroComponente;
			kc.Nome = Nome;
			kc.CertificadoSBAC = CertificadoSBAC;
		}

		public int NumeroComponente { get; set; }
		public string Nome { get; set; }
		public string CertificadoSBAC { get; set; }

		public KitCagnComponente() { }

		public KitCagnComponente(Persistencia.KitCAGNComponente kc) {
			NumeroComponente = kc.CodComponente;
			Nome = kc.Nome;
			CertificadoSBAC = kc.CertificadoSBAC;
		}

		public KitCagnComponente(Servicos.UGC.KitCAGNComponente kc, int codKit) {
			_numeroKit = codKit;
			NumeroComponente = kc.NumeroComponente;
			Nome = kc.Nome;
			CertificadoSBAC = kc.CertificadoSBAC;
		}
	}
}
