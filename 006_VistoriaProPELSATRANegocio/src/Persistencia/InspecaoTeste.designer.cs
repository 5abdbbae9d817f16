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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoTeste")]
	public partial class InspecaoTeste : INotifyPropertyChanging, INotifyPropertyChanged
	{

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _CodInspecao;

		private int _CodGrupoTeste;

		private int _CodItemTeste;

		private int _CodTeste;

		private int _CodTipoResultadoTeste;

		private string _Observacao;

		private string _Disposicao;

		private EntityRef<Teste> _Teste;

		private EntityRef<Inspecao> _Inspecao;

    #region Extensibility Method Definitions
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
    #endregion

		public InspecaoTeste()
		{
			this._Teste = default(EntityRef<Teste>);
			this._Inspecao = default(EntityRef<Inspecao>);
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
					if (this._Inspecao.HasLoadedOrAssignedValue)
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Observacao", DbType="VarChar(200)")]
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Teste_InspecaoTeste", Storage="_Teste", ThisKey="CodGrupoTeste,CodItemTeste,CodTeste", OtherKey="CodGrupoTeste,CodItemTeste,CodTeste", IsForeignKey=true)]
		public Teste Teste
		{
			get
			{
				return this._Teste.Entity;
			}
			set
			{
				Teste previousValue = this._Teste.Entity;
				if (((previousValue != value) 
							|| (this._Teste.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Teste.Entity = null;
						previousValue.InspecaoTestes.Remove(this);
					}
					this._Teste.Entity = value;
					if ((value != null))
					{
						value.InspecaoTestes.Add(this);
						this._CodGrupoTeste = value.CodGrupoTeste;
						this._CodItemTeste = value.CodItemTeste;
						this._CodTeste = value.CodTeste;
					}
					else
					{
						this._CodGrupoTeste = default(int);
						this._CodItemTeste = default(int);
						this._CodTeste = default(int);
					}
					this.SendPropertyChanged("Teste");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoTeste", Storage="_Inspecao", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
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
						previousValue.InspecaoTeste.Remove(this);
					}
					this._Inspecao.Entity = value;
					if ((value != null))
					{
						value.InspecaoTeste.Add(this);
						this._CodInspecao = value.CodInspecao;
					}
					else
					{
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
