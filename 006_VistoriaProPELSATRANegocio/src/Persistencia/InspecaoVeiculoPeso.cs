/*
 * Maps one row of dbo.InspecaoVeiculoPesos to a LINQ to SQL entity: axle and wheel counts, vehicle
 * dimensions and two per-axle weight texts. The entity is tied one-to-one to an Inspecao through a
 * shared CodInspecao. Column setters skip equal values and otherwise bracket the write with
 * PropertyChanging and PropertyChanged for change tracking. The Inspecao setter keeps both ends
 * and the key field in step. Once that association is loaded or assigned, the key can no longer be
 * set directly.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;


namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	/// <summary>
	/// The class name is singular while the mapped table name is plural.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoVeiculoPesos")]
	public class InspecaoVeiculoPeso : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared instance: every PropertyChanging event from this class carries an empty property
		/// name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key and also the key of the parent Inspecao; the Inspecao setter writes it
		/// directly.
		/// </summary>
		private int _CodInspecao;
		
		/// <summary>
		/// Every measurement field is nullable, so a row can be saved with only some of them
		/// filled.
		/// </summary>
		private System.Nullable<int> _QuantidadeEixos;
		
		private System.Nullable<int> _QuantidadeRodas;
		
		/// <summary>
		/// Decimal(9,2) allows seven digits before the point and two after, up to 9999999.99; this
		/// class checks neither range nor scale.
		/// </summary>
		private System.Nullable<decimal> _EixosMotrizes;
		
		private System.Nullable<decimal> _DistanciaEntreEixos;
		
		private System.Nullable<decimal> _ComprimentoTotalExterno;
		
		private System.Nullable<decimal> _LarguraExterna;
		
		private System.Nullable<decimal> _AlturaVeiculo;
		
		private System.Nullable<decimal> _BalancoDianteiro;
		
		private System.Nullable<decimal> _BalancoTraseiro;
		
		private System.Nullable<decimal> _AlturaLivreSolo;
		
		/// <summary>
		/// The 20-character limit lives only in the mapping; setters do not check length.
		/// </summary>
		private string _DistribuicaoPesoPorEixo;
		
		private string _PesoAdmissivelPorEixo;

		/// <summary>
		/// Starts unloaded, with HasLoadedOrAssignedValue false, until a query loads it or the
		/// Inspecao setter assigns it.
		/// </summary>
		private EntityRef<Inspecao> _Inspecao;
		
		public InspecaoVeiculoPeso()
		{
			this._Inspecao = default(EntityRef<Inspecao>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodInspecao", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodInspecao
		{
			get
			{
				return this._CodInspecao;
			}
			set
			{
				// An equal value returns early without events.
				if ((this._CodInspecao != value))
				{
					// After Inspecao is loaded or assigned, the key must change through that
					// association; a direct write throws so key and reference stay consistent.
					if (this._Inspecao.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// PropertyChanging comes before the write so the tracker can keep the original
					// value.
					this.SendPropertyChanging();
					this._CodInspecao = value;
					this.SendPropertyChanged("CodInspecao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuantidadeEixos", DbType="Int")]
		public System.Nullable<int> QuantidadeEixos
		{
			get
			{
				return this._QuantidadeEixos;
			}
			set
			{
				// Nullable inequality treats null to null as no change and null to 3 as a change.
				if ((this._QuantidadeEixos != value))
				{
					this.SendPropertyChanging();
					this._QuantidadeEixos = value;
					this.SendPropertyChanged("QuantidadeEixos");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuantidadeRodas", DbType="Int")]
		public System.Nullable<int> QuantidadeRodas
		{
			get
			{
				return this._QuantidadeRodas;
			}
			set
			{
				if ((this._QuantidadeRodas != value))
				{
					this.SendPropertyChanging();
					this._QuantidadeRodas = value;
					this.SendPropertyChanged("QuantidadeRodas");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EixosMotrizes", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> EixosMotrizes
		{
			get
			{
				return this._EixosMotrizes;
			}
			set
			{
				// Decimal comparison is by value, so 2.0 and 2.00 are equal and raise no events.
				if ((this._EixosMotrizes != value))
				{
					this.SendPropertyChanging();
					this._EixosMotrizes = value;
					this.SendPropertyChanged("EixosMotrizes");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DistanciaEntreEixos", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> DistanciaEntreEixos
		{
			get
			{
				return this._DistanciaEntreEixos;
			}
			set
			{
				if ((this._DistanciaEntreEixos != value))
				{
					this.SendPropertyChanging();
					this._DistanciaEntreEixos = value;
					this.SendPropertyChanged("DistanciaEntreEixos");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ComprimentoTotalExterno", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> ComprimentoTotalExterno
		{
			get
			{
				return this._ComprimentoTotalExterno;
			}
			set
			{
				if ((this._ComprimentoTotalExterno != value))
				{
					this.SendPropertyChanging();
					this._ComprimentoTotalExterno = value;
					this.SendPropertyChanged("ComprimentoTotalExterno");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LarguraExterna", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> LarguraExterna
		{
			get
			{
				return this._LarguraExterna;
			}
			set
			{
				if ((this._LarguraExterna != value))
				{
					this.SendPropertyChanging();
					this._LarguraExterna = value;
					this.SendPropertyChanged("LarguraExterna");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlturaVeiculo", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> AlturaVeiculo
		{
			get
			{
				return this._AlturaVeiculo;
			}
			set
			{
				if ((this._AlturaVeiculo != value))
				{
					this.SendPropertyChanging();
					this._AlturaVeiculo = value;
					this.SendPropertyChanged("AlturaVeiculo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalancoDianteiro", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> BalancoDianteiro
		{
			get
			{
				return this._BalancoDianteiro;
			}
			set
			{
				if ((this._BalancoDianteiro != value))
				{
					this.SendPropertyChanging();
					this._BalancoDianteiro = value;
					this.SendPropertyChanged("BalancoDianteiro");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalancoTraseiro", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> BalancoTraseiro
		{
			get
			{
				return this._BalancoTraseiro;
			}
			set
			{
				if ((this._BalancoTraseiro != value))
				{
					this.SendPropertyChanging();
					this._BalancoTraseiro = value;
					this.SendPropertyChanged("BalancoTraseiro");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlturaLivreSolo", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> AlturaLivreSolo
		{
			get
			{
				return this._AlturaLivreSolo;
			}
			set
			{
				if ((this._AlturaLivreSolo != value))
				{
					this.SendPropertyChanging();
					this._AlturaLivreSolo = value;
					this.SendPropertyChanged("AlturaLivreSolo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DistribuicaoPesoPorEixo", DbType="VarChar(20)")]
		public string DistribuicaoPesoPorEixo
		{
			get
			{
				return this._DistribuicaoPesoPorEixo;
			}
			set
			{
				// String inequality compares contents, not instances.
				if ((this._DistribuicaoPesoPorEixo != value))
				{
					this.SendPropertyChanging();
					this._DistribuicaoPesoPorEixo = value;
					this.SendPropertyChanged("DistribuicaoPesoPorEixo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PesoAdmissivelPorEixo", DbType="VarChar(20)")]
		public string PesoAdmissivelPorEixo
		{
			get
			{
				return this._PesoAdmissivelPorEixo;
			}
			set
			{
				if ((this._PesoAdmissivelPorEixo != value))
				{
					this.SendPropertyChanging();
					this._PesoAdmissivelPorEixo = value;
					this.SendPropertyChanged("PesoAdmissivelPorEixo");
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull makes LINQ to SQL delete this row at submit when the Inspecao reference is
		/// set to null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoVeiculoPeso", Storage="_Inspecao", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Inspecao Inspecao
		{
			get
			{
				return this._Inspecao.Entity;
			}
			set
			{
				Inspecao previousValue = this._Inspecao.Entity;
				// Proceeds when the target changes or was never loaded or assigned, so a first
				// assignment always syncs the key.
				if (((previousValue != value) 
							|| (this._Inspecao.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The local reference is cleared before the old parent's reference, so a
						// re-entrant call with null finds nothing left to undo.
						this._Inspecao.Entity = null;
						previousValue.InspecaoVeiculoPeso = null;
					}
					this._Inspecao.Entity = value;
					if ((value != null))
					{
						// The parent points back here, then its key is copied past the throwing
						// setter, e.g. an Inspecao with CodInspecao 42 gives _CodInspecao 42.
						value.InspecaoVeiculoPeso = this;
						this._CodInspecao = value.CodInspecao;
					}
					else
					{
						// The key falls to 0, and DeleteOnNull schedules the row for deletion at
						// submit.
						this._CodInspecao = default(int);
					}
					this.SendPropertyChanged("Inspecao");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Runs before each write; without subscribers it does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Runs after each write and names the property that changed.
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
