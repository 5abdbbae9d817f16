/*
 * Maps six database tables to LINQ to SQL entity classes, so that a DataContext can load rows into
 * them and track edits for SubmitChanges. Every mapped setter compares the new value with the
 * stored one. If it differs, the setter raises PropertyChanging, writes the field and then raises
 * PropertyChanged, which is the signal the change tracker relies on. Classes with a foreign key
 * keep an EntityRef to the parent and copy the parent's key into their own int column whenever the
 * reference is set. The parent side holds an EntitySet whose attach and detach callbacks set the
 * child's back-reference, so both ends of an association stay consistent whichever end is edited.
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

	/// <summary>
	/// Plain lookup row keyed by a single int, with no associations and so no EntityRef guards in
	/// its setters.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Observacao")]
	public class Observacao : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name is passed for every PropertyChanging
		/// event, so listeners learn only that some property is about to change, not which one;
		/// sharing it avoids an allocation per assignment.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodObservacao;
		
		private string _Descricao;
		
		private string _Titulo;
		
		public Observacao()
		{
		}
		
		/// <summary>
		/// Because Storage names the field, LINQ to SQL writes _CodObservacao directly when it
		/// materializes a row, bypassing this setter and its notifications; the key is not
		/// generated by the database, so callers must supply it before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodObservacao", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodObservacao
		{
			get
			{
				return this._CodObservacao;
			}
			set
			{
				// For strings, != compares contents, so assigning an equal string (for example
				// "abc" over "abc") raises no events and is not recorded as a change.
				if ((this._CodObservacao != value))
				{
					// PropertyChanging has to fire before the field is overwritten so a tracker
					// can still capture the original value.
					this.SendPropertyChanging();
					this._CodObservacao = value;
					this.SendPropertyChanged("CodObservacao");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this Text column out of the optimistic concurrency comparison
		/// that LINQ to SQL adds to UPDATE and DELETE statements, since SQL Server cannot compare
		/// text values in a WHERE clause.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descricao", DbType="Text NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// CanBeNull=false and the length of 200 are mapping metadata only; nothing here rejects
		/// null or a longer string before it reaches the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Titulo", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string Titulo
		{
			get
			{
				return this._Titulo;
			}
			set
			{
				if ((this._Titulo != value))
				{
					this.SendPropertyChanging();
					this._Titulo = value;
					this.SendPropertyChanged("Titulo");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// When no handler is subscribed, the event is null and nothing is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike PropertyChanging, each call allocates new arguments carrying the actual property
		/// name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Link row pairing an Orgao with a Municipio; the composite primary key is made of both
	/// foreign keys, so each pair can appear only once.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.OrgaoMunicipio")]
	public class OrgaoMunicipio : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodOrgao;
		
		private int _CodMunicipio;
		
		/// <summary>
		/// Starts unloaded; it becomes loaded when the DataContext fetches the related row, or
		/// assigned when the Municipio setter runs.
		/// </summary>
		private EntityRef<Municipio> _Municipio;
		
		private EntityRef<Orgao> _Orgao;
		
		public OrgaoMunicipio()
		{
			// Explicitly resets both references to the empty struct state, meaning neither loaded
			// nor assigned.
			this._Municipio = default(EntityRef<Municipio>);
			this._Orgao = default(EntityRef<Orgao>);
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
				if ((this._CodOrgao != value))
				{
					// Once the Orgao reference has been loaded or assigned, the key may only
					// change through the Orgao property; writing the raw key throws
					// ForeignKeyReferenceAlreadyHasValueException so the key and the referenced
					// object can never disagree.
					if (this._Orgao.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodOrgao = value;
					this.SendPropertyChanged("CodOrgao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodMunicipio", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
		
		/// <summary>
		/// ThisKey and OtherKey tie this row's CodMunicipio to the Municipio's CodMunicipio;
		/// IsForeignKey marks this class as the child side that holds the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Municipio_OrgaoMunicipio", Storage="_Municipio", ThisKey="CodMunicipio", OtherKey="CodMunicipio", IsForeignKey=true)]
		public Municipio Municipio
		{
			get
			{
				return this._Municipio.Entity;
			}
			set
			{
				Municipio previousValue = this._Municipio.Entity;
				// The second condition lets the first assignment run even when the value is
				// unchanged, for example null on a new object where previousValue is also null, so
				// the key is reset to 0 and the reference is marked as assigned.
				if (((previousValue != value) 
							|| (this._Municipio.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Municipio.Entity = null;
						previousValue.OrgaoMunicipios.Remove(this);
					}
					// The reference is set before Add, so that a parent attach callback that
					// reassigns this property sees the same value and does nothing.
					this._Municipio.Entity = value;
					if ((value != null))
					{
						value.OrgaoMunicipios.Add(this);
						// Keeps the raw key in step with the object, e.g. a Municipio with
						// CodMunicipio 42 makes _CodMunicipio 42; the field is written directly to
						// skip the guard in the CodMunicipio setter.
						this._CodMunicipio = value.CodMunicipio;
					}
					else
					{
						// Setting the reference to null leaves the key at 0 rather than at the old
						// parent's value.
						this._CodMunicipio = default(int);
					}
					this.SendPropertyChanged("Municipio");
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull makes LINQ to SQL delete this link row on SubmitChanges when Orgao is set
		/// to null, instead of saving an orphan whose CodOrgao is 0; DeleteRule records the
		/// database's cascade rule.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Orgao_OrgaoMunicipio", Storage="_Orgao", ThisKey="CodOrgao", OtherKey="CodOrgao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Orgao Orgao
		{
			get
			{
				return this._Orgao.Entity;
			}
			set
			{
				Orgao previousValue = this._Orgao.Entity;
				if (((previousValue != value) 
							|| (this._Orgao.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Orgao.Entity = null;
						previousValue.OrgaoMunicipios.Remove(this);
					}
					this._Orgao.Entity = value;
					if ((value != null))
					{
						value.OrgaoMunicipios.Add(this);
						this._CodOrgao = value.CodOrgao;
					}
					else
					{
						this._CodOrgao = default(int);
					}
					this.SendPropertyChanged("Orgao");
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
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Row with a single int key and one foreign key to Municipio; CodTipoPostoCronotacografo is a
	/// plain column with no association.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PostoCronotacografo")]
	public class PostoCronotacografo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodPostoCronotacografo;
		
		private string _Nome;
		
		private int _CodTipoPostoCronotacografo;
		
		private int _CodMunicipio;
		
		private string _Bairro;
		
		private EntityRef<Municipio> _Municipio;
		
		public PostoCronotacografo()
		{
			this._Municipio = default(EntityRef<Municipio>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodPostoCronotacografo", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodPostoCronotacografo
		{
			get
			{
				return this._CodPostoCronotacografo;
			}
			set
			{
				if ((this._CodPostoCronotacografo != value))
				{
					this.SendPropertyChanging();
					this._CodPostoCronotacografo = value;
					this.SendPropertyChanged("CodPostoCronotacografo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nome", DbType="VarChar(150) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// Has no mapped reference, so any int is accepted without a guard and nothing checks it
		/// against another table here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTipoPostoCronotacografo", DbType="Int NOT NULL")]
		public int CodTipoPostoCronotacografo
		{
			get
			{
				return this._CodTipoPostoCronotacografo;
			}
			set
			{
				if ((this._CodTipoPostoCronotacografo != value))
				{
					this.SendPropertyChanging();
					this._CodTipoPostoCronotacografo = value;
					this.SendPropertyChanged("CodTipoPostoCronotacografo");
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
					// The same guard as in the link rows: once Municipio is loaded or assigned,
					// the key must be changed through that reference.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bairro", DbType="VarChar(150) NOT NULL", CanBeNull=false)]
		public string Bairro
		{
			get
			{
				return this._Bairro;
			}
			set
			{
				if ((this._Bairro != value))
				{
					this.SendPropertyChanging();
					this._Bairro = value;
					this.SendPropertyChanged("Bairro");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Municipio_PostoCronotacografo", Storage="_Municipio", ThisKey="CodMunicipio", OtherKey="CodMunicipio", IsForeignKey=true)]
		public Municipio Municipio
		{
			get
			{
				return this._Municipio.Entity;
			}
			set
			{
				Municipio previousValue = this._Municipio.Entity;
				// Follows the same detach, assign, attach and key-copy order as
				// OrgaoMunicipio.Municipio, but keeps the Municipio's PostoCronotacografos
				// collection in step.
				if (((previousValue != value) 
							|| (this._Municipio.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Municipio.Entity = null;
						previousValue.PostoCronotacografos.Remove(this);
					}
					this._Municipio.Entity = value;
					if ((value != null))
					{
						value.PostoCronotacografos.Add(this);
						this._CodMunicipio = value.CodMunicipio;
					}
					else
					{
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
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Same shape as Observacao, but Descricao is a bounded VarChar, so it keeps the default update
	/// check and takes part in concurrency comparisons.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ProcedimentoInterno")]
	public class ProcedimentoInterno : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodProcedimentoInterno;
		
		private string _Descricao;
		
		private string _Titulo;
		
		public ProcedimentoInterno()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodProcedimentoInterno", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodProcedimentoInterno
		{
			get
			{
				return this._CodProcedimentoInterno;
			}
			set
			{
				if ((this._CodProcedimentoInterno != value))
				{
					this.SendPropertyChanging();
					this._CodProcedimentoInterno = value;
					this.SendPropertyChanged("CodProcedimentoInterno");
				}
			}
		}
		
		/// <summary>
		/// Without an UpdateCheck setting, this column's original value is compared when the row is
		/// updated, so a concurrent change to it makes SubmitChanges report a conflict.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descricao", DbType="VarChar(1000) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Titulo", DbType="VarChar(300) NOT NULL", CanBeNull=false)]
		public string Titulo
		{
			get
			{
				return this._Titulo;
			}
			set
			{
				if ((this._Titulo != value))
				{
					this.SendPropertyChanging();
					this._Titulo = value;
					this.SendPropertyChanged("Titulo");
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
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Parent table of RTQEquipamentoProdutoPerigosoGrupoTeste; it holds no foreign key of its own
	/// and exposes its children through an EntitySet.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.RTQEquipamentoProdutoPerigoso")]
	public class RTQEquipamentoProdutoPerigoso : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodRTQEquipamentoProdutoPerigoso;
		
		private string _Nome;
		
		private string _DocumentoConstrucao;
		
		private string _DocumentoPeriodica;
		
		private string _DocumentoReforma;
		
		private bool _LocalConstrucaoOIAPP;
		
		private bool _PermiteDigito01Periodica;
		
		/// <summary>
		/// Holds the child link rows; a DataContext can fill it from the children whose
		/// CodRTQEquipamentoProdutoPerigoso matches this key.
		/// </summary>
		private EntitySet<RTQEquipamentoProdutoPerigosoGrupoTeste> _RTQEquipamentoProdutoPerigosoGrupoTestes;
		
		public RTQEquipamentoProdutoPerigoso()
		{
			// The two callbacks run on each Add and Remove on the set, which is how editing the
			// collection also updates each child's back-reference and foreign key.
			this._RTQEquipamentoProdutoPerigosoGrupoTestes = new EntitySet<RTQEquipamentoProdutoPerigosoGrupoTeste>(new Action<RTQEquipamentoProdutoPerigosoGrupoTeste>(this.attach_RTQEquipamentoProdutoPerigosoGrupoTestes), new Action<RTQEquipamentoProdutoPerigosoGrupoTeste>(this.detach_RTQEquipamentoProdutoPerigosoGrupoTestes));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodRTQEquipamentoProdutoPerigoso", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodRTQEquipamentoProdutoPerigoso
		{
			get
			{
				return this._CodRTQEquipamentoProdutoPerigoso;
			}
			set
			{
				if ((this._CodRTQEquipamentoProdutoPerigoso != value))
				{
					this.SendPropertyChanging();
					this._CodRTQEquipamentoProdutoPerigoso = value;
					this.SendPropertyChanged("CodRTQEquipamentoProdutoPerigoso");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nome", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// These three columns have no NOT NULL and no CanBeNull=false, so null is a valid stored
		/// value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentoConstrucao", DbType="VarChar(20)")]
		public string DocumentoConstrucao
		{
			get
			{
				return this._DocumentoConstrucao;
			}
			set
			{
				if ((this._DocumentoConstrucao != value))
				{
					this.SendPropertyChanging();
					this._DocumentoConstrucao = value;
					this.SendPropertyChanged("DocumentoConstrucao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentoPeriodica", DbType="VarChar(20)")]
		public string DocumentoPeriodica
		{
			get
			{
				return this._DocumentoPeriodica;
			}
			set
			{
				if ((this._DocumentoPeriodica != value))
				{
					this.SendPropertyChanging();
					this._DocumentoPeriodica = value;
					this.SendPropertyChanged("DocumentoPeriodica");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentoReforma", DbType="VarChar(40)")]
		public string DocumentoReforma
		{
			get
			{
				return this._DocumentoReforma;
			}
			set
			{
				if ((this._DocumentoReforma != value))
				{
					this.SendPropertyChanging();
					this._DocumentoReforma = value;
					this.SendPropertyChanged("DocumentoReforma");
				}
			}
		}
		
		/// <summary>
		/// A Bit NOT NULL column maps to a non-nullable bool; a new object starts false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LocalConstrucaoOIAPP", DbType="Bit NOT NULL")]
		public bool LocalConstrucaoOIAPP
		{
			get
			{
				return this._LocalConstrucaoOIAPP;
			}
			set
			{
				if ((this._LocalConstrucaoOIAPP != value))
				{
					this.SendPropertyChanging();
					this._LocalConstrucaoOIAPP = value;
					this.SendPropertyChanged("LocalConstrucaoOIAPP");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PermiteDigito01Periodica", DbType="Bit NOT NULL")]
		public bool PermiteDigito01Periodica
		{
			get
			{
				return this._PermiteDigito01Periodica;
			}
			set
			{
				if ((this._PermiteDigito01Periodica != value))
				{
					this.SendPropertyChanging();
					this._PermiteDigito01Periodica = value;
					this.SendPropertyChanged("PermiteDigito01Periodica");
				}
			}
		}
		
		/// <summary>
		/// This end has no IsForeignKey; the key lives on the child, and the shared association
		/// name pairs it with the child's reference property.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RTQEquipamentoProdutoPerigoso_RTQEquipamentoProdutoPerigosoGrupoTeste", Storage="_RTQEquipamentoProdutoPerigosoGrupoTestes", ThisKey="CodRTQEquipamentoProdutoPerigoso", OtherKey="CodRTQEquipamentoProdutoPerigoso")]
		public EntitySet<RTQEquipamentoProdutoPerigosoGrupoTeste> RTQEquipamentoProdutoPerigosoGrupoTestes
		{
			get
			{
				return this._RTQEquipamentoProdutoPerigosoGrupoTestes;
			}
			set
			{
				// Assign replaces the contents of the existing set instead of the instance, so the
				// attach and detach callbacks stay wired and run for each added or removed child.
				this._RTQEquipamentoProdutoPerigosoGrupoTestes.Assign(value);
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
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Raises PropertyChanging on the parent, then points the child back at it; if the child
		/// setter started this through Add, the child already holds this parent and the nested
		/// assignment is a no-op.
		/// </summary>
		private void attach_RTQEquipamentoProdutoPerigosoGrupoTestes(RTQEquipamentoProdutoPerigosoGrupoTeste entity)
		{
			this.SendPropertyChanging();
			entity.RTQEquipamentoProdutoPerigoso = this;
		}
		
		/// <summary>
		/// Setting the child's reference to null also makes its setter reset the child's
		/// CodRTQEquipamentoProdutoPerigoso to 0.
		/// </summary>
		private void detach_RTQEquipamentoProdutoPerigosoGrupoTestes(RTQEquipamentoProdutoPerigosoGrupoTeste entity)
		{
			this.SendPropertyChanging();
			entity.RTQEquipamentoProdutoPerigoso = null;
		}
	}

	/// <summary>
	/// Link row with a three-part composite key; two parts are foreign keys guarded by their
	/// references, and CodTipoCIPP is a plain key column.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.RTQEquipamentoProdutoPerigosoGrupoTeste")]
	public class RTQEquipamentoProdutoPerigosoGrupoTeste : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodRTQEquipamentoProdutoPerigoso;
		
		private int _CodTipoCIPP;
		
		private int _CodGrupoTeste;
		
		private EntityRef<RTQEquipamentoProdutoPerigoso> _RTQEquipamentoProdutoPerigoso;
		
		private EntityRef<GrupoTeste> _GrupoTeste;
		
		public RTQEquipamentoProdutoPerigosoGrupoTeste()
		{
			this._RTQEquipamentoProdutoPerigoso = default(EntityRef<RTQEquipamentoProdutoPerigoso>);
			this._GrupoTeste = default(EntityRef<GrupoTeste>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodRTQEquipamentoProdutoPerigoso", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodRTQEquipamentoProdutoPerigoso
		{
			get
			{
				return this._CodRTQEquipamentoProdutoPerigoso;
			}
			set
			{
				if ((this._CodRTQEquipamentoProdutoPerigoso != value))
				{
					if (this._RTQEquipamentoProdutoPerigoso.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodRTQEquipamentoProdutoPerigoso = value;
					this.SendPropertyChanged("CodRTQEquipamentoProdutoPerigoso");
				}
			}
		}
		
		/// <summary>
		/// CodTipoCIPP has no associated reference, so it can be changed freely even after both
		/// references are set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTipoCIPP", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodTipoCIPP
		{
			get
			{
				return this._CodTipoCIPP;
			}
			set
			{
				if ((this._CodTipoCIPP != value))
				{
					this.SendPropertyChanging();
					this._CodTipoCIPP = value;
					this.SendPropertyChanged("CodTipoCIPP");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodGrupoTeste", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodGrupoTeste
		{
			get
			{
				return this._CodGrupoTeste;
			}
			set
			{
				if ((this._CodGrupoTeste != value))
				{
					if (this._GrupoTeste.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodGrupoTeste = value;
					this.SendPropertyChanged("CodGrupoTeste");
				}
			}
		}
		
		/// <summary>
		/// Shares its association name with the parent's EntitySet property, so LINQ to SQL treats
		/// them as two ends of one relationship.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RTQEquipamentoProdutoPerigoso_RTQEquipamentoProdutoPerigosoGrupoTeste", Storage="_RTQEquipamentoProdutoPerigoso", ThisKey="CodRTQEquipamentoProdutoPerigoso", OtherKey="CodRTQEquipamentoProdutoPerigoso", IsForeignKey=true)]
		public RTQEquipamentoProdutoPerigoso RTQEquipamentoProdutoPerigoso
		{
			get
			{
				return this._RTQEquipamentoProdutoPerigoso.Entity;
			}
			set
			{
				RTQEquipamentoProdutoPerigoso previousValue = this._RTQEquipamentoProdutoPerigoso.Entity;
				// Same pattern as the other references: a changed value, or a first assignment,
				// detaches from the old parent, attaches to the new one and copies its key.
				if (((previousValue != value) 
							|| (this._RTQEquipamentoProdutoPerigoso.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._RTQEquipamentoProdutoPerigoso.Entity = null;
						previousValue.RTQEquipamentoProdutoPerigosoGrupoTestes.Remove(this);
					}
					this._RTQEquipamentoProdutoPerigoso.Entity = value;
					if ((value != null))
					{
						value.RTQEquipamentoProdutoPerigosoGrupoTestes.Add(this);
						this._CodRTQEquipamentoProdutoPerigoso = value.CodRTQEquipamentoProdutoPerigoso;
					}
					else
					{
						this._CodRTQEquipamentoProdutoPerigoso = default(int);
					}
					this.SendPropertyChanged("RTQEquipamentoProdutoPerigoso");
				}
			}
		}
		
		/// <summary>
		/// GrupoTeste is the parent on this side; its RTQEquipamentoProdutoPerigosoGrupoTestes
		/// collection is updated by this setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="GrupoTeste_RTQEquipamentoProdutoPerigosoGrupoTeste", Storage="_GrupoTeste", ThisKey="CodGrupoTeste", OtherKey="CodGrupoTeste", IsForeignKey=true)]
		public GrupoTeste GrupoTeste
		{
			get
			{
				return this._GrupoTeste.Entity;
			}
			set
			{
				GrupoTeste previousValue = this._GrupoTeste.Entity;
				if (((previousValue != value) 
							|| (this._GrupoTeste.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._GrupoTeste.Entity = null;
						previousValue.RTQEquipamentoProdutoPerigosoGrupoTestes.Remove(this);
					}
					this._GrupoTeste.Entity = value;
					if ((value != null))
					{
						value.RTQEquipamentoProdutoPerigosoGrupoTestes.Add(this);
						// The key is copied from the assigned GrupoTeste so the composite key is
						// complete before insert, e.g. a GrupoTeste with CodGrupoTeste 5 makes
						// _CodGrupoTeste 5.
						this._CodGrupoTeste = value.CodGrupoTeste;
					}
					else
					{
						// Clearing the reference sets this key part to 0, which still forms a
						// composite key with the other two parts.
						this._CodGrupoTeste = default(int);
					}
					this.SendPropertyChanged("GrupoTeste");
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
