#pragma warning disable 1591

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System;
	using System.Data.Linq;
	using System.ComponentModel;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MonitoramentoFilmagem")]
	public class MonitoramentoFilmagem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodMonitoramentoFilmagem;
		
		private System.Nullable<System.DateTime> _DataUltimaGravacao;
		
		private string _ArquivoAtual;

		public MonitoramentoFilmagem()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodMonitoramentoFilmagem", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodMonitoramentoFilmagem
		{
			get
			{
				return this._CodMonitoramentoFilmagem;
			}
			set
			{
				if ((this._CodMonitoramentoFilmagem != value))
				{
					this.SendPropertyChanging();
					this._CodMonitoramentoFilmagem = value;
					this.SendPropertyChanged("CodMonitoramentoFilmagem");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataUltimaGravacao", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataUltimaGravacao
		{
			get
			{
				return this._DataUltimaGravacao;
			}
			set
			{
				if ((this._DataUltimaGravacao != value))
				{
					this.SendPropertyChanging();
					this._DataUltimaGravacao = value;
					this.SendPropertyChanged("DataUltimaGravacao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ArquivoAtual", DbType="VarChar(256)")]
		public string ArquivoAtual
		{
			get
			{
				return this._ArquivoAtual;
			}
			set
			{
				if ((this._ArquivoAtual != value))
				{
					this.SendPropertyChanging();
					this._ArquivoAtual = value;
					this.SendPropertyChanged("ArquivoAtual");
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
