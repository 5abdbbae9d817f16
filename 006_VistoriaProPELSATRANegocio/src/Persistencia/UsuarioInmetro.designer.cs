#pragma warning disable 1591

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UsuarioInmetro")]
	public partial class UsuarioInmetro : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodUsuarioInmetro;
		
		private string _Nome;
		
		private string _CPF;
		
		private string _CREA;
		
		private bool _ResponsavelTecnico;
		
		private bool _Ativo;
		
		private EntitySet<InspecaoInmetro> _InspecaoInmetro;
		
		private EntitySet<InspecaoInmetro> _InspecaoInmetro1;
		
		private EntitySet<RelatorioLinha> _RelatorioLinha;
		
		private EntitySet<RelatorioLinha> _RelatorioLinha1;
		
		private EntitySet<InspecaoCSVCI> _InspecaoCSVCI;
		
		private EntitySet<InspecaoCSVCI> _InspecaoCSVCI1;
		
		partial void OnCreated();
		partial void OnCodUsuarioInmetroChanging(int value);
		partial void OnCodUsuarioInmetroChanged();
		partial void OnNomeChanging(string value);
		partial void OnNomeChanged();
		partial void OnCPFChanging(string value);
		partial void OnCPFChanged();
		partial void OnCREAChanging(string value);
		partial void OnCREAChanged();
		partial void OnResponsavelTecnicoChanging(bool value);
		partial void OnResponsavelTecnicoChanged();
		partial void OnAtivoChanging(bool value);
		partial void OnAtivoChanged();
		
		public UsuarioInmetro()
		{
			this._InspecaoInmetro = new EntitySet<InspecaoInmetro>(new Action<InspecaoInmetro>(this.attach_InspecaoInmetro), new Action<InspecaoInmetro>(this.detach_InspecaoInmetro));
			this._InspecaoInmetro1 = new EntitySet<InspecaoInmetro>(new Action<InspecaoInmetro>(this.attach_InspecaoInmetro1), new Action<InspecaoInmetro>(this.detach_InspecaoInmetro1));
			this._RelatorioLinha = new EntitySet<RelatorioLinha>(new Action<RelatorioLinha>(this.attach_RelatorioLinha), new Action<RelatorioLinha>(this.detach_RelatorioLinha));
			this._RelatorioLinha1 = new EntitySet<RelatorioLinha>(new Action<RelatorioLinha>(this.attach_RelatorioLinha1), new Action<RelatorioLinha>(this.detach_RelatorioLinha1));
			this._InspecaoCSVCI = new EntitySet<InspecaoCSVCI>(new Action<InspecaoCSVCI>(this.attach_InspecaoCSVCI), new Action<InspecaoCSVCI>(this.detach_InspecaoCSVCI));
			this._InspecaoCSVCI1 = new EntitySet<InspecaoCSVCI>(new Action<InspecaoCSVCI>(this.attach_InspecaoCSVCI1), new Action<InspecaoCSVCI>(this.detach_InspecaoCSVCI1));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodUsuarioInmetro", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodUsuarioInmetro
		{
			get
			{
				return this._CodUsuarioInmetro;
			}
			set
			{
				if ((this._CodUsuarioInmetro != value))
				{
					this.OnCodUsuarioInmetroChanging(value);
					this.SendPropertyChanging();
					this._CodUsuarioInmetro = value;
					this.SendPropertyChanged("CodUsuarioInmetro");
					this.OnCodUsuarioInmetroChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nome", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CPF", DbType="VarChar(11) NOT NULL", CanBeNull=false)]
		public string CPF
		{
			get
			{
				return this._CPF;
			}
			set
			{
				if ((this._CPF != value))
				{
					this.OnCPFChanging(value);
					this.SendPropertyChanging();
					this._CPF = value;
					this.SendPropertyChanged("CPF");
					this.OnCPFChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CREA", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string CREA
		{
			get
			{
				return this._CREA;
			}
			set
			{
				if ((this._CREA != value))
				{
					this.OnCREAChanging(value);
					this.SendPropertyChanging();
					this._CREA = value;
					this.SendPropertyChanged("CREA");
					this.OnCREAChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResponsavelTecnico", DbType="Bit NOT NULL")]
		public bool ResponsavelTecnico
		{
			get
			{
				return this._ResponsavelTecnico;
			}
			set
			{
				if ((this._ResponsavelTecnico != value))
				{
					this.OnResponsavelTecnicoChanging(value);
					this.SendPropertyChanging();
					this._ResponsavelTecnico = value;
					this.SendPropertyChanged("ResponsavelTecnico");
					this.OnResponsavelTecnicoChanged();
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UsuarioInmetro_InspecaoInmetro", Storage="_InspecaoInmetro", ThisKey="CodUsuarioInmetro", OtherKey="CodUsuarioInmetroInspetor")]
		public EntitySet<InspecaoInmetro> InspecaoInmetro
		{
			get
			{
				return this._InspecaoInmetro;
			}
			set
			{
				this._InspecaoInmetro.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UsuarioInmetro_InspecaoInmetro1", Storage="_InspecaoInmetro1", ThisKey="CodUsuarioInmetro", OtherKey="CodUsuarioInmetroResponsavelTecnico")]
		public EntitySet<InspecaoInmetro> InspecaoInmetro1
		{
			get
			{
				return this._InspecaoInmetro1;
			}
			set
			{
				this._InspecaoInmetro1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UsuarioInmetro_RelatorioLinha", Storage="_RelatorioLinha", ThisKey="CodUsuarioInmetro", OtherKey="CodInspetor")]
		public EntitySet<RelatorioLinha> RelatorioLinha
		{
			get
			{
				return this._RelatorioLinha;
			}
			set
			{
				this._RelatorioLinha.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UsuarioInmetro_RelatorioLinha1", Storage="_RelatorioLinha1", ThisKey="CodUsuarioInmetro", OtherKey="CodResponsavelTecnico")]
		public EntitySet<RelatorioLinha> RelatorioLinha1
		{
			get
			{
				return this._RelatorioLinha1;
			}
			set
			{
				this._RelatorioLinha1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UsuarioInmetro_InspecaoCSVCI", Storage="_InspecaoCSVCI", ThisKey="CodUsuarioInmetro", OtherKey="CodUsuarioInmetroInspetor")]
		public EntitySet<InspecaoCSVCI> InspecaoCSVCI
		{
			get
			{
				return this._InspecaoCSVCI;
			}
			set
			{
				this._InspecaoCSVCI.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UsuarioInmetro_InspecaoCSVCI1", Storage="_InspecaoCSVCI1", ThisKey="CodUsuarioInmetro", OtherKey="CodUsuarioInmetroResponsavelTecnico")]
		public EntitySet<InspecaoCSVCI> InspecaoCSVCI1
		{
			get
			{
				return this._InspecaoCSVCI1;
			}
			set
			{
				this._InspecaoCSVCI1.Assign(value);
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
		
		private void attach_InspecaoInmetro(InspecaoInmetro entity)
		{
			this.SendPropertyChanging();
			entity.UsuarioInmetro = this;
		}
		
		private void detach_InspecaoInmetro(InspecaoInmetro entity)
		{
			this.SendPropertyChanging();
			entity.UsuarioInmetro = null;
		}
		
		private void attach_InspecaoInmetro1(InspecaoInmetro entity)
		{
			this.SendPropertyChanging();
			entity.UsuarioInmetro1 = this;
		}
		
		private void detach_InspecaoInmetro1(InspecaoInmetro entity)
		{
			this.SendPropertyChanging();
			entity.UsuarioInmetro1 = null;
		}
		
		private void attach_RelatorioLinha(RelatorioLinha entity)
		{
			this.SendPropertyChanging();
			entity.UsuarioInmetro = this;
		}
		
		private void detach_RelatorioLinha(RelatorioLinha entity)
		{
			this.SendPropertyChanging();
			entity.UsuarioInmetro = null;
		}
		
		private void attach_RelatorioLinha1(RelatorioLinha entity)
		{
			this.SendPropertyChanging();
			entity.UsuarioInmetro1 = this;
		}
		
		private void detach_RelatorioLinha1(RelatorioLinha entity)
		{
			this.SendPropertyChanging();
			entity.UsuarioInmetro1 = null;
		}
		
		private void attach_InspecaoCSVCI(InspecaoCSVCI entity)
		{
			this.SendPropertyChanging();
			entity.UsuarioInmetro = this;
		}
		
		private void detach_InspecaoCSVCI(InspecaoCSVCI entity)
		{
			this.SendPropertyChanging();
			entity.UsuarioInmetro = null;
		}
		
		private void attach_InspecaoCSVCI1(InspecaoCSVCI entity)
		{
			this.SendPropertyChanging();
			entity.UsuarioInmetro1 = this;
		}
		
		private void detach_InspecaoCSVCI1(InspecaoCSVCI entity)
		{
			this.SendPropertyChanging();
			entity.UsuarioInmetro1 = null;
		}
	}
}
#pragma warning restore 1591
