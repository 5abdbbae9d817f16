using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
	/// <summary>
	/// Item de Vistoria
	/// </summary>
	public class ItemVistoria
	{
		#region Constructors (2) 

		/// <summary>
		/// Construtor vazio
		/// </summary>
		public ItemVistoria() { }

		/// <summary>
		/// Construtor a partir de um registro do banco
		/// </summary>
		/// <param name="c"></param>
		internal ItemVistoria(Persistencia.ItemVistoria c)
		{
			Codigo = c.CodItemVistoria;
			Descricao = c.Descricao;
			Ativo = c.Ativo;

			// Both lists are filled only by this constructor; an item built from the service or
			// the empty constructor leaves them null.
			Condicoes = new List<CondicaoVistoria>();
			GruposTipoVeiculo = new List<GrupoTipoVeiculo>();
			
            foreach (Persistencia.CondicaoVistoria cond in c.CondicaoVistorias)
			{
				Condicoes.Add(new CondicaoVistoria(cond));
			}

			// Uses the cached GrupoTipoVeiculo instances so reference comparisons elsewhere match.
			// First throws if a linked code is missing from the cache, for example when the cache
			// was filled before the vehicle-type groups were synced.
			foreach (var grupoTipoVeiculo in c.ItemVistoriaGrupoTipoVeiculos)
			{
				GruposTipoVeiculo.Add(GrupoTipoVeiculo.BuscarTodos().First(x => x.Codigo == grupoTipoVeiculo.CodGrupoTipoVeiculo));
			}
		}

		/// <summary>
		/// Construtor a partir de um webservice
		/// </summary>
		/// <param name="c"></param>
		public ItemVistoria(Servicos.UGC.ItemVistoria c)
		{
			Codigo = c.Codigo;
			Descricao = c.Descricao;
			Ativo = c.Ativo;
		}
		#endregion Constructors 

		#region Properties (5) 

		/// <summary>
		/// Se esta ativo
		/// </summary>
		public bool Ativo { get; set; }

		/// <summary>
		/// Codigo do Item
		/// </summary>
		public int Codigo { get; set; }

		/// <summary>
		/// Codigo a ser exibido
		/// </summary>
		public int CodigoExibicao
		{
			get { return this.Codigo; }
		}

		/// <summary>
		/// Condições permitidas
		/// </summary>
		public List<CondicaoVistoria> Condicoes { get; set; }

		/// <summary>
		/// Descrição do Item
		/// </summary>
		public string Descricao { get; set; }

		/// <summary>
		/// Grupos que devem ser vistoriados para este item
		/// </summary>
		public List<GrupoTipoVeiculo> GruposTipoVeiculo { get; set; }
		#endregion Properties 

		#region Methods (2) 

		//Public Methods (1) 

		/// <summary>
		/// Descrição do Item
		/// </summary>
		/// <returns>Descrição</returns>
		public override string ToString()
		{
			return Descricao;
		}

		//Internal Methods (1) 

		/// <summary>
		/// Salvar o item de vistoria
		/// </summary>
		/// <param name="i">Item que será salvo</param>
		/// <param name="codGrupoVistoria">Código do Grupo de Vistoria desse item</param>
		internal void Persiste(Persistencia.ItemVistoria i, int codGrupoVistoria)
		{
			i.CodGrupoVistoria = codGrupoVistoria;
			i.CodItemVistoria = Codigo;
			i.Descricao = Descricao;
			i.Ativo = Ativo;
		}
		#endregion Methods 
	}
}
