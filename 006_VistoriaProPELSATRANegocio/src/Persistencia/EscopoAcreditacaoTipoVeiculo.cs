/*
 * Maps one row of dbo.EscopoAcreditacaoTipoVeiculo, which links an accreditation scope to a
 * vehicle type through a two-column primary key. CodEscopoAcreditacao and CodTipoVeiculo each pair
 * with an EntityRef to the related object. Assigning the object updates the key and keeps each
 * parent's EscopoAcreditacaoTipoVeiculos collection in step. A raw key cannot be changed once its
 * reference is loaded or assigned. Setters raise PropertyChanging first and PropertyChanged after
 * writing, which lets a DataContext track the row.
 */
namespace VistoriaPro.PELSATRA.Negocio.Persistencia {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EscopoAcreditacaoTipoVeiculo")]
	public class EscopoAcreditacaoTipoVeiculo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance shared across the type, because the changing event never carries a property
		/// name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodEscopoAcreditacao;
		
		private int _CodTipoVeiculo;
		
		private EntityRef<EscopoAcreditacao> _EscopoAcreditacao;
		
		private EntityRef<TipoVeiculo> _TipoVeiculo;
		
		public EscopoAcreditacaoTipoVeiculo()
		{
			// Both references start empty, with no loaded or assigned value, so the key columns
			// can be filled directly, for example when LINQ to SQL materializes a row.
			this._EscopoAcreditacao = default(EntityRef<EscopoAcreditacao>);
			this._TipoVeiculo = default(EntityRef<TipoVeiculo>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodEscopoAcreditacao", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodEscopoAcreditacao
		{
			get
			{
				return this._CodEscopoAcreditacao;
			}
			set
			{
				if ((this._CodEscopoAcreditacao != value))
				{
					// When TipoVeiculo or EscopoAcreditacao already holds an object, its key can
					// only change by assigning another object. A direct change throws
					// ForeignKeyReferenceAlreadyHasValueException rather than leave key and
					// reference disagreeing.
					if (this._EscopoAcreditacao.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodEscopoAcreditacao = value;
					this.SendPropertyChanged("CodEscopoAcreditacao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTipoVeiculo", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodTipoVeiculo
		{
			get
			{
				return this._CodTipoVeiculo;
			}
			set
			{
				if ((this._CodTipoVeiculo != value))
				{
					if (this._TipoVeiculo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodTipoVeiculo = value;
					this.SendPropertyChanged("CodTipoVeiculo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="EscopoAcreditacao_EscopoAcreditacaoTipoVeiculo", Storage="_EscopoAcreditacao", ThisKey="CodEscopoAcreditacao", OtherKey="CodEscopoAcreditacao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public EscopoAcreditacao EscopoAcreditacao
		{
			get
			{
				return this._EscopoAcreditacao.Entity;
			}
			set
			{
				EscopoAcreditacao previousValue = this._EscopoAcreditacao.Entity;
				// Runs on a real change, or on the first assignment even if the value matches, for
				// example null on a new row, so the reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._EscopoAcreditacao.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Nulling the stored entity before removing this row from the old parent
						// stops a callback from that collection, which would assign null here
						// again, from doing more work: it finds previous and new values both null.
						this._EscopoAcreditacao.Entity = null;
						previousValue.EscopoAcreditacaoTipoVeiculos.Remove(this);
					}
					this._EscopoAcreditacao.Entity = value;
					if ((value != null))
					{
						// Adding to the new parent's collection comes before the key copy.
						// Example: a scope with CodEscopoAcreditacao 12 gives this row
						// CodEscopoAcreditacao 12.
						value.EscopoAcreditacaoTipoVeiculos.Add(this);
						this._CodEscopoAcreditacao = value.CodEscopoAcreditacao;
					}
					else
					{
						// With DeleteOnNull set, a row whose EscopoAcreditacao is cleared is
						// deleted by LINQ to SQL on submit; the key becomes 0.
						this._CodEscopoAcreditacao = default(int);
					}
					this.SendPropertyChanged("EscopoAcreditacao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TipoVeiculo_EscopoAcreditacaoTipoVeiculo", Storage="_TipoVeiculo", ThisKey="CodTipoVeiculo", OtherKey="CodTipoVeiculo", IsForeignKey=true)]
		public TipoVeiculo TipoVeiculo
		{
			get
			{
				return this._TipoVeiculo.Entity;
			}
			set
			{
				TipoVeiculo previousValue = this._TipoVeiculo.Entity;
				// Same flow as the scope reference. This association has no DeleteOnNull, so
				// assigning null detaches the vehicle type and sets CodTipoVeiculo to 0 without
				// deleting the row.
				if (((previousValue != value) 
							|| (this._TipoVeiculo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TipoVeiculo.Entity = null;
						previousValue.EscopoAcreditacaoTipoVeiculos.Remove(this);
					}
					this._TipoVeiculo.Entity = value;
					if ((value != null))
					{
						value.EscopoAcreditacaoTipoVeiculos.Add(this);
						this._CodTipoVeiculo = value.CodTipoVeiculo;
					}
					else
					{
						this._CodTipoVeiculo = default(int);
					}
					this.SendPropertyChanged("TipoVeiculo");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates new args per call because the property name differs for each caller.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
