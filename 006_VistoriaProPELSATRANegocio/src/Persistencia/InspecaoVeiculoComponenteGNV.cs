/*
 * Maps a row of dbo.InspecaoVeiculoComponenteGNV, keyed by CodInspecao plus NumeroComponente, that
 * holds four required text columns describing one component belonging to an InspecaoVeiculoGNV.
 * Each setter ignores equal values. Otherwise it calls its partial Changing hook, raises
 * PropertyChanging, stores the value, raises PropertyChanged and calls the Changed hook, in that
 * order. CodInspecao doubles as the foreign key: assigning the parent copies its CodInspecao, and
 * while the parent reference is loaded or assigned the integer cannot be set directly. Because the
 * association is marked DeleteOnNull, detaching a component from its inspection is treated as
 * deleting it.
 */
#pragma warning disable 1591

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoVeiculoComponenteGNV")]
	public partial class InspecaoVeiculoComponenteGNV : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A shared instance with an empty property name serves every PropertyChanging call, so no
		/// property name reaches those listeners and nothing is allocated per edit.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodInspecao;
		
		private int _NumeroComponente;
		
		private string _Componente;
		
		private string _NumeroSerie;
		
		private string _MarcaModelo;
		
		private string _CertificadoSBAC;
		
		/// <summary>
		/// Starts empty until the parent is loaded or assigned; its HasLoadedOrAssignedValue flag
		/// is what blocks direct writes to CodInspecao.
		/// </summary>
		private EntityRef<InspecaoVeiculoGNV> _InspecaoVeiculoGNV;
		
		partial void OnCreated();
		partial void OnCodInspecaoChanging(int value);
		partial void OnCodInspecaoChanged();
		partial void OnNumeroComponenteChanging(int value);
		partial void OnNumeroComponenteChanged();
		partial void OnComponenteChanging(string value);
		partial void OnComponenteChanged();
		partial void OnNumeroSerieChanging(string value);
		partial void OnNumeroSerieChanged();
		partial void OnMarcaModeloChanging(string value);
		partial void OnMarcaModeloChanged();
		partial void OnCertificadoSBACChanging(string value);
		partial void OnCertificadoSBACChanged();
		
    public InspecaoVeiculoComponenteGNV()
    {
			this._InspecaoVeiculoGNV = default(EntityRef<InspecaoVeiculoGNV>);
			OnCreated();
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
				if ((this._CodInspecao != value))
				{
					// Writing the key while a parent object is present would let the two disagree,
					// so the setter throws. To move the component, assign InspecaoVeiculoGNV
					// instead.
					if (this._InspecaoVeiculoGNV.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCodInspecaoChanging(value);
					this.SendPropertyChanging();
					this._CodInspecao = value;
					this.SendPropertyChanged("CodInspecao");
					this.OnCodInspecaoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroComponente", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int NumeroComponente
		{
			get
			{
				return this._NumeroComponente;
			}
			set
			{
				// NumeroComponente is part of the key but belongs to no association, so it has no
				// reference guard and can be changed at any time.
				if ((this._NumeroComponente != value))
				{
					this.OnNumeroComponenteChanging(value);
					this.SendPropertyChanging();
					this._NumeroComponente = value;
					this.SendPropertyChanged("NumeroComponente");
					this.OnNumeroComponenteChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter accepts any string, including null or one longer than 100 characters; the
		/// limits exist only in this column mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Componente", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string Componente
		{
			get
			{
				return this._Componente;
			}
			set
			{
				// String != compares contents, so assigning an equal string held in a different
				// instance raises no events and calls no hooks.
				if ((this._Componente != value))
				{
					this.OnComponenteChanging(value);
					this.SendPropertyChanging();
					this._Componente = value;
					this.SendPropertyChanged("Componente");
					this.OnComponenteChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroSerie", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
					this.OnNumeroSerieChanging(value);
					this.SendPropertyChanging();
					this._NumeroSerie = value;
					this.SendPropertyChanged("NumeroSerie");
					this.OnNumeroSerieChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MarcaModelo", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string MarcaModelo
		{
			get
			{
				return this._MarcaModelo;
			}
			set
			{
				if ((this._MarcaModelo != value))
				{
					this.OnMarcaModeloChanging(value);
					this.SendPropertyChanging();
					this._MarcaModelo = value;
					this.SendPropertyChanged("MarcaModelo");
					this.OnMarcaModeloChanged();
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
					this.OnCertificadoSBACChanging(value);
					this.SendPropertyChanging();
					this._CertificadoSBAC = value;
					this.SendPropertyChanged("CertificadoSBAC");
					this.OnCertificadoSBACChanged();
				}
			}
		}
		
		/// <summary>
		/// In LINQ to SQL, DeleteOnNull means that setting this property to null marks the
		/// component for deletion when changes are submitted, rather than leaving a row without a
		/// parent. DeleteRule records the database's cascade.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InspecaoVeiculoGNV_InspecaoVeiculoComponenteGNV", Storage="_InspecaoVeiculoGNV", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public InspecaoVeiculoGNV InspecaoVeiculoGNV
		{
			get
			{
				return this._InspecaoVeiculoGNV.Entity;
			}
			set
			{
				InspecaoVeiculoGNV previousValue = this._InspecaoVeiculoGNV.Entity;
				// An assignment also passes when it repeats the current value before anything was
				// loaded, which marks the reference as assigned and locks CodInspecao.
				if (((previousValue != value) 
							|| (this._InspecaoVeiculoGNV.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the removal from the old parent's
						// InspecaoVeiculoComponenteGNVs, so code triggered by that removal finds
						// this row already detached.
						this._InspecaoVeiculoGNV.Entity = null;
						previousValue.InspecaoVeiculoComponenteGNVs.Remove(this);
					}
					this._InspecaoVeiculoGNV.Entity = value;
					if ((value != null))
					{
						value.InspecaoVeiculoComponenteGNVs.Add(this);
						// Example: a parent with CodInspecao 40 sets this key to 40. Null sets it
						// to 0, and together with DeleteOnNull that leads to deletion. The field
						// is written directly, so OnCodInspecaoChanging/Changed are not called.
						this._CodInspecao = value.CodInspecao;
					}
					else
					{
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
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, a fresh args object carrying the property name is built for
		/// each call, but only when someone is subscribed.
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
#pragma warning restore 1591
