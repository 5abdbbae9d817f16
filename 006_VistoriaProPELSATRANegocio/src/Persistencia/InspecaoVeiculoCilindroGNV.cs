/*
 * Maps one row of dbo.InspecaoVeiculoCilindroGNV as a LINQ to SQL entity, keyed by CodInspecao
 * plus NumeroSerie and tied to a parent InspecaoVeiculoGNV through CodInspecao. Each property
 * setter does nothing when the value is unchanged; otherwise it raises PropertyChanging, stores
 * the value, then raises PropertyChanged with the property name, so a change tracker can see every
 * edit. The parent property keeps both sides of the link in step by moving this object between the
 * parents' InspecaoVeiculoCilindroGNVs collections and copying the parent's key.
 */
namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoVeiculoCilindroGNV")]
	public class InspecaoVeiculoCilindroGNV : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance, so PropertyChanging never says which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodInspecao;
		
		private string _NumeroSerie;
		
		private string _MarcaFabricante;
		
		private System.DateTime _DataFabricacao;
		
		private System.Nullable<System.DateTime> _DataRequalificacao;
		
		private System.DateTime _DataProximaRequalificacao;
		
		private decimal _CapacidadeVolumetrica;
		
		private string _CertificadoSBAC;
		
		/// <summary>
		/// Starts as the default struct, meaning no parent has been loaded or assigned yet.
		/// </summary>
		private EntityRef<InspecaoVeiculoGNV> _InspecaoVeiculoGNV;
		
		#region Construtores
		public InspecaoVeiculoCilindroGNV()
		{
			this._InspecaoVeiculoGNV = default(EntityRef<InspecaoVeiculoGNV>);
		}
		#endregion
		
		/// <summary>
		/// Forms a composite primary key together with NumeroSerie.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodInspecao", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodInspecao
		{
			get
			{
				return this._CodInspecao;
			}
			set
			{
				if ((this._CodInspecao != value))
				{
					// Once a parent is loaded or assigned, the key is taken from that parent, so
					// changing it directly throws; change the InspecaoVeiculoGNV property instead.
					if (this._InspecaoVeiculoGNV.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// The changing notice comes before the write, so a listener can still read the
					// old value.
					this.SendPropertyChanging();
					this._CodInspecao = value;
					this.SendPropertyChanged("CodInspecao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroSerie", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string NumeroSerie
		{
			get
			{
				return this._NumeroSerie;
			}
			set
			{
				if ((this._NumeroSerie != value))
				{
					this.SendPropertyChanging();
					this._NumeroSerie = value;
					this.SendPropertyChanged("NumeroSerie");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MarcaFabricante", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string MarcaFabricante
		{
			get
			{
				return this._MarcaFabricante;
			}
			set
			{
				if ((this._MarcaFabricante != value))
				{
					this.SendPropertyChanging();
					this._MarcaFabricante = value;
					this.SendPropertyChanged("MarcaFabricante");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataFabricacao", DbType="DateTime NOT NULL")]
		public System.DateTime DataFabricacao
		{
			get
			{
				return this._DataFabricacao;
			}
			set
			{
				if ((this._DataFabricacao != value))
				{
					this.SendPropertyChanging();
					this._DataFabricacao = value;
					this.SendPropertyChanged("DataFabricacao");
				}
			}
		}
		
		/// <summary>
		/// The only nullable column here; a null value is stored as NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataRequalificacao", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataRequalificacao
		{
			get
			{
				return this._DataRequalificacao;
			}
			set
			{
				if ((this._DataRequalificacao != value))
				{
					this.SendPropertyChanging();
					this._DataRequalificacao = value;
					this.SendPropertyChanged("DataRequalificacao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataProximaRequalificacao", DbType="DateTime NOT NULL")]
		public System.DateTime DataProximaRequalificacao
		{
			get
			{
				return this._DataProximaRequalificacao;
			}
			set
			{
				if ((this._DataProximaRequalificacao != value))
				{
					this.SendPropertyChanging();
					this._DataProximaRequalificacao = value;
					this.SendPropertyChanged("DataProximaRequalificacao");
				}
			}
		}
		
		/// <summary>
		/// Decimal(9,2) holds up to seven digits before the point and two after it, for example
		/// 12345.67.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CapacidadeVolumetrica", DbType="Decimal(9,2) NOT NULL")]
		public decimal CapacidadeVolumetrica
		{
			get
			{
				return this._CapacidadeVolumetrica;
			}
			set
			{
				if ((this._CapacidadeVolumetrica != value))
				{
					this.SendPropertyChanging();
					this._CapacidadeVolumetrica = value;
					this.SendPropertyChanged("CapacidadeVolumetrica");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CertificadoSBAC", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string CertificadoSBAC
		{
			get
			{
				return this._CertificadoSBAC;
			}
			set
			{
				if ((this._CertificadoSBAC != value))
				{
					this.SendPropertyChanging();
					this._CertificadoSBAC = value;
					this.SendPropertyChanged("CertificadoSBAC");
				}
			}
		}
		
		/// <summary>
		/// With DeleteOnNull, setting the parent to null marks this row for deletion rather than
		/// leaving it without a parent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InspecaoVeiculoGNV_InspecaoVeiculoCilindroGNV", Storage="_InspecaoVeiculoGNV", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public InspecaoVeiculoGNV InspecaoVeiculoGNV
		{
			get
			{
				return this._InspecaoVeiculoGNV.Entity;
			}
			set
			{
				InspecaoVeiculoGNV previousValue = this._InspecaoVeiculoGNV.Entity;
				// The second test lets an assignment run even when it equals the current value, as
				// long as nothing has been loaded or assigned yet, so the first assignment is
				// always recorded.
				if (((previousValue != value) 
							|| (this._InspecaoVeiculoGNV.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before the old parent's collection drops this object, so the
						// reference no longer points at that parent during the removal.
						this._InspecaoVeiculoGNV.Entity = null;
						previousValue.InspecaoVeiculoCilindroGNVs.Remove(this);
					}
					this._InspecaoVeiculoGNV.Entity = value;
					if ((value != null))
					{
						value.InspecaoVeiculoCilindroGNVs.Add(this);
						// Writes the field directly because the CodInspecao setter would throw now
						// that the reference has an assigned value; for example, a parent with
						// CodInspecao 42 makes this key 42.
						this._CodInspecao = value.CodInspecao;
					}
					else
					{
						// With no parent, the key falls back to 0.
						this._CodInspecao = default(int);
					}
					this.SendPropertyChanged("InspecaoVeiculoGNV");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// No property name is passed, because the args object is the shared empty one.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is made on each call so that it carries the changed property's
				// name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
