namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoLaudoCondicaoVistoria")]
	public class InspecaoLaudoCondicaoVistoria : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodInspecao;
		
		private int _CodGrupoVistoria;
		
		private int _CodItemVistoria;
		
		private int _CodCondicaoVistoria;
		
		private EntityRef<CondicaoVistoria> _CondicaoVistoria;
		
		private EntityRef<Inspecao> _Inspecao;

        public InspecaoLaudoCondicaoVistoria()
		{
			this._CondicaoVistoria = default(EntityRef<CondicaoVistoria>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodGrupoVistoria", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodGrupoVistoria
		{
			get
			{
				return this._CodGrupoVistoria;
			}
			set
			{
				if ((this._CodGrupoVistoria != value))
				{
					if (this._CondicaoVistoria.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodGrupoVistoria = value;
					this.SendPropertyChanged("CodGrupoVistoria");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodItemVistoria", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodItemVistoria
		{
			get
			{
				return this._CodItemVistoria;
			}
			set
			{
				if ((this._CodItemVistoria != value))
				{
					if (this._CondicaoVistoria.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodItemVistoria = value;
					this.SendPropertyChanged("CodItemVistoria");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCondicaoVistoria", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodCondicaoVistoria
		{
			get
			{
				return this._CodCondicaoVistoria;
			}
			set
			{
				if ((this._CodCondicaoVistoria != value))
				{
					if (this._CondicaoVistoria.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodCondicaoVistoria = value;
					this.SendPropertyChanged("CodCondicaoVistoria");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CondicaoVistoria_InspecaoLaudoCondicaoVistoria", Storage="_CondicaoVistoria", ThisKey="CodGrupoVistoria,CodItemVistoria,CodCondicaoVistoria", OtherKey="CodGrupoVistoria,CodItemVistoria,CodCondicaoVistoria", IsForeignKey=true)]
		public CondicaoVistoria CondicaoVistoria
		{
			get
			{
				return this._CondicaoVistoria.Entity;
			}
			set
			{
				CondicaoVistoria previousValue = this._CondicaoVistoria.Entity;
				if (((previousValue != value) 
							|| (this._CondicaoVistoria.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CondicaoVistoria.Entity = null;
						previousValue.InspecaoLaudoCondicaoVistorias.Remove(this);
					}
					this._CondicaoVistoria.Entity = value;
					if ((value != null))
					{
						value.InspecaoLaudoCondicaoVistorias.Add(this);
						this._CodGrupoVistoria = value.CodGrupoVistoria;
						this._CodItemVistoria = value.CodItemVistoria;
						this._CodCondicaoVistoria = value.CodCondicaoVistoria;
					}
					else
					{
						this._CodGrupoVistoria = default(int);
						this._CodItemVistoria = default(int);
						this._CodCondicaoVistoria = default(int);
					}
					this.SendPropertyChanged("CondicaoVistoria");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoLaudoCondicaoVistoria", Storage="_Inspecao", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.InspecaoLaudoCondicaoVistoria.Remove(this);
					}
					this._Inspecao.Entity = value;
					if ((value != null))
					{
						value.InspecaoLaudoCondicaoVistoria.Add(this);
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoOpacidade")]
	public class InspecaoOpacidade : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodInspecao;
		
		private decimal _Limite;
		
		private decimal _Medicao1;
		
		private decimal _Medicao2;
		
		private decimal _Medicao3;
		
		private decimal _Medicao4;
		
		private System.Nullable<decimal> _Medicao5;
		
		private System.Nullable<decimal> _Medicao6;
		
		private System.Nullable<decimal> _Medicao7;
		
		private System.Nullable<decimal> _Medicao8;
		
		private System.Nullable<decimal> _Medicao9;
		
		private System.Nullable<decimal> _Medicao10;
		
		private decimal _Media;
		
		private decimal _Maximo;
		
		private decimal _Desvio;
		
		private int _PrimeiraMedicao;
		
		private int _UltimaMedicao;
		
		private bool _Aprovado;
		
		private int _CodResolucaoOpacidade;
		
		private string _Equipamento;
		
		private EntityRef<Inspecao> _Inspecao;
		
		public InspecaoOpacidade()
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
				if ((this._CodInspecao != value))
				{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Limite", DbType="Decimal(9,2) NOT NULL")]
		public decimal Limite
		{
			get
			{
				return this._Limite;
			}
			set
			{
				if ((this._Limite != value))
				{
					this.SendPropertyChanging();
					this._Limite = value;
					this.SendPropertyChanged("Limite");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Medicao1", DbType="Decimal(9,2) NOT NULL")]
		public decimal Medicao1
		{
			get
			{
				return this._Medicao1;
			}
			set
			{
				if ((this._Medicao1 != value))
				{
					this.SendPropertyChanging();
					this._Medicao1 = value;
					this.SendPropertyChanged("Medicao1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Medicao2", DbType="Decimal(9,2) NOT NULL")]
		public decimal Medicao2
		{
			get
			{
				return this._Medicao2;
			}
			set
			{
				if ((this._Medicao2 != value))
				{
					this.SendPropertyChanging();
					this._Medicao2 = value;
					this.SendPropertyChanged("Medicao2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Medicao3", DbType="Decimal(9,2) NOT NULL")]
		public decimal Medicao3
		{
			get
			{
				return this._Medicao3;
			}
			set
			{
				if ((this._Medicao3 != value))
				{
					this.SendPropertyChanging();
					this._Medicao3 = value;
					this.SendPropertyChanged("Medicao3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Medicao4", DbType="Decimal(9,2) NOT NULL")]
		public decimal Medicao4
		{
			get
			{
				return this._Medicao4;
			}
			set
			{
				if ((this._Medicao4 != value))
				{
					this.SendPropertyChanging();
					this._Medicao4 = value;
					this.SendPropertyChanged("Medicao4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Medicao5", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> Medicao5
		{
			get
			{
				return this._Medicao5;
			}
			set
			{
				if ((this._Medicao5 != value))
				{
					this.SendPropertyChanging();
					this._Medicao5 = value;
					this.SendPropertyChanged("Medicao5");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Medicao6", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> Medicao6
		{
			get
			{
				return this._Medicao6;
			}
			set
			{
				if ((this._Medicao6 != value))
				{
					this.SendPropertyChanging();
					this._Medicao6 = value;
					this.SendPropertyChanged("Medicao6");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Medicao7", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> Medicao7
		{
			get
			{
				return this._Medicao7;
			}
			set
			{
				if ((this._Medicao7 != value))
				{
					this.SendPropertyChanging();
					this._Medicao7 = value;
					this.SendPropertyChanged("Medicao7");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Medicao8", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> Medicao8
		{
			get
			{
				return this._Medicao8;
			}
			set
			{
				if ((this._Medicao8 != value))
				{
					this.SendPropertyChanging();
					this._Medicao8 = value;
					this.SendPropertyChanged("Medicao8");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Medicao9", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> Medicao9
		{
			get
			{
				return this._Medicao9;
			}
			set
			{
				if ((this._Medicao9 != value))
				{
					this.SendPropertyChanging();
					this._Medicao9 = value;
					this.SendPropertyChanged("Medicao9");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Medicao10", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> Medicao10
		{
			get
			{
				return this._Medicao10;
			}
			set
			{
				if ((this._Medicao10 != value))
				{
					this.SendPropertyChanging();
					this._Medicao10 = value;
					this.SendPropertyChanged("Medicao10");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Media", DbType="Decimal(9,2) NOT NULL")]
		public decimal Media
		{
			get
			{
				return this._Media;
			}
			set
			{
				if ((this._Media != value))
				{
					this.SendPropertyChanging();
					this._Media = value;
					this.SendPropertyChanged("Media");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Maximo", DbType="Decimal(9,2) NOT NULL")]
		public decimal Maximo
		{
			get
			{
				return this._Maximo;
			}
			set
			{
				if ((this._Maximo != value))
				{
					this.SendPropertyChanging();
					this._Maximo = value;
					this.SendPropertyChanged("Maximo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Desvio", DbType="Decimal(9,2) NOT NULL")]
		public decimal Desvio
		{
			get
			{
				return this._Desvio;
			}
			set
			{
				if ((this._Desvio != value))
				{
					this.SendPropertyChanging();
					this._Desvio = value;
					this.SendPropertyChanged("Desvio");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimeiraMedicao", DbType="Int NOT NULL")]
		public int PrimeiraMedicao
		{
			get
			{
				return this._PrimeiraMedicao;
			}
			set
			{
				if ((this._PrimeiraMedicao != value))
				{
					this.SendPropertyChanging();
					this._PrimeiraMedicao = value;
					this.SendPropertyChanged("PrimeiraMedicao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UltimaMedicao", DbType="Int NOT NULL")]
		public int UltimaMedicao
		{
			get
			{
				return this._UltimaMedicao;
			}
			set
			{
				if ((this._UltimaMedicao != value))
				{
					this.SendPropertyChanging();
					this._UltimaMedicao = value;
					this.SendPropertyChanged("UltimaMedicao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Aprovado", DbType="Bit NOT NULL")]
		public bool Aprovado
		{
			get
			{
				return this._Aprovado;
			}
			set
			{
				if ((this._Aprovado != value))
				{
					this.SendPropertyChanging();
					this._Aprovado = value;
					this.SendPropertyChanged("Aprovado");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodResolucaoOpacidade", DbType="Int NOT NULL")]
		public int CodResolucaoOpacidade
		{
			get
			{
				return this._CodResolucaoOpacidade;
			}
			set
			{
				if ((this._CodResolucaoOpacidade != value))
				{
					this.SendPropertyChanging();
					this._CodResolucaoOpacidade = value;
					this.SendPropertyChanged("CodResolucaoOpacidade");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Equipamento", DbType="VarChar(50)")]
		public string Equipamento
		{
			get
			{
				return this._Equipamento;
			}
			set
			{
				if ((this._Equipamento != value))
				{
					this.SendPropertyChanging();
					this._Equipamento = value;
					this.SendPropertyChanged("Equipamento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoOpacidade", Storage="_Inspecao", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.InspecaoOpacidade = null;
					}
					this._Inspecao.Entity = value;
					if ((value != null))
					{
						value.InspecaoOpacidade = this;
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
				this.PropertyChanged(this, new 
                    PropertyChangedEventArgs(propertyName));
			}
		}
    }

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoServico2")]
	public class InspecaoServico2 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodInspecao;
		
		private int _CodServico;
		
		private EntityRef<Servico2> _Servico2;
		
		private EntityRef<InspecaoLaudo2> _InspecaoLaudo2;
		
		public InspecaoServico2()
		{
			this._Servico2 = default(EntityRef<Servico2>);
			this._InspecaoLaudo2 = default(EntityRef<InspecaoLaudo2>);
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
					if (this._InspecaoLaudo2.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodInspecao = value;
					this.SendPropertyChanged("CodInspecao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodServico", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodServico
		{
			get
			{
				return this._CodServico;
			}
			set
			{
				if ((this._CodServico != value))
				{
					if (this._Servico2.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodServico = value;
					this.SendPropertyChanged("CodServico");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Servico2_InspecaoServico2", Storage="_Servico2", ThisKey="CodServico", OtherKey="CodServico", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Servico2 Servico2
		{
			get
			{
				return this._Servico2.Entity;
			}
			set
			{
				Servico2 previousValue = this._Servico2.Entity;
				if (((previousValue != value) 
							|| (this._Servico2.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Servico2.Entity = null;
						previousValue.InspecaoServico2s.Remove(this);
					}
					this._Servico2.Entity = value;
					if ((value != null))
					{
						value.InspecaoServico2s.Add(this);
						this._CodServico = value.CodServico;
					}
					else
					{
						this._CodServico = default(int);
					}
					this.SendPropertyChanged("Servico2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InspecaoLaudo2_InspecaoServico2", Storage="_InspecaoLaudo2", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public InspecaoLaudo2 InspecaoLaudo2
		{
			get
			{
				return this._InspecaoLaudo2.Entity;
			}
			set
			{
				InspecaoLaudo2 previousValue = this._InspecaoLaudo2.Entity;
				if (((previousValue != value) 
							|| (this._InspecaoLaudo2.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InspecaoLaudo2.Entity = null;
						previousValue.InspecaoServico2s.Remove(this);
					}
					this._InspecaoLaudo2.Entity = value;
					if ((value != null))
					{
						value.InspecaoServico2s.Add(this);
						this._CodInspecao = value.CodInspecao;
					}
					else
					{
						this._CodInspecao = default(int);
					}
					this.SendPropertyChanged("InspecaoLaudo2");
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

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoSinistro")]
	public class InspecaoSinistro : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodInspecao;
		
		private System.Nullable<int> _CodTipoMonta;
		
		private string _BOSimilar;
		
		private string _NotaFiscalCompra;
		
		private string _NotaFiscalReparo;
		
		private string _SiglaUfOrigemVeiculo;
		
		private EntityRef<Inspecao> _Inspecao;
		
		public InspecaoSinistro()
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
				if ((this._CodInspecao != value))
				{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTipoMonta", DbType="Int")]
		public System.Nullable<int> CodTipoMonta
		{
			get
			{
				return this._CodTipoMonta;
			}
			set
			{
				if ((this._CodTipoMonta != value))
				{
					this.SendPropertyChanging();
					this._CodTipoMonta = value;
					this.SendPropertyChanged("CodTipoMonta");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BOSimilar", DbType="VarChar(50)")]
		public string BOSimilar
		{
			get
			{
				return this._BOSimilar;
			}
			set
			{
				if ((this._BOSimilar != value))
				{
					this.SendPropertyChanging();
					this._BOSimilar = value;
					this.SendPropertyChanged("BOSimilar");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NotaFiscalCompra", DbType="VarChar(50)")]
		public string NotaFiscalCompra
		{
			get
			{
				return this._NotaFiscalCompra;
			}
			set
			{
				if ((this._NotaFiscalCompra != value))
				{
					this.SendPropertyChanging();
					this._NotaFiscalCompra = value;
					this.SendPropertyChanged("NotaFiscalCompra");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NotaFiscalReparo", DbType="VarChar(50)")]
		public string NotaFiscalReparo
		{
			get
			{
				return this._NotaFiscalReparo;
			}
			set
			{
				if ((this._NotaFiscalReparo != value))
				{
					this.SendPropertyChanging();
					this._NotaFiscalReparo = value;
					this.SendPropertyChanged("NotaFiscalReparo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SiglaUfOrigemVeiculo", DbType="Char(2)")]
		public string SiglaUfOrigemVeiculo
		{
			get
			{
				return this._SiglaUfOrigemVeiculo;
			}
			set
			{
				if ((this._SiglaUfOrigemVeiculo != value))
				{
					this.SendPropertyChanging();
					this._SiglaUfOrigemVeiculo = value;
					this.SendPropertyChanged("SiglaUfOrigemVeiculo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoSinistro", Storage="_Inspecao", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.InspecaoSinistro = null;
					}
					this._Inspecao.Entity = value;
					if ((value != null))
					{
						value.InspecaoSinistro = this;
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
