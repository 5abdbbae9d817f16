/*
 * Maps one row of dbo.InspecaoInmetro to an object for LINQ to SQL, with one property per column
 * and one per relationship to InspecaoCIV, InspecaoCI, two UsuarioInmetro rows and the parent
 * Inspecao. Each setter does nothing when the value is unchanged; otherwise it raises
 * PropertyChanging, writes the field, then raises PropertyChanged, and LINQ to SQL change tracking
 * relies on that order. The relationship setters keep the object reference, the key column and the
 * other entity's back-reference in agreement. Because of this, a key that has a loaded or assigned
 * relationship can change only through its relationship property.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	/// <summary>
	/// The Name must match the database table and each Storage must match a field name below,
	/// because LINQ to SQL reads and writes these fields through reflection.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoInmetro")]
	public class InspecaoInmetro : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance serves every PropertyChanging event, so listeners receive an empty
		/// property name and cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodInspecao;
		
		private System.DateTime _DataEmissao;
		
		private System.DateTime _DataVencimento;
		
		private string _NumeracaoEspecial;
		
		private int _CodEscopoAcreditacao;
		
		private System.Nullable<int> _CodUsuarioInmetroInspetor;
		
		private System.Nullable<int> _CodUsuarioInmetroResponsavelTecnico;
		
		private System.Nullable<int> _NumeroCSV;
		
		private string _Observacao;
		
		private string _NumeroCSVNovo;
		
		private string _Procedimentos;
		
		private System.Nullable<int> _DigitoVerificadorCSV;
		
		private string _ObservacaoRNC;
		
		private System.Nullable<int> _CodUsuarioPortalInspetor;
		
		private System.Nullable<int> _CodUsuarioPortalResponsavelTecnico;
		
		/// <summary>
		/// An EntityRef holds the related row. It may be loaded on first read or assigned in code;
		/// HasLoadedOrAssignedValue tells these apart from an untouched reference.
		/// </summary>
		private EntityRef<InspecaoCIV> _InspecaoCIV;
		
		private EntityRef<InspecaoCI> _InspecaoCI;
		
		private EntityRef<UsuarioInmetro> _UsuarioInmetro;
		
		private EntityRef<UsuarioInmetro> _UsuarioInmetro1;
		
		private EntityRef<Inspecao> _Inspecao;

		/// <summary>
		/// Resets each relationship to an empty EntityRef, so HasLoadedOrAssignedValue starts false
		/// and the first assignment in a relationship setter always runs, even when it assigns
		/// null.
		/// </summary>
		public InspecaoInmetro()
		{
			this._InspecaoCIV = default(EntityRef<InspecaoCIV>);
			this._InspecaoCI = default(EntityRef<InspecaoCI>);
			this._UsuarioInmetro = default(EntityRef<UsuarioInmetro>);
			this._UsuarioInmetro1 = default(EntityRef<UsuarioInmetro>);
			this._Inspecao = default(EntityRef<Inspecao>);
		}
		
		/// <summary>
		/// Primary key and also the foreign key to Inspecao, so a row exists only alongside its
		/// parent inspection and shares its number.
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
					// Once Inspecao has been loaded or assigned, the key may change only through
					// the Inspecao setter, which keeps both sides consistent. Setting the number
					// directly here throws.
					if (this._Inspecao.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodInspecao = value;
					this.SendPropertyChanged("CodInspecao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataEmissao", DbType="DateTime NOT NULL")]
		public System.DateTime DataEmissao
		{
			get
			{
				return this._DataEmissao;
			}
			set
			{
				if ((this._DataEmissao != value))
				{
					this.SendPropertyChanging();
					this._DataEmissao = value;
					this.SendPropertyChanged("DataEmissao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataVencimento", DbType="DateTime NOT NULL")]
		public System.DateTime DataVencimento
		{
			get
			{
				return this._DataVencimento;
			}
			set
			{
				if ((this._DataVencimento != value))
				{
					this.SendPropertyChanging();
					this._DataVencimento = value;
					this.SendPropertyChanged("DataVencimento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeracaoEspecial", DbType="VarChar(50)")]
		public string NumeracaoEspecial
		{
			get
			{
				return this._NumeracaoEspecial;
			}
			set
			{
				if ((this._NumeracaoEspecial != value))
				{
					this.SendPropertyChanging();
					this._NumeracaoEspecial = value;
					this.SendPropertyChanged("NumeracaoEspecial");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodEscopoAcreditacao", DbType="Int NOT NULL")]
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
					this.SendPropertyChanging();
					this._CodEscopoAcreditacao = value;
					this.SendPropertyChanged("CodEscopoAcreditacao");
				}
			}
		}
		
		/// <summary>
		/// Foreign key to the UsuarioInmetro row exposed through the UsuarioInmetro property. Null
		/// means no inspector is linked.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodUsuarioInmetroInspetor", DbType="Int")]
		public System.Nullable<int> CodUsuarioInmetroInspetor
		{
			get
			{
				return this._CodUsuarioInmetroInspetor;
			}
			set
			{
				// The lifted != on Nullable<int> treats null and null as equal, and null and 5 as
				// different, so clearing an already null key raises no events.
				if ((this._CodUsuarioInmetroInspetor != value))
				{
					if (this._UsuarioInmetro.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodUsuarioInmetroInspetor = value;
					this.SendPropertyChanged("CodUsuarioInmetroInspetor");
				}
			}
		}
		
		/// <summary>
		/// Foreign key for the second UsuarioInmetro relationship, exposed as UsuarioInmetro1. It
		/// is guarded in the same way as the inspector key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodUsuarioInmetroResponsavelTecnico", DbType="Int")]
		public System.Nullable<int> CodUsuarioInmetroResponsavelTecnico
		{
			get
			{
				return this._CodUsuarioInmetroResponsavelTecnico;
			}
			set
			{
				if ((this._CodUsuarioInmetroResponsavelTecnico != value))
				{
					if (this._UsuarioInmetro1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodUsuarioInmetroResponsavelTecnico = value;
					this.SendPropertyChanged("CodUsuarioInmetroResponsavelTecnico");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroCSV", DbType="Int")]
		public System.Nullable<int> NumeroCSV
		{
			get
			{
				return this._NumeroCSV;
			}
			set
			{
				if ((this._NumeroCSV != value))
				{
					this.SendPropertyChanging();
					this._NumeroCSV = value;
					this.SendPropertyChanged("NumeroCSV");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this Text column out of the optimistic concurrency WHERE
		/// clause, so a concurrent edit of Observacao alone does not cause a change conflict on
		/// update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Observacao", DbType="Text", UpdateCheck=UpdateCheck.Never)]
		public string Observacao
		{
			get
			{
				return this._Observacao;
			}
			set
			{
				if ((this._Observacao != value))
				{
					this.SendPropertyChanging();
					this._Observacao = value;
					this.SendPropertyChanged("Observacao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroCSVNovo", DbType="VarChar(20)")]
		public string NumeroCSVNovo
		{
			get
			{
				return this._NumeroCSVNovo;
			}
			set
			{
				if ((this._NumeroCSVNovo != value))
				{
					this.SendPropertyChanging();
					this._NumeroCSVNovo = value;
					this.SendPropertyChanged("NumeroCSVNovo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Procedimentos", DbType="VarChar(2000)")]
		public string Procedimentos
		{
			get
			{
				return this._Procedimentos;
			}
			set
			{
				if ((this._Procedimentos != value))
				{
					this.SendPropertyChanging();
					this._Procedimentos = value;
					this.SendPropertyChanged("Procedimentos");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DigitoVerificadorCSV", DbType="Int")]
		public System.Nullable<int> DigitoVerificadorCSV
		{
			get
			{
				return this._DigitoVerificadorCSV;
			}
			set
			{
				if ((this._DigitoVerificadorCSV != value))
				{
					this.SendPropertyChanging();
					this._DigitoVerificadorCSV = value;
					this.SendPropertyChanged("DigitoVerificadorCSV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObservacaoRNC", DbType="VarChar(2000)")]
		public string ObservacaoRNC
		{
			get
			{
				return this._ObservacaoRNC;
			}
			set
			{
				if ((this._ObservacaoRNC != value))
				{
					this.SendPropertyChanging();
					this._ObservacaoRNC = value;
					this.SendPropertyChanged("ObservacaoRNC");
				}
			}
		}
		
		/// <summary>
		/// Unlike the UsuarioInmetro keys, the two portal user codes have no mapped relationship,
		/// so their setters have no guard and no entity reference to keep in step.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodUsuarioPortalInspetor", DbType="Int")]
		public System.Nullable<int> CodUsuarioPortalInspetor
		{
			get
			{
				return this._CodUsuarioPortalInspetor;
			}
			set
			{
				if ((this._CodUsuarioPortalInspetor != value))
				{
					this.SendPropertyChanging();
					this._CodUsuarioPortalInspetor = value;
					this.SendPropertyChanged("CodUsuarioPortalInspetor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodUsuarioPortalResponsavelTecnico", DbType="Int")]
		public System.Nullable<int> CodUsuarioPortalResponsavelTecnico
		{
			get
			{
				return this._CodUsuarioPortalResponsavelTecnico;
			}
			set
			{
				if ((this._CodUsuarioPortalResponsavelTecnico != value))
				{
					this.SendPropertyChanging();
					this._CodUsuarioPortalResponsavelTecnico = value;
					this.SendPropertyChanged("CodUsuarioPortalResponsavelTecnico");
				}
			}
		}
		
		/// <summary>
		/// IsForeignKey=false means the key lives on the InspecaoCIV side, matched through
		/// CodInspecao. IsUnique makes this a one-to-one link, so this setter changes no column of
		/// its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InspecaoInmetro_InspecaoCIV", Storage="_InspecaoCIV", ThisKey="CodInspecao", OtherKey="CodInspecao", IsUnique=true, IsForeignKey=false)]
		public InspecaoCIV InspecaoCIV
		{
			get
			{
				return this._InspecaoCIV.Entity;
			}
			set
			{
				InspecaoCIV previousValue = this._InspecaoCIV.Entity;
				// The second condition lets the first assignment run even when both values are
				// null, marking the reference as assigned.
				if (((previousValue != value) 
							|| (this._InspecaoCIV.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The field is cleared before the old partner is told. If the partner
						// calls back into this setter with null, it finds no previous value and no
						// longer sees an unassigned reference, so the call does nothing.
						this._InspecaoCIV.Entity = null;
						previousValue.InspecaoInmetro = null;
					}
					this._InspecaoCIV.Entity = value;
					if ((value != null))
					{
						value.InspecaoInmetro = this;
					}
					this.SendPropertyChanged("InspecaoCIV");
				}
			}
		}
		
		/// <summary>
		/// One-to-one link to InspecaoCI through CodInspecao. It works exactly like InspecaoCIV.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InspecaoInmetro_InspecaoCI", Storage="_InspecaoCI", ThisKey="CodInspecao", OtherKey="CodInspecao", IsUnique=true, IsForeignKey=false)]
		public InspecaoCI InspecaoCI
		{
			get
			{
				return this._InspecaoCI.Entity;
			}
			set
			{
				InspecaoCI previousValue = this._InspecaoCI.Entity;
				if (((previousValue != value) 
							|| (this._InspecaoCI.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InspecaoCI.Entity = null;
						previousValue.InspecaoInmetro = null;
					}
					this._InspecaoCI.Entity = value;
					if ((value != null))
					{
						value.InspecaoInmetro = this;
					}
					this.SendPropertyChanged("InspecaoCI");
				}
			}
		}
		
		/// <summary>
		/// This is the many-to-one side: this row holds CodUsuarioInmetroInspetor, and the user
		/// holds the InspecaoInmetro collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UsuarioInmetro_InspecaoInmetro", Storage="_UsuarioInmetro", ThisKey="CodUsuarioInmetroInspetor", OtherKey="CodUsuarioInmetro", IsForeignKey=true)]
		public UsuarioInmetro UsuarioInmetro
		{
			get
			{
				return this._UsuarioInmetro.Entity;
			}
			set
			{
				UsuarioInmetro previousValue = this._UsuarioInmetro.Entity;
				if (((previousValue != value) 
							|| (this._UsuarioInmetro.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._UsuarioInmetro.Entity = null;
						// Moves this row out of the old user's collection before adding it to the
						// new one, so it is never listed under two inspectors.
						previousValue.InspecaoInmetro.Remove(this);
					}
					this._UsuarioInmetro.Entity = value;
					if ((value != null))
					{
						value.InspecaoInmetro.Add(this);
						// Writes the backing field instead of the property, which would throw now
						// that the reference is assigned. For example, a user whose
						// CodUsuarioInmetro is 7 sets the key to 7, and null resets it to null.
						this._CodUsuarioInmetroInspetor = value.CodUsuarioInmetro;
					}
					else
					{
						this._CodUsuarioInmetroInspetor = default(Nullable<int>);
					}
					this.SendPropertyChanged("UsuarioInmetro");
				}
			}
		}
		
		/// <summary>
		/// Second link to the same UsuarioInmetro table, distinguished only by ThisKey. It uses the
		/// user's InspecaoInmetro1 collection and the ResponsavelTecnico key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UsuarioInmetro_InspecaoInmetro1", Storage="_UsuarioInmetro1", ThisKey="CodUsuarioInmetroResponsavelTecnico", OtherKey="CodUsuarioInmetro", IsForeignKey=true)]
		public UsuarioInmetro UsuarioInmetro1
		{
			get
			{
				return this._UsuarioInmetro1.Entity;
			}
			set
			{
				UsuarioInmetro previousValue = this._UsuarioInmetro1.Entity;
				if (((previousValue != value) 
							|| (this._UsuarioInmetro1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._UsuarioInmetro1.Entity = null;
						previousValue.InspecaoInmetro1.Remove(this);
					}
					this._UsuarioInmetro1.Entity = value;
					if ((value != null))
					{
						value.InspecaoInmetro1.Add(this);
						this._CodUsuarioInmetroResponsavelTecnico = value.CodUsuarioInmetro;
					}
					else
					{
						this._CodUsuarioInmetroResponsavelTecnico = default(Nullable<int>);
					}
					this.SendPropertyChanged("UsuarioInmetro1");
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull means that setting Inspecao to null marks this row for deletion on submit,
		/// and the CASCADE rule removes it when the parent inspection is deleted.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoInmetro", Storage="_Inspecao", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Inspecao Inspecao
		{
			get
			{
				return this._Inspecao.Entity;
			}
			set
			{
				Inspecao previousValue = this._Inspecao.Entity;
				if (((previousValue != value) 
							|| (this._Inspecao.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Inspecao.Entity = null;
						previousValue.InspecaoInmetro = null;
					}
					this._Inspecao.Entity = value;
					if ((value != null))
					{
						value.InspecaoInmetro = this;
						this._CodInspecao = value.CodInspecao;
					}
					else
					{
						// Clearing the parent sets the key to 0, because an int column cannot hold
						// null. Unless the row is deleted through DeleteOnNull, it would then
						// point at inspection 0.
						this._CodInspecao = default(int);
					}
					this.SendPropertyChanged("Inspecao");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before any field is written, so LINQ to SQL change tracking can record the
		/// original values while they are still unchanged.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new event args object is made for each call so that it carries the name of the
		/// property that just changed.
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
