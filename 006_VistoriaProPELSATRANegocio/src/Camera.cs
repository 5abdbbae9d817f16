/*
 * Camera entities loaded from the database or built from UGC service objects, with the stored
 * address split into host and port. Endereco strips an optional scheme prefix and credentials,
 * then splits on colons, and Ip and Porta read that result. BuscarTodos loads all rows once into
 * the static _todos list and Obter searches that list, so rows changed later are not seen by this
 * process.
 */
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
	public class Camera
	{
		public int CodCamera { get; set; }

		public string Descricao { get; set; }

		public string EnderecoIP { get; set; }

		public string DescricaoCombo
		{
			get
			{
				return Descricao + " - " + EnderecoIP;
			}
		}

		private string[] Endereco
		{
			get
			{
				string end = EnderecoIP;
				if (end.Contains("//"))
					end = EnderecoIP.Split('/')[2];

				if (end.Contains('@'))
					end = end.Split('@')[1];

				return end.Split(':');
			}
		}

		public string Ip
		{
			get
			{
				return Endereco[0];
			}
		}

		public int Porta
		{
			get
			{
				var porta = Endereco.Length > 1 ? Endereco[1] : null;
				int _porta;
				// A bare host such as "cam1" has no port element, so porta is null, TryParse fails
				// and NegocioException is thrown.
				if (int.TryParse(porta, out _porta))
					return _porta;
				else
					throw new Uteis.exception.NegocioException("Porta da câmera inválida");
			}
		}

		public Camera()
		{
		}

		public Camera(Servicos.UGC.Camera c)
		{
			CodCamera = c.CodCamera;
			Descricao = c.Descricao;
			EnderecoIP = c.EnderecoIP;
		}

		public Camera(VistoriaPro.PELSATRA.Negocio.Persistencia.Camera c)
		{
			CodCamera = c.CodCamera;
			Descricao = c.Descricao;
			EnderecoIP = c.EnderecoIP;
		}

		public VistoriaPro.PELSATRA.Negocio.Persistencia.Camera Persiste()
		{
			VistoriaPro.PELSATRA.Negocio.Persistencia.Camera c = new VistoriaPro.PELSATRA.Negocio.Persistencia.Camera();
			c.CodCamera = CodCamera;
			c.Descricao = Descricao;
			c.EnderecoIP = EnderecoIP;

			return c;
		}

		public override string ToString()
		{
			return Descricao;
		}

		static private List<Camera> _todos = null;

		internal static Camera Obter(int p)
		{
			return BuscarTodos()
				.FirstOrDefault(x => x.CodCamera == p);
		}

		public static List<Camera> BuscarTodos()
		{
			List<Camera> cameras;
			// Later calls return this same list instance.
			if (_todos == null)
			{
				cameras = new List<Camera>();
				using (VistoriaProDataContext db = new VistoriaProDataContext())
				{
					var query = db.Cameras.OrderBy(e => e.Descricao);
					query = query.OrderBy(item => item.Descricao);

					cameras.AddRange(from item in query
										 select new Camera(item));
				}

				_todos = cameras;
			}

			return _todos;
		}
	}
}
