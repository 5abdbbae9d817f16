#pragma warning disable 1591

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Servico2")]
	public partial class Servico2 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodServico;
		
		private string _Nome;
		
		private bool _Ativo;
		
		private bool _Transferencia;
		
		private EntitySet<InspecaoServico2> _InspecaoServico2s;
		
		partial void OnCreated();
		partial void OnCodServicoChanging(int value);
		partial void OnCodServicoChanged();
		partial void OnNomeChanging(string value);
		partial void OnNomeChanged();
		partial void OnAtivoChanging(bool value);
		partial void OnAtivoChanged();
		partial void OnTransferenciaChanging(bool value);
		partial void OnTransferenciaChanged();
		
		public Servico2()
		{
			this._InspecaoServico2s = new EntitySet<InspecaoServico2>(new Action<InspecaoServico2>(this.attach_InspecaoServico2s), new Action<InspecaoServico2>(this.detach_InspecaoServico2s));
			OnCreated();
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
					this.OnCodServicoChanging(value);
					this.SendPropertyChanging();
					this._CodServico = value;
					this.SendPropertyChanged("CodServico");
					this.OnCodServicoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nome", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
					this.OnNomeChanging(value);
					this.SendPropertyChanging();
					this._Nome = value;
					this.SendPropertyChanged("Nome");
					this.OnNomeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ativo", DbType="Bit NOT NULL")]
		public bool Ativo
		{
			get
			{
				return this._Ativo;
			}
			set
			{
				if ((this._Ativo != value))
				{
					this.OnAtivoChanging(value);
					this.SendPropertyChanging();
					this._Ativo = value;
					this.SendPropertyChanged("Ativo");
					this.OnAtivoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Transferencia", DbType="Bit NOT NULL")]
		public bool Transferencia
		{
			get
			{
				return this._Transferencia;
			}
			set
			{
				if ((this._Transferencia != value))
				{
					this.OnTransferenciaChanging(value);
					this.SendPropertyChanging();
					this._Transferencia = value;
					this.SendPropertyChanged("Transferencia");
					this.OnTransferenciaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Servico2_InspecaoServico2", Storage="_InspecaoServico2s", ThisKey="CodServico", OtherKey="CodServico")]
		public EntitySet<InspecaoServico2> InspecaoServico2s
		{
			get
			{
				return this._InspecaoServico2s;
			}
			set
			{
				this._InspecaoServico2s.Assign(value);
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
		
		private void attach_InspecaoServico2s(InspecaoServico2 entity)
		{
			this.SendPropertyChanging();
			entity.Servico2 = this;
		}
		
		private void detach_InspecaoServico2s(InspecaoServico2 entity)
		{
			this.SendPropertyChanging();
			entity.Servico2 = null;
		}
	}
}
#pragma warning restore 1591
