/*
 * Kits group cameras under a name, and a kit is marked as the enabled one through Habilitado.
 * Grava replaces every kit and camera row with the list from the UGC service while carrying over
 * which kit code was enabled. Habilitar moves the enabled flag to a given kit and rewrites that
 * kit's cameras. BuscarTodos reads all kits fresh from the database on every call, and both Obter
 * overloads search its result.
 */
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
	public class KitCamera
	{
		public int CodKit { get; set; }

		public string Nome { get; set; }

		public List<Camera> Cameras { get; set; }

		public bool Habilitado { get; set; }

		public KitCamera()
		{
		}

		public KitCamera(Servicos.UGC.KitCamera c, bool habilitado = false)
		{
			CodKit = c.CodKit;
			Nome = c.Nome;
			Cameras = c.Cameras.Select(s => new Camera(s)).ToList();
			Habilitado = habilitado;
		}

		public KitCamera(VistoriaPro.PELSATRA.Negocio.Persistencia.KitCamera c)
		{
			CodKit = c.CodKit;
			Nome = c.Nome;
			Cameras = c.Cameras.Select(s => new Camera(s)).ToList();
			Habilitado = c.Habilitado;
		}

		private void Persiste(VistoriaPro.PELSATRA.Negocio.Persistencia.KitCamera c, bool habilitado = false)
		{
			c.CodKit = CodKit;
			c.Nome = Nome;
			c.Habilitado = habilitado;
			// Appends new persistence Camera entities for every camera in the kit; entries already
			// in c.Cameras stay, so HabilitarKitCamera deletes the old ones before this runs.
			c.Cameras.AddRange(Cameras.Select(s => s.Persiste()));
		}

		private void PersisteHabilitar(VistoriaPro.PELSATRA.Negocio.Persistencia.KitCamera c)
		{
			// Persiste sets the flag to its default false, so the flag is reapplied from this
			// instance afterwards.
			Persiste(c);
			c.Habilitado = Habilitado;
		}

		public override string ToString()
		{
			return Nome;
		}

		internal static KitCamera Obter(int p)
		{
			return BuscarTodos()
				.FirstOrDefault(x => x.CodKit == p);
		}

		/// <summary>
		/// All three steps use one data context and one SubmitChanges, so clearing the old flag,
		/// deleting the kit's cameras and adding them back are submitted together.
		/// </summary>
		public static void Habilitar(KitCamera kitCamera)
		{
			using (VistoriaProDataContext db = new VistoriaProDataContext())
			{
				DesabilitarKitCamera(db, kitCamera.CodKit);
				HabilitarKitCamera(db, kitCamera);

				db.SubmitChanges();
			}
		}

		private static void HabilitarKitCamera(VistoriaProDataContext db, KitCamera kitCamera)
		{
			VistoriaPro.PELSATRA.Negocio.Persistencia.KitCamera persistencia = db.KitCameras.FirstOrDefault(f => f.CodKit == kitCamera.CodKit);
			db.Cameras.DeleteAllOnSubmit(persistencia.Cameras);

			kitCamera.Habilitado = true;
			kitCamera.PersisteHabilitar(persistencia);
		}

		private static void DesabilitarKitCamera(VistoriaProDataContext db, int codKit)
		{
			VistoriaPro.PELSATRA.Negocio.Persistencia.KitCamera kit = db.KitCameras.FirstOrDefault(f => f.Habilitado == true);
			// Skipped when the enabled kit is the same one, since HabilitarKitCamera sets it to
			// true anyway.
			if (kit != null && kit.CodKit != codKit)
			{
				kit.Habilitado = false;
			}
		}

		public static KitCamera Obter()
		{
			return BuscarTodos()
				.FirstOrDefault(x => x.Habilitado == true);
		}

		public static List<KitCamera> BuscarTodos()
		{
			List<KitCamera> lstRetorno = new List<KitCamera>();
			using (VistoriaProDataContext db = new VistoriaProDataContext())
			{
				var query = db.KitCameras.OrderBy(e => e.Nome);
				query = query.OrderBy(item => item.Nome);

				lstRetorno.AddRange(from item in query
									select new KitCamera(item));
			}

			return lstRetorno;
		}

		static public void Grava(Servicos.UGC.KitCamera[] ugcKitCameras)
		{
			if (ugcKitCameras != null)
			{
				using (VistoriaProDataContext db = new VistoriaProDataContext())
				{
					// Read before the deletes so the enabled state survives the full replacement;
					// if the new list has no kit with this code, no kit ends up enabled.
					int? codKitHabilitado =
						db.KitCameras.FirstOrDefault(f => f.Habilitado == true)?.CodKit;

					// Deletes are only queued; they reach the database with the inserts in the
					// single SubmitChanges in InserirListaKit. An empty array therefore clears
					// both tables.
					db.Cameras.DeleteAllOnSubmit(db.Cameras);
					db.KitCameras.DeleteAllOnSubmit(db.KitCameras);

					InserirListaKit(db, ugcKitCameras, codKitHabilitado);
				}
			}
		}

        private static void InserirListaKit(VistoriaProDataContext db, Servicos.UGC.KitCamera[] ugcKitCameras, int? codKitHabilitado)
        {
            foreach (Servicos.UGC.KitCamera ugcKitCamera in ugcKitCameras)
            {
                GravarKit(db, ugcKitCamera, codKitHabilitado);
            }
            db.SubmitChanges();
        }

        private static void GravarKit(VistoriaProDataContext db, Servicos.UGC.KitCamera ugcKitCamera, int? codKitHabilitado)
        {
            bool habilitado = codKitHabilitado.HasValue && ugcKitCamera.CodKit == codKitHabilitado.Value;

            KitCamera kitCamera = new KitCamera(ugcKitCamera, habilitado);

            kitCamera.Persiste(InserirNovoKit(db), habilitado);
        }

        private static VistoriaPro.PELSATRA.Negocio.Persistencia.KitCamera InserirNovoKit(VistoriaProDataContext db)
        {
            var kit = new VistoriaPro.PELSATRA.Negocio.Persistencia.KitCamera();
            db.KitCameras.InsertOnSubmit(kit);
            return kit;
        }
    }
}
