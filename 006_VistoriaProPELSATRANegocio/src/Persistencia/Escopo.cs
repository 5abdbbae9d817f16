/*
 * Maps rows of dbo.Escopo, a key with a name, a requirement text and two optional codes, and
 * exposes three one-to-many links keyed on CodEscopo. Each collection is an EntitySet built in the
 * constructor with a pair of callbacks. When an entity is added to or removed from a set, the
 * matching attach or detach method points that entity's Escopo reference at this object or at
 * null. Scalar setters raise PropertyChanging and PropertyChanged only when the value actually
 * differs.
 */
#pragma warning disable 1591

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Escopo")]
	public class Escopo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodEscopo;
		
		private string _Nome;

		private EntitySet<EscopoEspecieTipoVeiculo> _EscopoEspecieTipoVeiculos;

		private EntitySet<EscopoGrupoTeste> _EscopoGrupoTestes;

		private EntitySet<InspecaoEscopo> _InspecaoEscopos;

		private string _Exigencia;

		private System.Nullable<int> _CodTipoCSV;

		private System.Nullable<int> _CodCertificado;
		
		public Escopo()
		{
			// The sets must exist before any association property is used, since the getters hand
			// them out directly and the setters call Assign on them.
			this._EscopoEspecieTipoVeiculos = new EntitySet<EscopoEspecieTipoVeiculo>(new Action<EscopoEspecieTipoVeiculo>(this.attach_EscopoEspecieTipoVeiculos), new Action<EscopoEspecieTipoVeiculo>(this.detach_EscopoEspecieTipoVeiculos));

			this._EscopoGrupoTestes = new EntitySet<EscopoGrupoTeste>(new Action<EscopoGrupoTeste>(this.attach_EscopoGrupoTestes), new Action<EscopoGrupoTeste>(this.detach_EscopoGrupoTestes));

			this._InspecaoEscopos = new EntitySet<InspecaoEscopo>(new Action<InspecaoEscopo>(this.attach_InspecaoEscopos), new Action<InspecaoEscopo>(this.detach_InspecaoEscopos));
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodEscopo", DbType="Int NOT NULL", IsPrimaryKey=true)]

        public int CodEscopo
        {
			get
			{
				return this._CodEscopo;
			}
			set
			{
				if ((this._CodEscopo != value))
				{
					this.SendPropertyChanging();
					this._CodEscopo = value;
					this.SendPropertyChanged("CodEscopo");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nome", DbType="VarChar(150) NOT NULL", CanBeNull=false)]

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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Exigencia", DbType="VarChar(200) NOT NULL", CanBeNull=false)]

        public string Exigencia
        {
			get
			{
				return this._Exigencia;
			}
			set
			{
				if ((this._Exigencia != value))
				{
					this.SendPropertyChanging();
					this._Exigencia = value;
					this.SendPropertyChanged("Exigencia");
				}
			}
		}

        /// <summary>
        /// CodTipoCSV and CodCertificado are plain nullable columns with no association mapped
        /// here, so nothing loads or checks a related row for them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTipoCSV", DbType="Int")]

        public System.Nullable<int> CodTipoCSV
        {
			get
			{
				return this._CodTipoCSV;
			}
			set
			{
				// The nullable comparison is lifted: null against null counts as equal and raises
				// nothing, while null against 5 counts as a change.
				if ((this._CodTipoCSV != value))
				{
					this.SendPropertyChanging();
					this._CodTipoCSV = value;
					this.SendPropertyChanged("CodTipoCSV");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCertificado", DbType="Int")]

        public System.Nullable<int> CodCertificado
        {
			get
			{
				return this._CodCertificado;
			}
			set
			{
				if ((this._CodCertificado != value))
				{
					this.SendPropertyChanging();
					this._CodCertificado = value;
					this.SendPropertyChanged("CodCertificado");
				}
			}
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Escopo_EscopoEspecieTipoVeiculo", Storage="_EscopoEspecieTipoVeiculos", ThisKey="CodEscopo", OtherKey="CodEscopo")]

        public EntitySet<EscopoEspecieTipoVeiculo> EscopoEspecieTipoVeiculos
        {
			get
			{
				return this._EscopoEspecieTipoVeiculos;
			}
			set
			{
				// Assign replaces the set's contents with the given entities, firing detach for
				// each entity it removes and attach for each it adds, so every entity's Escopo
				// reference follows.
				this._EscopoEspecieTipoVeiculos.Assign(value);
			}
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Escopo_EscopoGrupoTeste", Storage="_EscopoGrupoTestes", ThisKey="CodEscopo", OtherKey="CodEscopo")]

        public EntitySet<EscopoGrupoTeste> EscopoGrupoTestes
        {
			get
			{
				return this._EscopoGrupoTestes;
			}
			set
			{
				this._EscopoGrupoTestes.Assign(value);
			}
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Escopo_InspecaoEscopo", Storage="_InspecaoEscopos", ThisKey="CodEscopo", OtherKey="CodEscopo")]

        public EntitySet<InspecaoEscopo> InspecaoEscopos
        {
			get
			{
				return this._InspecaoEscopos;
			}
			set
			{
				this._InspecaoEscopos.Assign(value);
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
		
		private void attach_EscopoEspecieTipoVeiculos(EscopoEspecieTipoVeiculo entity)
		{
			// This is raised on the parent too, so a listener sees this Escopo as changing
			// whenever one of its collections gains or loses an entity.
			this.SendPropertyChanging();
			entity.Escopo = this;
		}
		
		private void detach_EscopoEspecieTipoVeiculos(EscopoEspecieTipoVeiculo entity)
		{
			this.SendPropertyChanging();
			// Clearing the child's reference is how a removal from the set reaches the child's
			// side of the link.
			entity.Escopo = null;
		}
		
		private void attach_EscopoGrupoTestes(EscopoGrupoTeste entity)
		{
			this.SendPropertyChanging();
			// The test-group and inspection sets follow the same attach and detach pattern as the
			// vehicle-type set above.
			entity.Escopo = this;
		}
		
		private void detach_EscopoGrupoTestes(EscopoGrupoTeste entity)
		{
			this.SendPropertyChanging();
			entity.Escopo = null;
		}
		
		private void attach_InspecaoEscopos(InspecaoEscopo entity)
		{
			this.SendPropertyChanging();
			entity.Escopo = this;
		}
		
		private void detach_InspecaoEscopos(InspecaoEscopo entity)
		{
			this.SendPropertyChanging();
			entity.Escopo = null;
		}
	}
}
#pragma warning restore 1591
