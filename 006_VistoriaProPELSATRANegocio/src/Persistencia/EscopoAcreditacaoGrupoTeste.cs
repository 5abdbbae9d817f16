/*
 * Maps one row of dbo.EscopoAcreditacaoGrupoTeste for LINQ to SQL: a link row whose composite key
 * pairs a CodEscopoAcreditacao with a CodGrupoTeste. Each key column has a matching EntityRef.
 * Setting the object reference copies the parent's code into the key field and moves this row
 * between the parents' EscopoAcreditacaoGrupoTestes collections. Setting a raw code is refused
 * once that reference is loaded or assigned. Every change raises PropertyChanging before the field
 * is written and PropertyChanged after, so a DataContext can record the old values for change
 * tracking.
 */
namespace VistoriaPro.PELSATRA.Negocio.Persistencia {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EscopoAcreditacaoGrupoTeste")]
	public class EscopoAcreditacaoGrupoTeste : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Kept static because PropertyChanging is always raised with an empty property name here,
		/// so one args object can serve every change on every instance.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodEscopoAcreditacao;
		
		private int _CodGrupoTeste;
		
		private EntityRef<EscopoAcreditacao> _EscopoAcreditacao;
		
		private EntityRef<GrupoTeste> _GrupoTeste;
		
		public EscopoAcreditacaoGrupoTeste()
		{
			// A default EntityRef has no loaded or assigned value, which is why the two key
			// setters accept raw codes until a reference object is set or loaded.
			this._EscopoAcreditacao = default(EntityRef<EscopoAcreditacao>);
			this._GrupoTeste = default(EntityRef<GrupoTeste>);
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
					// Once the reference holds an object, the key must come from that object;
					// changing the code directly would put the two out of step, so it throws
					// instead.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="EscopoAcreditacao_EscopoAcreditacaoGrupoTeste", Storage="_EscopoAcreditacao", ThisKey="CodEscopoAcreditacao", OtherKey="CodEscopoAcreditacao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public EscopoAcreditacao EscopoAcreditacao
		{
			get
			{
				return this._EscopoAcreditacao.Entity;
			}
			set
			{
				EscopoAcreditacao previousValue = this._EscopoAcreditacao.Entity;
				// The second test lets the body run even when previousValue equals value, as long
				// as the reference was never assigned; assigning null to a fresh row therefore
				// still marks the reference assigned and zeroes the key.
				if (((previousValue != value) 
							|| (this._EscopoAcreditacao.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. If the old parent's collection
						// calls back into this setter with null, as Especie's detach handlers do
						// for their children, previousValue is then already null and the
						// re-entrant call changes nothing.
						this._EscopoAcreditacao.Entity = null;
						previousValue.EscopoAcreditacaoGrupoTestes.Remove(this);
					}
					this._EscopoAcreditacao.Entity = value;
					if ((value != null))
					{
						value.EscopoAcreditacaoGrupoTestes.Add(this);
						// The key is written to the field, not through the CodEscopoAcreditacao
						// setter, so the guard there cannot throw. Example: assigning a scope
						// whose CodEscopoAcreditacao is 7 leaves this row's key at 7.
						this._CodEscopoAcreditacao = value.CodEscopoAcreditacao;
					}
					else
					{
						// DeleteOnNull is set on this association, so once EscopoAcreditacao is
						// cleared LINQ to SQL deletes this row at submit time; until then the key
						// reads 0.
						this._CodEscopoAcreditacao = default(int);
					}
					this.SendPropertyChanged("EscopoAcreditacao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="GrupoTeste_EscopoAcreditacaoGrupoTeste", Storage="_GrupoTeste", ThisKey="CodGrupoTeste", OtherKey="CodGrupoTeste", IsForeignKey=true)]
		public GrupoTeste GrupoTeste
		{
			get
			{
				return this._GrupoTeste.Entity;
			}
			set
			{
				// Same steps as EscopoAcreditacao, but without DeleteOnNull, so clearing
				// GrupoTeste only unlinks the row and zeroes CodGrupoTeste.
				GrupoTeste previousValue = this._GrupoTeste.Entity;
				if (((previousValue != value) 
							|| (this._GrupoTeste.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._GrupoTeste.Entity = null;
						previousValue.EscopoAcreditacaoGrupoTestes.Remove(this);
					}
					this._GrupoTeste.Entity = value;
					if ((value != null))
					{
						value.EscopoAcreditacaoGrupoTestes.Add(this);
						this._CodGrupoTeste = value.CodGrupoTeste;
					}
					else
					{
						this._CodGrupoTeste = default(int);
					}
					this.SendPropertyChanged("GrupoTeste");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Sends no property name, only the shared empty args. The null check skips the call when
		/// no handler is subscribed.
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
