#pragma warning disable 1591

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using global::System.Data.Linq.Mapping;
	using global::System.Data.Linq;
	using global::System.ComponentModel;
	using global::System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MovimentoCIDERMG")]
	public class MovimentoCIDERMG : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodMovimento;
		
		private System.Data.Linq.Binary _Placa;
		
		private EntityRef<Movimento> _Movimento;
		
		public MovimentoCIDERMG()
		{
			this._Movimento = default(EntityRef<Movimento>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodMovimento", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodMovimento
		{
			get
			{
				return this._CodMovimento;
			}
			set
			{
				if ((this._CodMovimento != value))
				{
					if (this._Movimento.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodMovimento = value;
					this.SendPropertyChanged("CodMovimento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Placa", DbType="Image NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Placa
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Movimento_MovimentoCIDERMG", Storage="_Movimento", ThisKey="CodMovimento", OtherKey="CodMovimento", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Movimento Movimento
		{
			get
			{
				return this._Movimento.Entity;
			}
			set
			{
				Movimento previousValue = this._Movimento.Entity;
				if (((previousValue != value) 
							|| (this._Movimento.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Movimento.Entity = null;
						previousValue.MovimentoCIDERMG = null;
					}
					this._Movimento.Entity = value;
					if ((value != null))
					{
						value.MovimentoCIDERMG = this;
						this._CodMovimento = value.CodMovimento;
					}
					else
					{
						this._CodMovimento = default(int);
					}
					this.SendPropertyChanged("Movimento");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MovimentoImagem")]
	public class MovimentoImagem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodMovimentoImagem;
		
		private int _CodMovimento;
		
		private string _Tipo;
		
		private string _Descricao;
		
		private System.DateTime _DataHoraServidor;
		
		private string _MD5;
		
		private string _Latitude;
		
		private string _Longitude;
		
		private System.Data.Linq.Binary _Imagem;
		
		private EntityRef<Movimento> _Movimento;
		
		public MovimentoImagem()
		{
			this._Movimento = default(EntityRef<Movimento>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodMovimentoImagem", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CodMovimentoImagem
		{
			get
			{
				return this._CodMovimentoImagem;
			}
			set
			{
				if ((this._CodMovimentoImagem != value))
				{
					this.SendPropertyChanging();
					this._CodMovimentoImagem = value;
					this.SendPropertyChanged("CodMovimentoImagem");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodMovimento", DbType="Int NOT NULL")]
		public int CodMovimento
		{
			get
			{
				return this._CodMovimento;
			}
			set
			{
				if ((this._CodMovimento != value))
				{
					if (this._Movimento.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodMovimento = value;
					this.SendPropertyChanged("CodMovimento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tipo", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string Tipo
		{
			get
			{
				return this._Tipo;
			}
			set
			{
				if ((this._Tipo != value))
				{
					this.SendPropertyChanging();
					this._Tipo = value;
					this.SendPropertyChanged("Tipo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descricao", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Descricao
		{
			get
			{
				return this._Descricao;
			}
			set
			{
				if ((this._Descricao != value))
				{
					this.SendPropertyChanging();
					this._Descricao = value;
					this.SendPropertyChanged("Descricao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataHoraServidor", DbType="DateTime NOT NULL")]
		public System.DateTime DataHoraServidor
		{
			get
			{
				return this._DataHoraServidor;
			}
			set
			{
				if ((this._DataHoraServidor != value))
				{
					this.SendPropertyChanging();
					this._DataHoraServidor = value;
					this.SendPropertyChanged("DataHoraServidor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MD5", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string MD5
		{
			get
			{
				return this._MD5;
			}
			set
			{
				if ((this._MD5 != value))
				{
					this.SendPropertyChanging();
					this._MD5 = value;
					this.SendPropertyChanged("MD5");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Latitude", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Longitude", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Imagem", DbType="VarBinary(MAX) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Imagem
		{
			get
			{
				return this._Imagem;
			}
			set
			{
				if ((this._Imagem != value))
				{
					this.SendPropertyChanging();
					this._Imagem = value;
					this.SendPropertyChanged("Imagem");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Movimento_MovimentoImagem", Storage="_Movimento", ThisKey="CodMovimento", OtherKey="CodMovimento", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Movimento Movimento
		{
			get
			{
				return this._Movimento.Entity;
			}
			set
			{
				Movimento previousValue = this._Movimento.Entity;
				if (((previousValue != value) 
							|| (this._Movimento.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Movimento.Entity = null;
						previousValue.MovimentoImagems.Remove(this);
					}
					this._Movimento.Entity = value;
					if ((value != null))
					{
						value.MovimentoImagems.Add(this);
						this._CodMovimento = value.CodMovimento;
					}
					else
					{
						this._CodMovimento = default(int);
					}
					this.SendPropertyChanged("Movimento");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MovimentoISV")]
	public class MovimentoISV : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodMovimento;
		
		private System.Nullable<int> _NumeroInspetor;
		
		private EntityRef<Movimento> _Movimento;
		
		public MovimentoISV()
		{
			this._Movimento = default(EntityRef<Movimento>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodMovimento", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodMovimento
		{
			get
			{
				return this._CodMovimento;
			}
			set
			{
				if ((this._CodMovimento != value))
				{
					if (this._Movimento.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodMovimento = value;
					this.SendPropertyChanged("CodMovimento");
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Movimento_MovimentoISV", Storage="_Movimento", ThisKey="CodMovimento", OtherKey="CodMovimento", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Movimento Movimento
		{
			get
			{
				return this._Movimento.Entity;
			}
			set
			{
				Movimento previousValue = this._Movimento.Entity;
				if (((previousValue != value) 
							|| (this._Movimento.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Movimento.Entity = null;
						previousValue.MovimentoISV = null;
					}
					this._Movimento.Entity = value;
					if ((value != null))
					{
						value.MovimentoISV = this;
						this._CodMovimento = value.CodMovimento;
					}
					else
					{
						this._CodMovimento = default(int);
					}
					this.SendPropertyChanged("Movimento");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Municipio")]
	public class Municipio : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodMunicipio;
		
		private string _Nome;
		
		private string _SiglaUF;

		private EntitySet<DescontaminadorProdutosPerigoso> _DescontaminadorProdutosPerigosos;
		
		private EntitySet<InspecaoLaudo> _InspecaoLaudos;

		private EntitySet<InspecaoLaudo> _InspecaoLaudos1;

		private EntitySet<InstaladorGNV> _InstaladorGNVs;
		
		private EntitySet<OrgaoMunicipio> _OrgaoMunicipios;

		private EntitySet<PostoCronotacografo> _PostoCronotacografos;

		private EntitySet<Orgao> _Orgaos;

		private EntitySet<LinhaInspecao> _LinhaInspecaos;

		private EntitySet<InspecaoLaudoSP> _InspecaoLaudoSPs;

		private EntitySet<InspecaoLaudo2> _InspecaoLaudo2s;

		private EntitySet<InspecaoLaudo2> _InspecaoLaudo2s1;

		private EntityRef<UF> _UF;

		public Municipio()
		{
			this._DescontaminadorProdutosPerigosos = new EntitySet<DescontaminadorProdutosPerigoso>(new Action<DescontaminadorProdutosPerigoso>(this.attach_DescontaminadorProdutosPerigosos), new Action<DescontaminadorProdutosPerigoso>(this.detach_DescontaminadorProdutosPerigosos));
			this._InspecaoLaudos = new EntitySet<InspecaoLaudo>(new Action<InspecaoLaudo>(this.attach_InspecaoLaudos), new Action<InspecaoLaudo>(this.detach_InspecaoLaudos));
			this._InspecaoLaudos1 = new EntitySet<InspecaoLaudo>(new Action<InspecaoLaudo>(this.attach_InspecaoLaudos1), new Action<InspecaoLaudo>(this.detach_InspecaoLaudos1));
			this._InstaladorGNVs = new EntitySet<InstaladorGNV>(new Action<InstaladorGNV>(this.attach_InstaladorGNVs), new Action<InstaladorGNV>(this.detach_InstaladorGNVs));
			this._OrgaoMunicipios = new EntitySet<OrgaoMunicipio>(new Action<OrgaoMunicipio>(this.attach_OrgaoMunicipios), new Action<OrgaoMunicipio>(this.detach_OrgaoMunicipios));
			this._PostoCronotacografos = new EntitySet<PostoCronotacografo>(new Action<PostoCronotacografo>(this.attach_PostoCronotacografos), new Action<PostoCronotacografo>(this.detach_PostoCronotacografos));
			this._Orgaos = new EntitySet<Orgao>(new Action<Orgao>(this.attach_Orgaos), new Action<Orgao>(this.detach_Orgaos));
			this._LinhaInspecaos = new EntitySet<LinhaInspecao>(new Action<LinhaInspecao>(this.attach_LinhaInspecaos), new Action<LinhaInspecao>(this.detach_LinhaInspecaos));
			this._InspecaoLaudoSPs = new EntitySet<InspecaoLaudoSP>(new Action<InspecaoLaudoSP>(this.attach_InspecaoLaudoSPs), new Action<InspecaoLaudoSP>(this.detach_InspecaoLaudoSPs));
			this._InspecaoLaudo2s = new EntitySet<InspecaoLaudo2>(new Action<InspecaoLaudo2>(this.attach_InspecaoLaudo2s), new Action<InspecaoLaudo2>(this.detach_InspecaoLaudo2s));
			this._InspecaoLaudo2s1 = new EntitySet<InspecaoLaudo2>(new Action<InspecaoLaudo2>(this.attach_InspecaoLaudo2s1), new Action<InspecaoLaudo2>(this.detach_InspecaoLaudo2s1));
			this._UF = default(EntityRef<UF>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodMunicipio", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodMunicipio
		{
			get
			{
				return this._CodMunicipio;
			}
			set
			{
				if ((this._CodMunicipio != value))
				{
					this.SendPropertyChanging();
					this._CodMunicipio = value;
					this.SendPropertyChanged("CodMunicipio");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nome", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._Nome = value;
					this.SendPropertyChanged("Nome");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SiglaUF", DbType="Char(2) NOT NULL", CanBeNull=false)]
		public string SiglaUF
		{
			get
			{
				return this._SiglaUF;
			}
			set
			{
				if ((this._SiglaUF != value))
				{
					if (this._UF.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SiglaUF = value;
					this.SendPropertyChanged("SiglaUF");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Municipio_DescontaminadorProdutosPerigoso", Storage="_DescontaminadorProdutosPerigosos", ThisKey="CodMunicipio", OtherKey="CodMunicipio")]
		public EntitySet<DescontaminadorProdutosPerigoso> DescontaminadorProdutosPerigosos
		{
			get
			{
				return this._DescontaminadorProdutosPerigosos;
			}
			set
			{
				this._DescontaminadorProdutosPerigosos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Municipio_InspecaoLaudo", Storage="_InspecaoLaudos", ThisKey="CodMunicipio", OtherKey="CodMunicipio")]
		public EntitySet<InspecaoLaudo> InspecaoLaudos
		{
			get
			{
				return this._InspecaoLaudos;
			}
			set
			{
				this._InspecaoLaudos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Municipio_InspecaoLaudo1", Storage="_InspecaoLaudos1", ThisKey="CodMunicipio", OtherKey="CodMunicipioDestino")]
		public EntitySet<InspecaoLaudo> InspecaoLaudos1
		{
			get
			{
				return this._InspecaoLaudos1;
			}
			set
			{
				this._InspecaoLaudos1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Municipio_InstaladorGNV", Storage="_InstaladorGNVs", ThisKey="CodMunicipio", OtherKey="CodMunicipio")]
		public EntitySet<InstaladorGNV> InstaladorGNVs
		{
			get
			{
				return this._InstaladorGNVs;
			}
			set
			{
				this._InstaladorGNVs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Municipio_OrgaoMunicipio", Storage="_OrgaoMunicipios", ThisKey="CodMunicipio", OtherKey="CodMunicipio")]
		public EntitySet<OrgaoMunicipio> OrgaoMunicipios
		{
			get
			{
				return this._OrgaoMunicipios;
			}
			set
			{
				this._OrgaoMunicipios.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Municipio_PostoCronotacografo", Storage="_PostoCronotacografos", ThisKey="CodMunicipio", OtherKey="CodMunicipio")]
		public EntitySet<PostoCronotacografo> PostoCronotacografos
		{
			get
			{
				return this._PostoCronotacografos;
			}
			set
			{
				this._PostoCronotacografos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Municipio_Orgao", Storage="_Orgaos", ThisKey="CodMunicipio", OtherKey="CodMunicipio")]
		public EntitySet<Orgao> Orgaos
		{
			get
			{
				return this._Orgaos;
			}
			set
			{
				this._Orgaos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Municipio_LinhaInspecao", Storage="_LinhaInspecaos", ThisKey="CodMunicipio", OtherKey="CodMunicipio")]
		public EntitySet<LinhaInspecao> LinhaInspecaos
		{
			get
			{
				return this._LinhaInspecaos;
			}
			set
			{
				this._LinhaInspecaos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Municipio_InspecaoLaudoSP", Storage="_InspecaoLaudoSPs", ThisKey="CodMunicipio", OtherKey="CodCidadeDestino")]
		public EntitySet<InspecaoLaudoSP> InspecaoLaudoSPs
		{
			get
			{
				return this._InspecaoLaudoSPs;
			}
			set
			{
				this._InspecaoLaudoSPs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Municipio_InspecaoLaudo2", Storage="_InspecaoLaudo2s", ThisKey="CodMunicipio", OtherKey="CodMunicipio")]
		public EntitySet<InspecaoLaudo2> InspecaoLaudo2s
		{
			get
			{
				return this._InspecaoLaudo2s;
			}
			set
			{
				this._InspecaoLaudo2s.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Municipio_InspecaoLaudo21", Storage="_InspecaoLaudo2s1", ThisKey="CodMunicipio", OtherKey="CodMunicipioDENATRAN")]
		public EntitySet<InspecaoLaudo2> InspecaoLaudo2s1
		{
			get
			{
				return this._InspecaoLaudo2s1;
			}
			set
			{
				this._InspecaoLaudo2s1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UF_Municipio", Storage="_UF", ThisKey="SiglaUF", OtherKey="SiglaUF", IsForeignKey=true)]
		public UF UF
		{
			get
			{
				return this._UF.Entity;
			}
			set
			{
				UF previousValue = this._UF.Entity;
				if (((previousValue != value) 
							|| (this._UF.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._UF.Entity = null;
						previousValue.Municipios.Remove(this);
					}
					this._UF.Entity = value;
					if ((value != null))
					{
						value.Municipios.Add(this);
						this._SiglaUF = value.SiglaUF;
					}
					else
					{
						this._SiglaUF = default(string);
					}
					this.SendPropertyChanged("UF");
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

		private void attach_DescontaminadorProdutosPerigosos(DescontaminadorProdutosPerigoso entity)
		{
			this.SendPropertyChanging();
			entity.Municipio = this;
		}
		
		private void detach_DescontaminadorProdutosPerigosos(DescontaminadorProdutosPerigoso entity)
		{
			this.SendPropertyChanging();
			entity.Municipio = null;
		}
		
		private void attach_InspecaoLaudos(InspecaoLaudo entity)
		{
			this.SendPropertyChanging();
			entity.Municipio = this;
		}
		
		private void detach_InspecaoLaudos(InspecaoLaudo entity)
		{
			this.SendPropertyChanging();
			entity.Municipio = null;
		}

		private void attach_InspecaoLaudos1(InspecaoLaudo entity)
		{
			this.SendPropertyChanging();
			entity.Municipio1 = this;
		}
		
		private void detach_InspecaoLaudos1(InspecaoLaudo entity)
		{
			this.SendPropertyChanging();
			entity.Municipio1 = null;
		}

		private void attach_InstaladorGNVs(InstaladorGNV entity)
		{
			this.SendPropertyChanging();
			entity.Municipio = this;
		}
		
		private void detach_InstaladorGNVs(InstaladorGNV entity)
		{
			this.SendPropertyChanging();
			entity.Municipio = null;
		}

		private void attach_OrgaoMunicipios(OrgaoMunicipio entity)
		{
			this.SendPropertyChanging();
			entity.Municipio = this;
		}
		
		private void detach_OrgaoMunicipios(OrgaoMunicipio entity)
		{
			this.SendPropertyChanging();
			entity.Municipio = null;
		}

		private void attach_PostoCronotacografos(PostoCronotacografo entity)
		{
			this.SendPropertyChanging();
			entity.Municipio = this;
		}
		
		private void detach_PostoCronotacografos(PostoCronotacografo entity)
		{
			this.SendPropertyChanging();
			entity.Municipio = null;
		}

		private void attach_Orgaos(Orgao entity)
		{
			this.SendPropertyChanging();
			entity.Municipio = this;
		}
		
		private void detach_Orgaos(Orgao entity)
		{
			this.SendPropertyChanging();
			entity.Municipio = null;
		}

		private void attach_LinhaInspecaos(LinhaInspecao entity)
		{
			this.SendPropertyChanging();
			entity.Municipio = this;
		}
		
		private void detach_LinhaInspecaos(LinhaInspecao entity)
		{
			this.SendPropertyChanging();
			entity.Municipio = null;
		}

		private void attach_InspecaoLaudoSPs(InspecaoLaudoSP entity)
		{
			this.SendPropertyChanging();
			entity.Municipio = this;
		}
		
		private void detach_InspecaoLaudoSPs(InspecaoLaudoSP entity)
		{
			this.SendPropertyChanging();
			entity.Municipio = null;
		}

		private void attach_InspecaoLaudo2s(InspecaoLaudo2 entity)
		{
			this.SendPropertyChanging();
			entity.Municipio = this;
		}
		
		private void detach_InspecaoLaudo2s(InspecaoLaudo2 entity)
		{
			this.SendPropertyChanging();
			entity.Municipio = null;
		}

		private void attach_InspecaoLaudo2s1(InspecaoLaudo2 entity)
		{
			this.SendPropertyChanging();
			entity.Municipio1 = this;
		}
		
		private void detach_InspecaoLaudo2s1(InspecaoLaudo2 entity)
		{
			this.SendPropertyChanging();
			entity.Municipio1 = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Noticia")]
	public class Noticia : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.DateTime _DataHora;
		
		private string _Descricao;
		
		private int _CodNoticia;
		
		public Noticia()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descricao", DbType="VarChar(1000)")]
		public string Descricao
		{
			get
			{
				return this._Descricao;
			}
			set
			{
				if ((this._Descricao != value))
				{
					this.SendPropertyChanging();
					this._Descricao = value;
					this.SendPropertyChanged("Descricao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodNoticia", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CodNoticia
		{
			get
			{
				return this._CodNoticia;
			}
			set
			{
				if ((this._CodNoticia != value))
				{
					this.SendPropertyChanging();
					this._CodNoticia = value;
					this.SendPropertyChanged("CodNoticia");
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
