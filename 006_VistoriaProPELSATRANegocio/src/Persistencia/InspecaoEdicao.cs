/*
 * Maps one row of dbo.InspecaoEdicao to an object that LINQ to SQL can track and save, keyed by
 * the pair CodInspecao and CodEdicao. Each scalar setter does nothing when the value is unchanged.
 * Otherwise it raises PropertyChanging, writes the backing field and then raises PropertyChanged
 * with the property name. The Inspecao association and the CodInspecao column share one foreign
 * key. Assigning the parent copies its CodInspecao into this row and keeps the parent's
 * InspecaoEdicao collection in step, and once a parent is loaded or assigned, writing CodInspecao
 * directly is refused.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoEdicao")]
	public class InspecaoEdicao : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One instance serves every PropertyChanging raise in this class; its empty property name
		/// tells listeners that something will change, but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _CodInspecao;
		private int _CodEdicao;
		private System.DateTime _DataHora;
		private bool _Correcao;
		private bool _Acrescimo;
		private string _Detalhamento;
		private string _Observacao;
		private EntityRef<Inspecao> _Inspecao;

		public InspecaoEdicao()
		{
			// Starts empty, so HasLoadedOrAssignedValue is false and CodInspecao can still be set
			// directly until a parent is loaded or assigned.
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
				if ((this._CodInspecao != value))
				{
					// With the parent present, the key can only change by assigning Inspecao, so
					// the number and the object cannot disagree.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodEdicao", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodEdicao
		{
			get
			{
				return this._CodEdicao;
			}
			set
			{
				if ((this._CodEdicao != value))
				{
					this.SendPropertyChanging();
					this._CodEdicao = value;
					this.SendPropertyChanged("CodEdicao");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataHora", DbType="DateTime NOT NULL")]
		public System.DateTime DataHora
		{
			get
			{
				return this._DataHora;
			}
			set
			{
				if ((this._DataHora != value))
				{
					this.SendPropertyChanging();
					this._DataHora = value;
					this.SendPropertyChanged("DataHora");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Correcao", DbType="Bit NOT NULL")]
		public bool Correcao
		{
			get
			{
				return this._Correcao;
			}
			set
			{
				if ((this._Correcao != value))
				{
					this.SendPropertyChanging();
					this._Correcao = value;
					this.SendPropertyChanged("Correcao");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Acrescimo", DbType="Bit NOT NULL")]
		public bool Acrescimo
		{
			get
			{
				return this._Acrescimo;
			}
			set
			{
				if ((this._Acrescimo != value))
				{
					this.SendPropertyChanging();
					this._Acrescimo = value;
					this.SendPropertyChanged("Acrescimo");
				}
			}
		}

		/// <summary>
		/// UpdateCheck.Never keeps this Text column out of the concurrency comparison made on
		/// update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Detalhamento", DbType="Text NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Detalhamento
		{
			get
			{
				return this._Detalhamento;
			}
			set
			{
				if ((this._Detalhamento != value))
				{
					this.SendPropertyChanging();
					this._Detalhamento = value;
					this.SendPropertyChanged("Detalhamento");
				}
			}
		}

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

		/// <summary>
		/// DeleteOnNull=true means that setting Inspecao to null marks this row for deletion when
		/// changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoEdicao", Storage="_Inspecao", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public Inspecao Inspecao
		{
			get
			{
				return this._Inspecao.Entity;
			}
			set
			{
				Inspecao previousValue = this._Inspecao.Entity;
				// The second test lets the assignment run when the reference is still unloaded and
				// unassigned, even if the value matches what Entity returned.
				if (((previousValue != value) 
							|| (this._Inspecao.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before the old parent's collection drops this row, so the row no
						// longer points at that parent while the collection changes.
						this._Inspecao.Entity = null;
						previousValue.InspecaoEdicao.Remove(this);
					}
					this._Inspecao.Entity = value;
					if ((value != null))
					{
						value.InspecaoEdicao.Add(this);
						// This writes the field and not the CodInspecao setter, which would throw
						// now that the reference holds a value. A parent with CodInspecao 7 makes
						// this row's key 7, and no CodInspecao notification is raised.
						this._CodInspecao = value.CodInspecao;
					}
					else
					{
						// With no parent, the key half falls back to 0.
						this._CodInspecao = default(int);
					}
					this.SendPropertyChanged("Inspecao");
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
