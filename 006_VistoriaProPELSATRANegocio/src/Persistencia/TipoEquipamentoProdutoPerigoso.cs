/*
 * Maps dbo.TipoEquipamentoProdutoPerigoso to a standalone LINQ to SQL entity with an integer key,
 * a few text columns and one flag, and no links to other entities. Each setter writes only when
 * the new value differs from the stored one, raising PropertyChanging before the write and
 * PropertyChanged after it. As a result, assigning the same value again leaves the object
 * unchanged for any listener.
 */
#pragma warning disable 1591

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TipoEquipamentoProdutoPerigoso")]
	public class TipoEquipamentoProdutoPerigoso : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodTipoEquipamentoProdutoPerigoso;
		
		private string _Nome;
		
		private string _Descricao;
		
		private bool _RequerPlacaRENAVAM;
		
		private string _DocumentoReferencia;

    public TipoEquipamentoProdutoPerigoso()
		{
		}
		
		/// <summary>
		/// The database does not generate this key; whatever is set here, or 0 if nothing is set,
		/// is what an insert writes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTipoEquipamentoProdutoPerigoso", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodTipoEquipamentoProdutoPerigoso
		{
			get
			{
				return this._CodTipoEquipamentoProdutoPerigoso;
			}
			set
			{
				if ((this._CodTipoEquipamentoProdutoPerigoso != value))
				{
					this.SendPropertyChanging();
					this._CodTipoEquipamentoProdutoPerigoso = value;
					this.SendPropertyChanged("CodTipoEquipamentoProdutoPerigoso");
				}
			}
		}
		
		/// <summary>
		/// The mapping declares NOT NULL and at most 50 characters, but the setter rejects neither
		/// null nor longer text and leaves that to the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nome", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Nome
		{
			get
			{
				return this._Nome;
			}
			set
			{
				if ((this._Nome != value))
				{
					this.SendPropertyChanging();
					this._Nome = value;
					this.SendPropertyChanged("Nome");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descricao", DbType="VarChar(500)")]
		public string Descricao
		{
			get
			{
				return this._Descricao;
			}
			set
			{
				if ((this._Descricao != value))
				{
					this.SendPropertyChanging();
					this._Descricao = value;
					this.SendPropertyChanged("Descricao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RequerPlacaRENAVAM", DbType="Bit NOT NULL")]
		public bool RequerPlacaRENAVAM
		{
			get
			{
				return this._RequerPlacaRENAVAM;
			}
			set
			{
				// A bool cannot be null, so a new object goes into the Bit NOT NULL column as
				// false unless this is set.
				if ((this._RequerPlacaRENAVAM != value))
				{
					this.SendPropertyChanging();
					this._RequerPlacaRENAVAM = value;
					this.SendPropertyChanged("RequerPlacaRENAVAM");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentoReferencia", DbType="VarChar(50)")]
		public string DocumentoReferencia
		{
			get
			{
				return this._DocumentoReferencia;
			}
			set
			{
				if ((this._DocumentoReferencia != value))
				{
					this.SendPropertyChanging();
					this._DocumentoReferencia = value;
					this.SendPropertyChanged("DocumentoReferencia");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// PropertyChanging always carries the shared empty-name args, so listeners learn that
		/// something is about to change but not which property; only PropertyChanged names it.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
