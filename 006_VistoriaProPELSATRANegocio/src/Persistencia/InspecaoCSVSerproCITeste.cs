/*
 * Maps dbo.InspecaoCSVSerproCITeste, a row keyed by four integer columns. Three of the keys form a
 * composite foreign key to Teste, and the fourth is a foreign key to InspecaoCSVSerproCI. Each key
 * setter throws once its EntityRef has been loaded or assigned, so after that point the key
 * changes only through the navigation property. Assigning a navigation property moves this row
 * between the parents' collections and copies the parent's keys straight into the fields.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoCSVSerproCITeste")]
	public partial class InspecaoCSVSerproCITeste : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One empty-name args object is reused for every PropertyChanging event from any instance.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodInspecao;
		
		private int _CodGrupoTeste;
		
		private int _CodItemTeste;
		
		private int _CodTeste;
		
		private int _CodTipoResultadoTeste;
		
		private string _Observacao;
		
		private string _Disposicao;
		
		private EntityRef<Teste> _Teste;
		
		private EntityRef<InspecaoCSVSerproCI> _InspecaoCSVSerproCI;
		
		partial void OnCreated();
		partial void OnCodInspecaoChanging(int value);
		partial void OnCodInspecaoChanged();
		partial void OnCodGrupoTesteChanging(int value);
		partial void OnCodGrupoTesteChanged();
		partial void OnCodItemTesteChanging(int value);
		partial void OnCodItemTesteChanged();
		partial void OnCodTesteChanging(int value);
		partial void OnCodTesteChanged();
		partial void OnCodTipoResultadoTesteChanging(int value);
		partial void OnCodTipoResultadoTesteChanged();
		partial void OnObservacaoChanging(string value);
		partial void OnObservacaoChanged();
		partial void OnDisposicaoChanging(string value);
		partial void OnDisposicaoChanged();
		
		public InspecaoCSVSerproCITeste()
		{
			// Both references start empty, with nothing loaded or assigned, so the key setters
			// stay usable until a parent is set or loaded.
			this._Teste = default(EntityRef<Teste>);
			this._InspecaoCSVSerproCI = default(EntityRef<InspecaoCSVSerproCI>);
			OnCreated();
		}
		
		/// <summary>
		/// First column of the four-column primary key; it is also the foreign key to
		/// InspecaoCSVSerproCI.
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
					// Once the parent reference is loaded or assigned, a new raw key would
					// disagree with the referenced row, so the setter throws
					// ForeignKeyReferenceAlreadyHasValueException and leaves the field unchanged.
					if (this._InspecaoCSVSerproCI.HasLoadedOrAssignedValue)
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
					// CodGrupoTeste, CodItemTeste and CodTeste are all guarded by the Teste
					// reference, because together they make up its composite key.
					if (this._Teste.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCodGrupoTesteChanging(value);
					this.SendPropertyChanging();
					this._CodGrupoTeste = value;
					this.SendPropertyChanged("CodGrupoTeste");
					this.OnCodGrupoTesteChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodItemTeste", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodItemTeste
		{
			get
			{
				return this._CodItemTeste;
			}
			set
			{
				if ((this._CodItemTeste != value))
				{
					if (this._Teste.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCodItemTesteChanging(value);
					this.SendPropertyChanging();
					this._CodItemTeste = value;
					this.SendPropertyChanged("CodItemTeste");
					this.OnCodItemTesteChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTeste", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodTeste
		{
			get
			{
				return this._CodTeste;
			}
			set
			{
				if ((this._CodTeste != value))
				{
					if (this._Teste.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCodTesteChanging(value);
					this.SendPropertyChanging();
					this._CodTeste = value;
					this.SendPropertyChanged("CodTeste");
					this.OnCodTesteChanged();
				}
			}
		}
		
		/// <summary>
		/// No association uses this column, so its setter has no guard.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTipoResultadoTeste", DbType="Int NOT NULL")]
		public int CodTipoResultadoTeste
		{
			get
			{
				return this._CodTipoResultadoTeste;
			}
			set
			{
				if ((this._CodTipoResultadoTeste != value))
				{
					this.OnCodTipoResultadoTesteChanging(value);
					this.SendPropertyChanging();
					this._CodTipoResultadoTeste = value;
					this.SendPropertyChanged("CodTipoResultadoTeste");
					this.OnCodTipoResultadoTesteChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable VarChar(1000). The inequality test treats null and empty text as different
		/// values, so switching between them raises events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Observacao", DbType="VarChar(1000)")]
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
					this.OnObservacaoChanging(value);
					this.SendPropertyChanging();
					this._Observacao = value;
					this.SendPropertyChanged("Observacao");
					this.OnObservacaoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Disposicao", DbType="VarChar(1000)")]
		public string Disposicao
		{
			get
			{
				return this._Disposicao;
			}
			set
			{
				if ((this._Disposicao != value))
				{
					this.OnDisposicaoChanging(value);
					this.SendPropertyChanging();
					this._Disposicao = value;
					this.SendPropertyChanged("Disposicao");
					this.OnDisposicaoChanged();
				}
			}
		}
		
		/// <summary>
		/// Joins on three columns, pairing them in the listed order: CodGrupoTeste, CodItemTeste,
		/// CodTeste.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Teste_InspecaoCSVSerproCITeste", Storage="_Teste", ThisKey="CodGrupoTeste,CodItemTeste,CodTeste", OtherKey="CodGrupoTeste,CodItemTeste,CodTeste", IsForeignKey=true)]
		public Teste Teste
		{
			get
			{
				return this._Teste.Entity;
			}
			set
			{
				Teste previousValue = this._Teste.Entity;
				// The second test lets the body run for an unchanged value while the reference has
				// never been loaded or assigned. For example, setting null on a new object still
				// marks the reference assigned and zeroes the three keys.
				if (((previousValue != value) 
							|| (this._Teste.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. If the removal calls back into
						// this setter with null, it then finds the reference already null and
						// returns.
						this._Teste.Entity = null;
						previousValue.InspecaoCSVSerproCITeste.Remove(this);
					}
					this._Teste.Entity = value;
					if ((value != null))
					{
						value.InspecaoCSVSerproCITeste.Add(this);
						// The keys go straight to the fields. This bypasses the guarded setters,
						// which would throw now that the reference is assigned, and their events;
						// only "Teste" is announced. A Teste with keys 2, 5 and 7 leaves this row
						// with CodGrupoTeste 2, CodItemTeste 5 and CodTeste 7.
						this._CodGrupoTeste = value.CodGrupoTeste;
						this._CodItemTeste = value.CodItemTeste;
						this._CodTeste = value.CodTeste;
					}
					else
					{
						// Setting null resets all three keys to 0.
						this._CodGrupoTeste = default(int);
						this._CodItemTeste = default(int);
						this._CodTeste = default(int);
					}
					this.SendPropertyChanged("Teste");
				}
			}
		}
		
		/// <summary>
		/// With DeleteOnNull, LINQ to SQL deletes this row on submit when the parent reference is
		/// set to null, rather than updating it with CodInspecao 0. The CASCADE rule records that
		/// the database removes these rows along with their inspection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InspecaoCSVSerproCI_InspecaoCSVSerproCITeste", Storage="_InspecaoCSVSerproCI", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public InspecaoCSVSerproCI InspecaoCSVSerproCI
		{
			get
			{
				return this._InspecaoCSVSerproCI.Entity;
			}
			set
			{
				InspecaoCSVSerproCI previousValue = this._InspecaoCSVSerproCI.Entity;
				if (((previousValue != value) 
							|| (this._InspecaoCSVSerproCI.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InspecaoCSVSerproCI.Entity = null;
						previousValue.InspecaoCSVSerproCITestes.Remove(this);
					}
					this._InspecaoCSVSerproCI.Entity = value;
					if ((value != null))
					{
						// On this parent the collection is InspecaoCSVSerproCITestes (plural); on
						// Teste it is InspecaoCSVSerproCITeste.
						value.InspecaoCSVSerproCITestes.Add(this);
						this._CodInspecao = value.CodInspecao;
					}
					else
					{
						this._CodInspecao = default(int);
					}
					this.SendPropertyChanged("InspecaoCSVSerproCI");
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
