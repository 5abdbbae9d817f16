/*
 * Mirrors CAGN kits and their components between the UGC service, the database and a static
 * in-memory list. BuscarTodos reads all kits once, ordered by code, building each kit together
 * with its stored components. Grava upserts each service kit through Persiste, then upserts its
 * components through KitCagnComponente. It submits everything at once and clears the list so the
 * next read reloads it.
 */
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Servicos.UGC;
namespace VistoriaPro.PELSATRA.Negocio
{
	public class KitCagn
	{
		/// <summary>
		/// Cache for BuscarTodos; null until the first load and again after each Grava.
		/// </summary>
		private static List<KitCagn> _todos = null;

		public int Codigo { get; set; }
		public int Ano { get; set; }
		public string Empresa { get; set; }
		public string CNPJ { get; set; }
		public string NomeKit { get; set; }
		public string FabricanteRedutorPressao { get; set; }
		public string Caracteristica { get; set; }
		public System.Collections.Generic.List<KitCagnComponente> Componentes { get; set; }

		public KitCagn() { }

		/// <summary>
		/// Componentes stays null here; Grava writes the components from the service record
		/// directly.
		/// </summary>
		private KitCagn(Servicos.UGC.KitCAGN k) {
			Codigo = k.Codigo;
			NomeKit = k.NomeKit;
			Ano = k.Ano;
			Empresa = k.Empresa;
			FabricanteRedutorPressao = k.FabricanteRedutorPressao;
			CNPJ = k.CNPJ;
			Caracteristica = k.Caracteristica;
		}

		private KitCagn(Persistencia.KitCAGN k) {
			Codigo = k.CodKitCAGN;
			Ano = k.Ano;
			Empresa = k.Empresa;
			CNPJ = k.CNPJ;
			NomeKit = k.NomeKit;
			FabricanteRedutorPressao = k.FabricanteRedutorPressao;
			Caracteristica = k.Caracteristica;

			// Built from the kit's component relation, so a kit read from the database has a list,
			// empty when it has no components.
			Componentes = new System.Collections.Generic.List<KitCagnComponente>();
			foreach (Persistencia.KitCAGNComponente kcp in k.KitCAGNComponentes) {
				Componentes.Add(new KitCagnComponente(kcp));
			}
		}

		/// <summary>
		/// Writes only the kit's own columns; components are saved separately in Grava.
		/// </summary>
		private void Persiste(Persistencia.KitCAGN k) {
			k.CodKitCAGN = Codigo;
			k.Ano = Ano;
			k.Empresa = Empresa;
			k.CNPJ = CNPJ;
			k.NomeKit = NomeKit;
			k.FabricanteRedutorPressao = FabricanteRedutorPressao;
			k.Caracteristica = Caracteristica;
		}

		public override string ToString() {
			return NomeKit;
		}

		public static List<KitCagn> BuscarTodos() {
			if (_todos == null) {
				var todos = new List<KitCagn>();
				using (var context = new VistoriaProDataContext()) {
					var descs = from k in context.KitCAGNs
								orderby k.CodKitCAGN
								select k;
					// The query runs as this loop iterates inside the using block, and each
					// constructor reads that kit's components while the context is still open.
					foreach (Persistencia.KitCAGN k in descs) {
						todos.Add(new KitCagn(k));
					}
				}
				_todos = todos;
			}
			return _todos;
		}

		public static void Grava(Servicos.UGC.KitCAGN[] kits) {
			if (kits != null) {
				using (var context = new VistoriaProDataContext()) {
					foreach (Servicos.UGC.KitCAGN k in kits) {
						// Lookup by kit code; for a new kit the key is set before queuing the
						// insert, and Persiste later writes the same value again.
						Persistencia.KitCAGN bd = context.KitCAGNs.FirstOrDefault(x => x.CodKitCAGN == k.Codigo);
						KitCagn kit = new KitCagn(k);
						if (bd == null) {
							bd = new Persistencia.KitCAGN();
							bd.CodKitCAGN = kit.Codigo;
							context.KitCAGNs.InsertOnSubmit(bd);
						}
						kit.Persiste(bd);
						foreach (Servicos.UGC.KitCAGNComponente kc in k.Componentes) {
							// Components are matched by component number within this kit, through
							// the kit entity's relation.
							Persistencia.KitCAGNComponente bdc = bd.KitCAGNComponentes.FirstOrDefault(x => x.CodComponente == kc.NumeroComponente && x.CodKitCAGN == k.Codigo);
							if (bdc == null) {
								bdc = new Persistencia.KitCAGNComponente();
								context.KitCAGNComponentes.InsertOnSubmit(bdc);
							}
							// Passing the kit code lets the component write its own CodKitCAGN,
							// tying the row to this kit.
							new KitCagnComponente(kc, k.Codigo).Persiste(bdc);
						}
					}
                    // One submit covers all kits and components; the cache is cleared only if it
                    // does not throw.
                    context.SubmitChanges();
                    _todos = null;
				}
			}
		}
	}
}
