namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Classe que mapea a tabela SerieFormulario.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SerieFormulario")]
	public class SerieFormulario
		: INotifyPropertyChanging, INotifyPropertyChanged
	{

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #region handlers
		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region fields
		private int _CodSerieFormulario;

		private int _NumeroInicial;

		private int _NumeroFinal;

		private int _CodTipoFormulario;

        private Binary _Mascara;

		private string _NomeArquivo;

        #endregion

		public SerieFormulario()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodSerieFormulario", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodSerieFormulario
		{
			get
			{
				return this._CodSerieFormulario;
			}
			set
			{
				if ((this._CodSerieFormulario != value))
				{
					this.SendPropertyChanging();
					this._CodSerieFormulario = value;
					this.SendPropertyChanged("CodSerieFormulario");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroInicial", DbType="Int NOT NULL")]
		public int NumeroInicial
		{
			get
			{
				return this._NumeroInicial;
			}
			set
			{
				if ((this._NumeroInicial != value))
				{
					this.SendPropertyChanging();
					this._NumeroInicial = value;
					this.SendPropertyChanged("NumeroInicial");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroFinal", DbType="Int NOT NULL")]
		public int NumeroFinal
		{
			get
			{
				return this._NumeroFinal;
			}
			set
			{
				if ((this._NumeroFinal != value))
				{
					this.SendPropertyChanging();
					this._NumeroFinal = value;
					this.SendPropertyChanged("NumeroFinal");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTipoFormulario", DbType="Int NOT NULL")]
		public int CodTipoFormulario
		{
			get
			{
				return this._CodTipoFormulario;
			}
			set
			{
				if ((this._CodTipoFormulario != value))
				{
					this.SendPropertyChanging();
					this._CodTipoFormulario = value;
					this.SendPropertyChanged("CodTipoFormulario");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mascara", DbType="VarBinary(MAX)", UpdateCheck = UpdateCheck.Never)]
		public Binary Mascara
		{
			get
			{
				return this._Mascara;
			}
			set
			{
				if ((this._Mascara != value))
				{
					this.SendPropertyChanging();
					this._Mascara = value;
					this.SendPropertyChanged("Mascara");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NomeArquivo", DbType="VarChar(80)")]
		public string NomeArquivo
		{
			get
			{
				return this._NomeArquivo;
			}
			set
			{
				if ((this._NomeArquivo != value))
				{
					this.SendPropertyChanging();
					this._NomeArquivo = value;
					this.SendPropertyChanged("NomeArquivo");
				}
			}
		}

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
