namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoLinhaMecanizada")]
	public partial class InspecaoLinhaMecanizada : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodInspecao;
		
		private string _Equipamento;
		
		private System.Nullable<decimal> _EficienciaFreioEstacionamento;
		
		private System.Nullable<decimal> _DesalinhamentoEixo1;
		
		private System.Nullable<decimal> _DesalinhamentoEixo2;
		
		private System.Nullable<decimal> _DesequilibrioFreioServicoEixo1;
		
		private System.Nullable<decimal> _DesequilibrioFreioServicoEixo2;
		
		private System.Nullable<decimal> _DesequilibrioFreioServicoEixo3;
		
		private System.Nullable<decimal> _DesequilibrioFreioServicoEixo4;
		
		private System.Nullable<decimal> _DesequilibrioFreioServicoEixo5;
		
		private System.Nullable<decimal> _EficienciaFreioServico;
		
		private System.Nullable<decimal> _DesequilibrioSuspensaoEixoDianteiro;
		
		private System.Nullable<decimal> _DesequilibrioSuspensaoEixoTraseiro;
		
		private System.Nullable<decimal> _IndiceTransferenciaPesoEixoDianteiroEsquerdo;
		
		private System.Nullable<decimal> _IndiceTransferenciaPesoEixoDianteiroDireito;
		
		private System.Nullable<decimal> _IndiceTransferenciaPesoEixoTraseiroEsquerdo;
		
		private System.Nullable<decimal> _IndiceTransferenciaPesoEixoTraseiroDireito;
		
		private bool _Aprovado;
		
		private System.Nullable<decimal> _Tara;

        private System.Nullable<decimal> _IndiceTransferenciaPesoEixo3Esquerdo;
        private System.Nullable<decimal> _IndiceTransferenciaPesoEixo3Direito;
        private System.Nullable<decimal> _IndiceTransferenciaPesoEixo4Esquerdo;
        private System.Nullable<decimal> _IndiceTransferenciaPesoEixo4Direito;
        private System.Nullable<decimal> _IndiceTransferenciaPesoEixo5Esquerdo;
        private System.Nullable<decimal> _IndiceTransferenciaPesoEixo5Direito;

        private EntityRef<Inspecao> _Inspecao;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnCodInspecaoChanging(int value);
    partial void OnCodInspecaoChanged();
    partial void OnEquipamentoChanging(string value);
    partial void OnEquipamentoChanged();
    partial void OnEficienciaFreioEstacionamentoChanging(System.Nullable<decimal> value);
    partial void OnEficienciaFreioEstacionamentoChanged();
    partial void OnDesalinhamentoEixo1Changing(System.Nullable<decimal> value);
    partial void OnDesalinhamentoEixo1Changed();
    partial void OnDesalinhamentoEixo2Changing(System.Nullable<decimal> value);
    partial void OnDesalinhamentoEixo2Changed();
    partial void OnDesequilibrioFreioServicoEixo1Changing(System.Nullable<decimal> value);
    partial void OnDesequilibrioFreioServicoEixo1Changed();
    partial void OnDesequilibrioFreioServicoEixo2Changing(System.Nullable<decimal> value);
    partial void OnDesequilibrioFreioServicoEixo2Changed();
    partial void OnDesequilibrioFreioServicoEixo3Changing(System.Nullable<decimal> value);
    partial void OnDesequilibrioFreioServicoEixo3Changed();
    partial void OnDesequilibrioFreioServicoEixo4Changing(System.Nullable<decimal> value);
    partial void OnDesequilibrioFreioServicoEixo4Changed();
    partial void OnDesequilibrioFreioServicoEixo5Changing(System.Nullable<decimal> value);
    partial void OnDesequilibrioFreioServicoEixo5Changed();
    partial void OnEficienciaFreioServicoChanging(System.Nullable<decimal> value);
    partial void OnEficienciaFreioServicoChanged();
    partial void OnDesequilibrioSuspensaoEixoDianteiroChanging(System.Nullable<decimal> value);
    partial void OnDesequilibrioSuspensaoEixoDianteiroChanged();
    partial void OnDesequilibrioSuspensaoEixoTraseiroChanging(System.Nullable<decimal> value);
    partial void OnDesequilibrioSuspensaoEixoTraseiroChanged();
    partial void OnIndiceTransferenciaPesoEixoDianteiroEsquerdoChanging(System.Nullable<decimal> value);
    partial void OnIndiceTransferenciaPesoEixoDianteiroEsquerdoChanged();
    partial void OnIndiceTransferenciaPesoEixoDianteiroDireitoChanging(System.Nullable<decimal> value);
    partial void OnIndiceTransferenciaPesoEixoDianteiroDireitoChanged();
    partial void OnIndiceTransferenciaPesoEixoTraseiroEsquerdoChanging(System.Nullable<decimal> value);
    partial void OnIndiceTransferenciaPesoEixoTraseiroEsquerdoChanged();
    partial void OnIndiceTransferenciaPesoEixoTraseiroDireitoChanging(System.Nullable<decimal> value);
    partial void OnIndiceTransferenciaPesoEixoTraseiroDireitoChanged();
    partial void OnAprovadoChanging(bool value);
    partial void OnAprovadoChanged();
    partial void OnTaraChanging(System.Nullable<decimal> value);
    partial void OnTaraChanged();
    partial void OnIndiceTransferenciaPesoEixo3EsquerdoChanging(System.Nullable<decimal> value);
    partial void OnIndiceTransferenciaPesoEixo3EsquerdoChanged();
    partial void OnIndiceTransferenciaPesoEixo3DireitoChanging(System.Nullable<decimal> value);
    partial void OnIndiceTransferenciaPesoEixo3DireitoChanged();
    partial void OnIndiceTransferenciaPesoEixo4EsquerdoChanging(System.Nullable<decimal> value);
    partial void OnIndiceTransferenciaPesoEixo4EsquerdoChanged();
    partial void OnIndiceTransferenciaPesoEixo4DireitoChanging(System.Nullable<decimal> value);
    partial void OnIndiceTransferenciaPesoEixo4DireitoChanged();
    partial void OnIndiceTransferenciaPesoEixo5EsquerdoChanging(System.Nullable<decimal> value);
    partial void OnIndiceTransferenciaPesoEixo5EsquerdoChanged();
    partial void OnIndiceTransferenciaPesoEixo5DireitoChanging(System.Nullable<decimal> value);
    partial void OnIndiceTransferenciaPesoEixo5DireitoChanged();
    #endregion
		
		public InspecaoLinhaMecanizada()
		{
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
					this.OnEquipamentoChanging(value);
					this.SendPropertyChanging();
					this._Equipamento = value;
					this.SendPropertyChanged("Equipamento");
					this.OnEquipamentoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EficienciaFreioEstacionamento", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> EficienciaFreioEstacionamento
		{
			get
			{
				return this._EficienciaFreioEstacionamento;
			}
			set
			{
				if ((this._EficienciaFreioEstacionamento != value))
				{
					this.OnEficienciaFreioEstacionamentoChanging(value);
					this.SendPropertyChanging();
					this._EficienciaFreioEstacionamento = value;
					this.SendPropertyChanged("EficienciaFreioEstacionamento");
					this.OnEficienciaFreioEstacionamentoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DesalinhamentoEixo1", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> DesalinhamentoEixo1
		{
			get
			{
				return this._DesalinhamentoEixo1;
			}
			set
			{
				if ((this._DesalinhamentoEixo1 != value))
				{
					this.OnDesalinhamentoEixo1Changing(value);
					this.SendPropertyChanging();
					this._DesalinhamentoEixo1 = value;
					this.SendPropertyChanged("DesalinhamentoEixo1");
					this.OnDesalinhamentoEixo1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DesalinhamentoEixo2", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> DesalinhamentoEixo2
		{
			get
			{
				return this._DesalinhamentoEixo2;
			}
			set
			{
				if ((this._DesalinhamentoEixo2 != value))
				{
					this.OnDesalinhamentoEixo2Changing(value);
					this.SendPropertyChanging();
					this._DesalinhamentoEixo2 = value;
					this.SendPropertyChanged("DesalinhamentoEixo2");
					this.OnDesalinhamentoEixo2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DesequilibrioFreioServicoEixo1", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> DesequilibrioFreioServicoEixo1
		{
			get
			{
				return this._DesequilibrioFreioServicoEixo1;
			}
			set
			{
				if ((this._DesequilibrioFreioServicoEixo1 != value))
				{
					this.OnDesequilibrioFreioServicoEixo1Changing(value);
					this.SendPropertyChanging();
					this._DesequilibrioFreioServicoEixo1 = value;
					this.SendPropertyChanged("DesequilibrioFreioServicoEixo1");
					this.OnDesequilibrioFreioServicoEixo1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DesequilibrioFreioServicoEixo2", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> DesequilibrioFreioServicoEixo2
		{
			get
			{
				return this._DesequilibrioFreioServicoEixo2;
			}
			set
			{
				if ((this._DesequilibrioFreioServicoEixo2 != value))
				{
					this.OnDesequilibrioFreioServicoEixo2Changing(value);
					this.SendPropertyChanging();
					this._DesequilibrioFreioServicoEixo2 = value;
					this.SendPropertyChanged("DesequilibrioFreioServicoEixo2");
					this.OnDesequilibrioFreioServicoEixo2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DesequilibrioFreioServicoEixo3", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> DesequilibrioFreioServicoEixo3
		{
			get
			{
				return this._DesequilibrioFreioServicoEixo3;
			}
			set
			{
				if ((this._DesequilibrioFreioServicoEixo3 != value))
				{
					this.OnDesequilibrioFreioServicoEixo3Changing(value);
					this.SendPropertyChanging();
					this._DesequilibrioFreioServicoEixo3 = value;
					this.SendPropertyChanged("DesequilibrioFreioServicoEixo3");
					this.OnDesequilibrioFreioServicoEixo3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DesequilibrioFreioServicoEixo4", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> DesequilibrioFreioServicoEixo4
		{
			get
			{
				return this._DesequilibrioFreioServicoEixo4;
			}
			set
			{
				if ((this._DesequilibrioFreioServicoEixo4 != value))
				{
					this.OnDesequilibrioFreioServicoEixo4Changing(value);
					this.SendPropertyChanging();
					this._DesequilibrioFreioServicoEixo4 = value;
					this.SendPropertyChanged("DesequilibrioFreioServicoEixo4");
					this.OnDesequilibrioFreioServicoEixo4Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DesequilibrioFreioServicoEixo5", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> DesequilibrioFreioServicoEixo5
		{
			get
			{
				return this._DesequilibrioFreioServicoEixo5;
			}
			set
			{
				if ((this._DesequilibrioFreioServicoEixo5 != value))
				{
					this.OnDesequilibrioFreioServicoEixo5Changing(value);
					this.SendPropertyChanging();
					this._DesequilibrioFreioServicoEixo5 = value;
					this.SendPropertyChanged("DesequilibrioFreioServicoEixo5");
					this.OnDesequilibrioFreioServicoEixo5Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EficienciaFreioServico", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> EficienciaFreioServico
		{
			get
			{
				return this._EficienciaFreioServico;
			}
			set
			{
				if ((this._EficienciaFreioServico != value))
				{
					this.OnEficienciaFreioServicoChanging(value);
					this.SendPropertyChanging();
					this._EficienciaFreioServico = value;
					this.SendPropertyChanged("EficienciaFreioServico");
					this.OnEficienciaFreioServicoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DesequilibrioSuspensaoEixoDianteiro", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> DesequilibrioSuspensaoEixoDianteiro
		{
			get
			{
				return this._DesequilibrioSuspensaoEixoDianteiro;
			}
			set
			{
				if ((this._DesequilibrioSuspensaoEixoDianteiro != value))
				{
					this.OnDesequilibrioSuspensaoEixoDianteiroChanging(value);
					this.SendPropertyChanging();
					this._DesequilibrioSuspensaoEixoDianteiro = value;
					this.SendPropertyChanged("DesequilibrioSuspensaoEixoDianteiro");
					this.OnDesequilibrioSuspensaoEixoDianteiroChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DesequilibrioSuspensaoEixoTraseiro", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> DesequilibrioSuspensaoEixoTraseiro
		{
			get
			{
				return this._DesequilibrioSuspensaoEixoTraseiro;
			}
			set
			{
				if ((this._DesequilibrioSuspensaoEixoTraseiro != value))
				{
					this.OnDesequilibrioSuspensaoEixoTraseiroChanging(value);
					this.SendPropertyChanging();
					this._DesequilibrioSuspensaoEixoTraseiro = value;
					this.SendPropertyChanged("DesequilibrioSuspensaoEixoTraseiro");
					this.OnDesequilibrioSuspensaoEixoTraseiroChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IndiceTransferenciaPesoEixoDianteiroEsquerdo", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> IndiceTransferenciaPesoEixoDianteiroEsquerdo
		{
			get
			{
				return this._IndiceTransferenciaPesoEixoDianteiroEsquerdo;
			}
			set
			{
				if ((this._IndiceTransferenciaPesoEixoDianteiroEsquerdo != value))
				{
					this.OnIndiceTransferenciaPesoEixoDianteiroEsquerdoChanging(value);
					this.SendPropertyChanging();
					this._IndiceTransferenciaPesoEixoDianteiroEsquerdo = value;
					this.SendPropertyChanged("IndiceTransferenciaPesoEixoDianteiroEsquerdo");
					this.OnIndiceTransferenciaPesoEixoDianteiroEsquerdoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IndiceTransferenciaPesoEixoDianteiroDireito", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> IndiceTransferenciaPesoEixoDianteiroDireito
		{
			get
			{
				return this._IndiceTransferenciaPesoEixoDianteiroDireito;
			}
			set
			{
				if ((this._IndiceTransferenciaPesoEixoDianteiroDireito != value))
				{
					this.OnIndiceTransferenciaPesoEixoDianteiroDireitoChanging(value);
					this.SendPropertyChanging();
					this._IndiceTransferenciaPesoEixoDianteiroDireito = value;
					this.SendPropertyChanged("IndiceTransferenciaPesoEixoDianteiroDireito");
					this.OnIndiceTransferenciaPesoEixoDianteiroDireitoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IndiceTransferenciaPesoEixoTraseiroEsquerdo", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> IndiceTransferenciaPesoEixoTraseiroEsquerdo
		{
			get
			{
				return this._IndiceTransferenciaPesoEixoTraseiroEsquerdo;
			}
			set
			{
				if ((this._IndiceTransferenciaPesoEixoTraseiroEsquerdo != value))
				{
					this.OnIndiceTransferenciaPesoEixoTraseiroEsquerdoChanging(value);
					this.SendPropertyChanging();
					this._IndiceTransferenciaPesoEixoTraseiroEsquerdo = value;
					this.SendPropertyChanged("IndiceTransferenciaPesoEixoTraseiroEsquerdo");
					this.OnIndiceTransferenciaPesoEixoTraseiroEsquerdoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IndiceTransferenciaPesoEixoTraseiroDireito", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> IndiceTransferenciaPesoEixoTraseiroDireito
		{
			get
			{
				return this._IndiceTransferenciaPesoEixoTraseiroDireito;
			}
			set
			{
				if ((this._IndiceTransferenciaPesoEixoTraseiroDireito != value))
				{
					this.OnIndiceTransferenciaPesoEixoTraseiroDireitoChanging(value);
					this.SendPropertyChanging();
					this._IndiceTransferenciaPesoEixoTraseiroDireito = value;
					this.SendPropertyChanged("IndiceTransferenciaPesoEixoTraseiroDireito");
					this.OnIndiceTransferenciaPesoEixoTraseiroDireitoChanged();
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
					this.OnAprovadoChanging(value);
					this.SendPropertyChanging();
					this._Aprovado = value;
					this.SendPropertyChanged("Aprovado");
					this.OnAprovadoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tara", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> Tara
		{
			get
			{
				return this._Tara;
			}
			set
			{
				if ((this._Tara != value))
				{
					this.OnTaraChanging(value);
					this.SendPropertyChanging();
					this._Tara = value;
					this.SendPropertyChanged("Tara");
					this.OnTaraChanged();
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IndiceTransferenciaPesoEixo3Esquerdo", DbType = "Decimal(9,2)")]
        public System.Nullable<decimal> IndiceTransferenciaPesoEixo3Esquerdo
        {
            get
            {
                return this._IndiceTransferenciaPesoEixo3Esquerdo;
            }
            set
            {
                if ((this._IndiceTransferenciaPesoEixo3Esquerdo != value))
                {
                    this.OnIndiceTransferenciaPesoEixo3EsquerdoChanging(value);
                    this.SendPropertyChanging();
                    this._IndiceTransferenciaPesoEixo3Esquerdo = value;
                    this.SendPropertyChanged("IndiceTransferenciaPesoEixo3Esquerdo");
                    this.OnIndiceTransferenciaPesoEixo3EsquerdoChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IndiceTransferenciaPesoEixo3Direito", DbType = "Decimal(9,2)")]
        public System.Nullable<decimal> IndiceTransferenciaPesoEixo3Direito
        {
            get
            {
                return this._IndiceTransferenciaPesoEixo3Direito;
            }
            set
            {
                if ((this._IndiceTransferenciaPesoEixo3Direito != value))
                {
                    this.OnIndiceTransferenciaPesoEixo3DireitoChanging(value);
                    this.SendPropertyChanging();
                    this._IndiceTransferenciaPesoEixo3Direito = value;
                    this.SendPropertyChanged("IndiceTransferenciaPesoEixo3Direito");
                    this.OnIndiceTransferenciaPesoEixo3DireitoChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IndiceTransferenciaPesoEixo4Esquerdo", DbType = "Decimal(9,2)")]
        public System.Nullable<decimal> IndiceTransferenciaPesoEixo4Esquerdo
        {
            get
            {
                return this._IndiceTransferenciaPesoEixo4Esquerdo;
            }
            set
            {
                if ((this._IndiceTransferenciaPesoEixo4Esquerdo != value))
                {
                    this.OnIndiceTransferenciaPesoEixo4EsquerdoChanging(value);
                    this.SendPropertyChanging();
                    this._IndiceTransferenciaPesoEixo4Esquerdo = value;
                    this.SendPropertyChanged("IndiceTransferenciaPesoEixo4Esquerdo");
                    this.OnIndiceTransferenciaPesoEixo4EsquerdoChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IndiceTransferenciaPesoEixo4Direito", DbType = "Decimal(9,2)")]
        public System.Nullable<decimal> IndiceTransferenciaPesoEixo4Direito
        {
            get
            {
                return this._IndiceTransferenciaPesoEixo4Direito;
            }
            set
            {
                if ((this._IndiceTransferenciaPesoEixo4Direito != value))
                {
                    this.OnIndiceTransferenciaPesoEixo4DireitoChanging(value);
                    this.SendPropertyChanging();
                    this._IndiceTransferenciaPesoEixo4Direito = value;
                    this.SendPropertyChanged("IndiceTransferenciaPesoEixo4Direito");
                    this.OnIndiceTransferenciaPesoEixo4DireitoChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IndiceTransferenciaPesoEixo5Esquerdo", DbType = "Decimal(9,2)")]
        public System.Nullable<decimal> IndiceTransferenciaPesoEixo5Esquerdo
        {
            get
            {
                return this._IndiceTransferenciaPesoEixo5Esquerdo;
            }
            set
            {
                if ((this._IndiceTransferenciaPesoEixo5Esquerdo != value))
                {
                    this.OnIndiceTransferenciaPesoEixo5EsquerdoChanging(value);
                    this.SendPropertyChanging();
                    this._IndiceTransferenciaPesoEixo5Esquerdo = value;
                    this.SendPropertyChanged("IndiceTransferenciaPesoEixo5Esquerdo");
                    this.OnIndiceTransferenciaPesoEixo5EsquerdoChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IndiceTransferenciaPesoEixo5Direito", DbType = "Decimal(9,2)")]
        public System.Nullable<decimal> IndiceTransferenciaPesoEixo5Direito
        {
            get
            {
                return this._IndiceTransferenciaPesoEixo5Direito;
            }
            set
            {
                if ((this._IndiceTransferenciaPesoEixo5Direito != value))
                {
                    this.OnIndiceTransferenciaPesoEixo5DireitoChanging(value);
                    this.SendPropertyChanging();
                    this._IndiceTransferenciaPesoEixo5Direito = value;
                    this.SendPropertyChanged("IndiceTransferenciaPesoEixo5Direito");
                    this.OnIndiceTransferenciaPesoEixo5DireitoChanged();
                }
            }
        }

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoLinhaMecanizada", Storage="_Inspecao", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.InspecaoLinhaMecanizada = null;
					}
					this._Inspecao.Entity = value;
					if ((value != null))
					{
						value.InspecaoLinhaMecanizada = this;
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
