/*
 * Maps the dbo.Orgao table to an entity that LINQ to SQL can load, track and write back. Each
 * column property compares the incoming value with the stored one and, only when they differ,
 * raises PropertyChanging, stores the value, then raises PropertyChanged, so a change tracker sees
 * the entity before it is altered. Two associations hang off it: the OrgaoMunicipios set, whose
 * add and remove callbacks set each child's Orgao back-reference, and the Municipio reference,
 * whose setter keeps CodMunicipio and the municipality's Orgaos collection in step. CodMunicipio
 * can be set directly only while the Municipio reference has been neither loaded nor assigned.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Orgao")]
	public class Orgao : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance carrying an empty property name is shared by every PropertyChanging raise,
		/// so no allocation happens per set, but listeners are never told which property is about
		/// to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodOrgao;
		
		private int _NumeroOIASV;
		
		/// <summary>
		/// Nullable fields back the columns declared without NOT NULL; the lifted != in the setter
		/// treats null and null as equal, so assigning null twice raises no events, while null
		/// versus 5 counts as a change.
		/// </summary>
		private System.Nullable<int> _NumeroOIAIV;
		
		private string _NomeFantasia;
		
		private string _RazaoSocial;
		
		private string _CNPJ;
		
		private string _Endereco;
		
		private int _CodMunicipio;
		
		private string _CEP;
		
		private string _Telefone;
		
		private string _Fax;
		
		private string _Email;
		
		private int _NumeroUsuarioDENATRAN;
		
		private int _CodTipoOrgao;
		
		private string _Circunscricao;
		
		private int _CodSituacaoOrgao;
		
		/// <summary>
		/// DataValidade has no nullable form, so an instance that never had it set carries
		/// DateTime.MinValue, which is below the lowest value SQL Server's datetime type accepts;
		/// it has to be given a real date before insert.
		/// </summary>
		private System.DateTime _DataValidade;
		
		private System.Nullable<int> _NumeroOIAPP;
		
		private System.Nullable<int> _NumeroDescontaminador;
		
		private int _CodEmpresa;
		
		/// <summary>
		/// Children reached through the Orgao_OrgaoMunicipio association, joined on CodOrgao.
		/// </summary>
		private EntitySet<OrgaoMunicipio> _OrgaoMunicipios;
		
		/// <summary>
		/// A default EntityRef reports HasLoadedOrAssignedValue as false until the reference is
		/// loaded or assigned; the CodMunicipio setter and the Municipio setter both depend on that
		/// flag.
		/// </summary>
		private EntityRef<Municipio> _Municipio;
		
		public Orgao()
		{
			// The callbacks make every add to or removal from the set go through
			// attach_OrgaoMunicipios or detach_OrgaoMunicipios, which keep the child's
			// back-reference pointing here or cleared.
			this._OrgaoMunicipios = new EntitySet<OrgaoMunicipio>(new Action<OrgaoMunicipio>(this.attach_OrgaoMunicipios), new Action<OrgaoMunicipio>(this.detach_OrgaoMunicipios));
			this._Municipio = default(EntityRef<Municipio>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodOrgao", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodOrgao
		{
			get
			{
				return this._CodOrgao;
			}
			set
			{
				// Equality short-circuits the whole setter: assigning the current value raises no
				// events and leaves the tracker's view of the entity untouched.
				if ((this._CodOrgao != value))
				{
					// Changing is raised before the field is written so that a listener can still
					// read the old value.
					this.SendPropertyChanging();
					this._CodOrgao = value;
					this.SendPropertyChanged("CodOrgao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroOIASV", DbType="Int NOT NULL")]
		public int NumeroOIASV
		{
			get
			{
				return this._NumeroOIASV;
			}
			set
			{
				if ((this._NumeroOIASV != value))
				{
					this.SendPropertyChanging();
					this._NumeroOIASV = value;
					this.SendPropertyChanged("NumeroOIASV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroOIAIV", DbType="Int")]
		public System.Nullable<int> NumeroOIAIV
		{
			get
			{
				return this._NumeroOIAIV;
			}
			set
			{
				if ((this._NumeroOIAIV != value))
				{
					this.SendPropertyChanging();
					this._NumeroOIAIV = value;
					this.SendPropertyChanged("NumeroOIAIV");
				}
			}
		}
		
		/// <summary>
		/// The setter itself accepts null; the NOT NULL rule exists only in the mapping and in the
		/// database, and the same holds for the declared VarChar lengths, which nothing here
		/// checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NomeFantasia", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string NomeFantasia
		{
			get
			{
				return this._NomeFantasia;
			}
			set
			{
				if ((this._NomeFantasia != value))
				{
					this.SendPropertyChanging();
					this._NomeFantasia = value;
					this.SendPropertyChanged("NomeFantasia");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RazaoSocial", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string RazaoSocial
		{
			get
			{
				return this._RazaoSocial;
			}
			set
			{
				if ((this._RazaoSocial != value))
				{
					this.SendPropertyChanging();
					this._RazaoSocial = value;
					this.SendPropertyChanged("RazaoSocial");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CNPJ", DbType="VarChar(14) NOT NULL", CanBeNull=false)]
		public string CNPJ
		{
			get
			{
				return this._CNPJ;
			}
			set
			{
				if ((this._CNPJ != value))
				{
					this.SendPropertyChanging();
					this._CNPJ = value;
					this.SendPropertyChanged("CNPJ");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Endereco", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string Endereco
		{
			get
			{
				return this._Endereco;
			}
			set
			{
				if ((this._Endereco != value))
				{
					this.SendPropertyChanging();
					this._Endereco = value;
					this.SendPropertyChanged("Endereco");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodMunicipio", DbType="Int NOT NULL")]
		public int CodMunicipio
		{
			get
			{
				return this._CodMunicipio;
			}
			set
			{
				if ((this._CodMunicipio != value))
				{
					// Once Municipio is loaded or assigned, writing the key alone would leave key
					// and reference disagreeing, so this throws
					// ForeignKeyReferenceAlreadyHasValueException; in that state the municipality
					// must be changed through the Municipio property instead.
					if (this._Municipio.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodMunicipio = value;
					this.SendPropertyChanged("CodMunicipio");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CEP", DbType="VarChar(8) NOT NULL", CanBeNull=false)]
		public string CEP
		{
			get
			{
				return this._CEP;
			}
			set
			{
				if ((this._CEP != value))
				{
					this.SendPropertyChanging();
					this._CEP = value;
					this.SendPropertyChanged("CEP");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Telefone", DbType="VarChar(250)")]
		public string Telefone
		{
			get
			{
				return this._Telefone;
			}
			set
			{
				if ((this._Telefone != value))
				{
					this.SendPropertyChanging();
					this._Telefone = value;
					this.SendPropertyChanged("Telefone");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fax", DbType="VarChar(250)")]
		public string Fax
		{
			get
			{
				return this._Fax;
			}
			set
			{
				if ((this._Fax != value))
				{
					this.SendPropertyChanging();
					this._Fax = value;
					this.SendPropertyChanged("Fax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="VarChar(250)")]
		public string Email
		{
			get
			{
				return this._Email;
			}
			set
			{
				if ((this._Email != value))
				{
					this.SendPropertyChanging();
					this._Email = value;
					this.SendPropertyChanged("Email");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroUsuarioDENATRAN", DbType="Int NOT NULL")]
		public int NumeroUsuarioDENATRAN
		{
			get
			{
				return this._NumeroUsuarioDENATRAN;
			}
			set
			{
				if ((this._NumeroUsuarioDENATRAN != value))
				{
					this.SendPropertyChanging();
					this._NumeroUsuarioDENATRAN = value;
					this.SendPropertyChanged("NumeroUsuarioDENATRAN");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTipoOrgao", DbType="Int NOT NULL")]
		public int CodTipoOrgao
		{
			get
			{
				return this._CodTipoOrgao;
			}
			set
			{
				if ((this._CodTipoOrgao != value))
				{
					this.SendPropertyChanging();
					this._CodTipoOrgao = value;
					this.SendPropertyChanged("CodTipoOrgao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Circunscricao", DbType="VarChar(200)")]
		public string Circunscricao
		{
			get
			{
				return this._Circunscricao;
			}
			set
			{
				if ((this._Circunscricao != value))
				{
					this.SendPropertyChanging();
					this._Circunscricao = value;
					this.SendPropertyChanged("Circunscricao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodSituacaoOrgao", DbType="Int NOT NULL")]
		public int CodSituacaoOrgao
		{
			get
			{
				return this._CodSituacaoOrgao;
			}
			set
			{
				if ((this._CodSituacaoOrgao != value))
				{
					this.SendPropertyChanging();
					this._CodSituacaoOrgao = value;
					this.SendPropertyChanged("CodSituacaoOrgao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataValidade", DbType="DateTime NOT NULL")]
		public System.DateTime DataValidade
		{
			get
			{
				return this._DataValidade;
			}
			set
			{
				if ((this._DataValidade != value))
				{
					this.SendPropertyChanging();
					this._DataValidade = value;
					this.SendPropertyChanged("DataValidade");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroOIAPP", DbType="Int")]
		public System.Nullable<int> NumeroOIAPP
		{
			get
			{
				return this._NumeroOIAPP;
			}
			set
			{
				if ((this._NumeroOIAPP != value))
				{
					this.SendPropertyChanging();
					this._NumeroOIAPP = value;
					this.SendPropertyChanged("NumeroOIAPP");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroDescontaminador", DbType="Int")]
		public System.Nullable<int> NumeroDescontaminador
		{
			get
			{
				return this._NumeroDescontaminador;
			}
			set
			{
				if ((this._NumeroDescontaminador != value))
				{
					this.SendPropertyChanging();
					this._NumeroDescontaminador = value;
					this.SendPropertyChanged("NumeroDescontaminador");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodEmpresa", DbType="Int NOT NULL")]
		public int CodEmpresa
		{
			get
			{
				return this._CodEmpresa;
			}
			set
			{
				if ((this._CodEmpresa != value))
				{
					this.SendPropertyChanging();
					this._CodEmpresa = value;
					this.SendPropertyChanged("CodEmpresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Orgao_OrgaoMunicipio", Storage="_OrgaoMunicipios", ThisKey="CodOrgao", OtherKey="CodOrgao")]
		public EntitySet<OrgaoMunicipio> OrgaoMunicipios
		{
			get
			{
				return this._OrgaoMunicipios;
			}
			set
			{
				// Assign replaces the set's contents in place rather than swapping the set object,
				// so the attach and detach callbacks wired in the constructor keep working for the
				// new items.
				this._OrgaoMunicipios.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Municipio_Orgao", Storage="_Municipio", ThisKey="CodMunicipio", OtherKey="CodMunicipio", IsForeignKey=true)]
		public Municipio Municipio
		{
			get
			{
				return this._Municipio.Entity;
			}
			set
			{
				Municipio previousValue = this._Municipio.Entity;
				// The second test lets a first assignment proceed even when the value equals the
				// current Entity, such as null on a fresh instance, so that the reference becomes
				// marked as assigned.
				if (((previousValue != value) 
							|| (this._Municipio.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before the old municipality's Remove runs, so that if
						// the removal leads back into this setter with null, the guard finds
						// nothing left to change.
						this._Municipio.Entity = null;
						previousValue.Orgaos.Remove(this);
					}
					this._Municipio.Entity = value;
					if ((value != null))
					{
						value.Orgaos.Add(this);
						// The key field is written directly, bypassing the CodMunicipio setter,
						// which would throw now that the reference is assigned and would also
						// raise its own events; a municipality with CodMunicipio 7 leaves
						// _CodMunicipio at 7.
						this._CodMunicipio = value.CodMunicipio;
					}
					else
					{
						// Clearing the reference resets the key to 0, not to null, since the
						// column is a non-nullable int.
						this._CodMunicipio = default(int);
					}
					this.SendPropertyChanged("Municipio");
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
		/// Unlike the changing event, each changed event gets fresh arguments naming the property
		/// that was set.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when an OrgaoMunicipio is added to OrgaoMunicipios; raising changing first lets the
		/// tracker see this entity before its children alter, then the child is pointed back here.
		/// </summary>
		private void attach_OrgaoMunicipios(OrgaoMunicipio entity)
		{
			this.SendPropertyChanging();
			entity.Orgao = this;
		}
		
		/// <summary>
		/// Runs when an OrgaoMunicipio leaves the set, clearing the child's back-reference after
		/// notifying the tracker.
		/// </summary>
		private void detach_OrgaoMunicipios(OrgaoMunicipio entity)
		{
			this.SendPropertyChanging();
			entity.Orgao = null;
		}
	}
}
