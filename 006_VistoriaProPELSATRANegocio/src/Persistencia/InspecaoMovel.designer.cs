#pragma warning disable 1591

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoMovel")]
	public class InspecaoMovel : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodInspecaoMovel;
		
		private System.Nullable<int> _CodigoInspecaoMovelOriginal;
		
		private int _CodLinhaInspecao;
		
		private string _Placa;
		
		private bool _ProcessouOCR;
		
		private string _PlacaOCR;
		
		private string _PlacaOCREstatistico;
		
		private string _PlacaOCRCalnonex;
		
		private System.Nullable<int> _OcorrenciasOCREstatistico;
		
		private string _NumeroChassi;
		
		private string _OrdemServico;
		
		private System.DateTime _DataHoraAquisicaoLocal;
		
		private System.DateTime _DataHoraAquisicaoServidor;
		
		private string _Latitude;
		
		private string _Longitude;
		
		private string _Maquina;
		
		private System.Nullable<bool> _Conforme;
		
		private string _BloqueadoPor;
		
		private long _NumeroPassagem;
		
		private System.Nullable<bool> _GravouVideo;
		
		private string _ArquivoFilmagem;
		
		private bool _Anexado;
		
		private int _CodTipoOrgao;
		
		private System.Nullable<int> _NumeroInspetor;
		
		private int _CodSituacaoInspecaoMovel;
		
		private System.Nullable<int> _CodMovimento;
		
		private System.Nullable<int> _CodMovimentoOriginal;
		
		private EntitySet<InspecaoMovelFoto> _InspecaoMovelFoto;

		public InspecaoMovel()
		{
			this._InspecaoMovelFoto = new EntitySet<InspecaoMovelFoto>(new Action<InspecaoMovelFoto>(this.attach_InspecaoMovelFoto), new Action<InspecaoMovelFoto>(this.detach_InspecaoMovelFoto));
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodInspecaoMovel", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CodInspecaoMovel
		{
			get
			{
				return this._CodInspecaoMovel;
			}
			set
			{
				if ((this._CodInspecaoMovel != value))
				{
					this.SendPropertyChanging();
					this._CodInspecaoMovel = value;
					this.SendPropertyChanged("CodInspecaoMovel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodigoInspecaoMovelOriginal", DbType="Int")]
		public System.Nullable<int> CodigoInspecaoMovelOriginal
		{
			get
			{
				return this._CodigoInspecaoMovelOriginal;
			}
			set
			{
				if ((this._CodigoInspecaoMovelOriginal != value))
				{
					this.SendPropertyChanging();
					this._CodigoInspecaoMovelOriginal = value;
					this.SendPropertyChanged("CodigoInspecaoMovelOriginal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodLinhaInspecao", DbType="Int NOT NULL")]
		public int CodLinhaInspecao
		{
			get
			{
				return this._CodLinhaInspecao;
			}
			set
			{
				if ((this._CodLinhaInspecao != value))
				{
					this.SendPropertyChanging();
					this._CodLinhaInspecao = value;
					this.SendPropertyChanged("CodLinhaInspecao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Placa", DbType="VarChar(50)")]
		public string Placa
		{
			get
			{
				return this._Placa;
			}
			set
			{
				if ((this._Placa != value))
				{
					this.SendPropertyChanging();
					this._Placa = value;
					this.SendPropertyChanged("Placa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcessouOCR", DbType="Bit NOT NULL")]
		public bool ProcessouOCR
		{
			get
			{
				return this._ProcessouOCR;
			}
			set
			{
				if ((this._ProcessouOCR != value))
				{
					this.SendPropertyChanging();
					this._ProcessouOCR = value;
					this.SendPropertyChanged("ProcessouOCR");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PlacaOCR", DbType="VarChar(9)")]
		public string PlacaOCR
		{
			get
			{
				return this._PlacaOCR;
			}
			set
			{
				if ((this._PlacaOCR != value))
				{
					this.SendPropertyChanging();
					this._PlacaOCR = value;
					this.SendPropertyChanged("PlacaOCR");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PlacaOCREstatistico", DbType="VarChar(9)")]
		public string PlacaOCREstatistico
		{
			get
			{
				return this._PlacaOCREstatistico;
			}
			set
			{
				if ((this._PlacaOCREstatistico != value))
				{
					this.SendPropertyChanging();
					this._PlacaOCREstatistico = value;
					this.SendPropertyChanged("PlacaOCREstatistico");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PlacaOCRCalnonex", DbType="VarChar(9)")]
		public string PlacaOCRCalnonex
		{
			get
			{
				return this._PlacaOCRCalnonex;
			}
			set
			{
				if ((this._PlacaOCRCalnonex != value))
				{
					this.SendPropertyChanging();
					this._PlacaOCRCalnonex = value;
					this.SendPropertyChanged("PlacaOCRCalnonex");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OcorrenciasOCREstatistico", DbType="Int")]
		public System.Nullable<int> OcorrenciasOCREstatistico
		{
			get
			{
				return this._OcorrenciasOCREstatistico;
			}
			set
			{
				if ((this._OcorrenciasOCREstatistico != value))
				{
					this.SendPropertyChanging();
					this._OcorrenciasOCREstatistico = value;
					this.SendPropertyChanged("OcorrenciasOCREstatistico");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroChassi", DbType="VarChar(50)")]
		public string NumeroChassi
		{
			get
			{
				return this._NumeroChassi;
			}
			set
			{
				if ((this._NumeroChassi != value))
				{
					this.SendPropertyChanging();
					this._NumeroChassi = value;
					this.SendPropertyChanged("NumeroChassi");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrdemServico", DbType="VarChar(50)")]
		public string OrdemServico
		{
			get
			{
				return this._OrdemServico;
			}
			set
			{
				if ((this._OrdemServico != value))
				{
					this.SendPropertyChanging();
					this._OrdemServico = value;
					this.SendPropertyChanged("OrdemServico");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataHoraAquisicaoLocal", DbType="DateTime NOT NULL")]
		public System.DateTime DataHoraAquisicaoLocal
		{
			get
			{
				return this._DataHoraAquisicaoLocal;
			}
			set
			{
				if ((this._DataHoraAquisicaoLocal != value))
				{
					this.SendPropertyChanging();
					this._DataHoraAquisicaoLocal = value;
					this.SendPropertyChanged("DataHoraAquisicaoLocal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataHoraAquisicaoServidor", DbType="DateTime NOT NULL")]
		public System.DateTime DataHoraAquisicaoServidor
		{
			get
			{
				return this._DataHoraAquisicaoServidor;
			}
			set
			{
				if ((this._DataHoraAquisicaoServidor != value))
				{
					this.SendPropertyChanging();
					this._DataHoraAquisicaoServidor = value;
					this.SendPropertyChanged("DataHoraAquisicaoServidor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Latitude", DbType="VarChar(50)")]
		public string Latitude
		{
			get
			{
				return this._Latitude;
			}
			set
			{
				if ((this._Latitude != value))
				{
					this.SendPropertyChanging();
					this._Latitude = value;
					this.SendPropertyChanged("Latitude");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Longitude", DbType="VarChar(50)")]
		public string Longitude
		{
			get
			{
				return this._Longitude;
			}
			set
			{
				if ((this._Longitude != value))
				{
					this.SendPropertyChanging();
					this._Longitude = value;
					this.SendPropertyChanged("Longitude");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Maquina", DbType="VarChar(500)")]
		public string Maquina
		{
			get
			{
				return this._Maquina;
			}
			set
			{
				if ((this._Maquina != value))
				{
					this.SendPropertyChanging();
					this._Maquina = value;
					this.SendPropertyChanged("Maquina");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Conforme", DbType="Bit")]
		public System.Nullable<bool> Conforme
		{
			get
			{
				return this._Conforme;
			}
			set
			{
				if ((this._Conforme != value))
				{
					this.SendPropertyChanging();
					this._Conforme = value;
					this.SendPropertyChanged("Conforme");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BloqueadoPor", DbType="VarChar(50)")]
		public string BloqueadoPor
		{
			get
			{
				return this._BloqueadoPor;
			}
			set
			{
				if ((this._BloqueadoPor != value))
				{
					this.SendPropertyChanging();
					this._BloqueadoPor = value;
					this.SendPropertyChanged("BloqueadoPor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroPassagem", DbType="BigInt NOT NULL")]
		public long NumeroPassagem
		{
			get
			{
				return this._NumeroPassagem;
			}
			set
			{
				if ((this._NumeroPassagem != value))
				{
					this.SendPropertyChanging();
					this._NumeroPassagem = value;
					this.SendPropertyChanged("NumeroPassagem");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GravouVideo", DbType="Bit")]
		public System.Nullable<bool> GravouVideo
		{
			get
			{
				return this._GravouVideo;
			}
			set
			{
				if ((this._GravouVideo != value))
				{
					this.SendPropertyChanging();
					this._GravouVideo = value;
					this.SendPropertyChanged("GravouVideo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ArquivoFilmagem", DbType="VarChar(256)")]
		public string ArquivoFilmagem
		{
			get
			{
				return this._ArquivoFilmagem;
			}
			set
			{
				if ((this._ArquivoFilmagem != value))
				{
					this.SendPropertyChanging();
					this._ArquivoFilmagem = value;
					this.SendPropertyChanged("ArquivoFilmagem");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Anexado", DbType="Bit NOT NULL")]
		public bool Anexado
		{
			get
			{
				return this._Anexado;
			}
			set
			{
				if ((this._Anexado != value))
				{
					this.SendPropertyChanging();
					this._Anexado = value;
					this.SendPropertyChanged("Anexado");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroInspetor", DbType="Int")]
		public System.Nullable<int> NumeroInspetor
		{
			get
			{
				return this._NumeroInspetor;
			}
			set
			{
				if ((this._NumeroInspetor != value))
				{
					this.SendPropertyChanging();
					this._NumeroInspetor = value;
					this.SendPropertyChanged("NumeroInspetor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodSituacaoInspecaoMovel", DbType="Int NOT NULL")]
		public int CodSituacaoInspecaoMovel
		{
			get
			{
				return this._CodSituacaoInspecaoMovel;
			}
			set
			{
				if ((this._CodSituacaoInspecaoMovel != value))
				{
					this.SendPropertyChanging();
					this._CodSituacaoInspecaoMovel = value;
					this.SendPropertyChanged("CodSituacaoInspecaoMovel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodMovimento", DbType="Int")]
		public System.Nullable<int> CodMovimento
		{
			get
			{
				return this._CodMovimento;
			}
			set
			{
				if ((this._CodMovimento != value))
				{
					this.SendPropertyChanging();
					this._CodMovimento = value;
					this.SendPropertyChanged("CodMovimento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodMovimentoOriginal", DbType="Int")]
		public System.Nullable<int> CodMovimentoOriginal
		{
			get
			{
				return this._CodMovimentoOriginal;
			}
			set
			{
				if ((this._CodMovimentoOriginal != value))
				{
					this.SendPropertyChanging();
					this._CodMovimentoOriginal = value;
					this.SendPropertyChanged("CodMovimentoOriginal");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InspecaoMovel_InspecaoMovelFoto", Storage="_InspecaoMovelFoto", ThisKey="CodInspecaoMovel", OtherKey="CodInspecaoMovel")]
		public EntitySet<InspecaoMovelFoto> InspecaoMovelFoto
		{
			get
			{
				return this._InspecaoMovelFoto;
			}
			set
			{
				this._InspecaoMovelFoto.Assign(value);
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

		private void attach_InspecaoMovelFoto(InspecaoMovelFoto entity)
		{
			this.SendPropertyChanging();
			entity.InspecaoMovel = this;
		}
		
		private void detach_InspecaoMovelFoto(InspecaoMovelFoto entity)
		{
			this.SendPropertyChanging();
			entity.InspecaoMovel = null;
		}
	}
}
#pragma warning restore 1591
