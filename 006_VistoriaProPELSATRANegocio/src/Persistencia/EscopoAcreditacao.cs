/*
 * Maps rows of dbo.EscopoAcreditacao: a key, legal-document and technical-regulation texts, a
 * certificate code, an active flag and an optional short description. It owns four one-to-many
 * sets keyed on CodEscopoAcreditacao, for species, test groups, vehicle types and InspecaoCSVCI
 * rows. Each set is built in the constructor with attach and detach callbacks that set the child's
 * EscopoAcreditacao reference. The species set pairs with EscopoAcreditacaoEspecie, whose
 * EscopoAcreditacao setter adds and removes itself from this set, so either side can be changed
 * and both stay in agreement.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EscopoAcreditacao")]
	public class EscopoAcreditacao : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodEscopoAcreditacao;
		
		private string _DocumentoLegal;
		
		private string _RegulamentoTecnico;
		
		private int _CodCertificado;
		
		private bool _Ativo;
		
		private string _Descricao;

		private EntitySet<EscopoAcreditacaoEspecie> _EscopoAcreditacaoEspecies;

		private EntitySet<EscopoAcreditacaoGrupoTeste> _EscopoAcreditacaoGrupoTestes;

		private EntitySet<EscopoAcreditacaoTipoVeiculo> _EscopoAcreditacaoTipoVeiculos;

		private EntitySet<InspecaoCSVCI> _InspecaoCSVCI;
		
		public EscopoAcreditacao()
		{
			// When an EscopoAcreditacaoEspecie is added here, attach assigns its
			// EscopoAcreditacao. If that child already points at this object, its setter sees no
			// change and stops, so the two sides do not loop.
			this._EscopoAcreditacaoEspecies = new EntitySet<EscopoAcreditacaoEspecie>(new Action<EscopoAcreditacaoEspecie>(this.attach_EscopoAcreditacaoEspecies), new Action<EscopoAcreditacaoEspecie>(this.detach_EscopoAcreditacaoEspecies));

			this._EscopoAcreditacaoGrupoTestes = new EntitySet<EscopoAcreditacaoGrupoTeste>(new Action<EscopoAcreditacaoGrupoTeste>(this.attach_EscopoAcreditacaoGrupoTestes), new Action<EscopoAcreditacaoGrupoTeste>(this.detach_EscopoAcreditacaoGrupoTestes));
			
			this._EscopoAcreditacaoTipoVeiculos = new EntitySet<EscopoAcreditacaoTipoVeiculo>(new Action<EscopoAcreditacaoTipoVeiculo>(this.attach_EscopoAcreditacaoTipoVeiculos), new Action<EscopoAcreditacaoTipoVeiculo>(this.detach_EscopoAcreditacaoTipoVeiculos));
			
			this._InspecaoCSVCI = new EntitySet<InspecaoCSVCI>(new Action<InspecaoCSVCI>(this.attach_InspecaoCSVCI), new Action<InspecaoCSVCI>(this.detach_InspecaoCSVCI));
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodEscopoAcreditacao", DbType="Int NOT NULL", IsPrimaryKey=true)]

        public int CodEscopoAcreditacao
        {
			get
			{
				return this._CodEscopoAcreditacao;
			}
			set
			{
				if ((this._CodEscopoAcreditacao != value))
				{
					this.SendPropertyChanging();
					this._CodEscopoAcreditacao = value;
					this.SendPropertyChanged("CodEscopoAcreditacao");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentoLegal", DbType="VarChar(50) NOT NULL", CanBeNull=false)]

        public string DocumentoLegal
        {
			get
			{
				return this._DocumentoLegal;
			}
			set
			{
				if ((this._DocumentoLegal != value))
				{
					this.SendPropertyChanging();
					this._DocumentoLegal = value;
					this.SendPropertyChanged("DocumentoLegal");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegulamentoTecnico", DbType="VarChar(250) NOT NULL", CanBeNull=false)]

        public string RegulamentoTecnico
        {
			get
			{
				return this._RegulamentoTecnico;
			}
			set
			{
				if ((this._RegulamentoTecnico != value))
				{
					this.SendPropertyChanging();
					this._RegulamentoTecnico = value;
					this.SendPropertyChanged("RegulamentoTecnico");
				}
			}
		}

        /// <summary>
        /// CodCertificado here is a required int with no association mapped, unlike the nullable
        /// CodCertificado on Escopo.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCertificado", DbType="Int NOT NULL")]

        public int CodCertificado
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

        /// <summary>
        /// Ativo maps to a Bit NOT NULL column; a new object starts with false, the bool default,
        /// until it is set.
        /// </summary>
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
					this.SendPropertyChanging();
					this._Ativo = value;
					this.SendPropertyChanged("Ativo");
				}
			}
		}

        /// <summary>
        /// Descricao is the only text column here that the mapping lets be null, and it allows at
        /// most 35 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descricao", DbType="VarChar(35)")]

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

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="EscopoAcreditacao_EscopoAcreditacaoEspecie", Storage="_EscopoAcreditacaoEspecies", ThisKey="CodEscopoAcreditacao", OtherKey="CodEscopoAcreditacao")]

        public EntitySet<EscopoAcreditacaoEspecie> EscopoAcreditacaoEspecies
        {
			get
			{
				return this._EscopoAcreditacaoEspecies;
			}
			set
			{
				// Assign swaps the whole set. Entities dropped from it go through detach and have
				// EscopoAcreditacao set to null; for EscopoAcreditacaoEspecie this zeroes its key
				// part and, through DeleteOnNull on that association, marks the row for deletion
				// on submit.
				this._EscopoAcreditacaoEspecies.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="EscopoAcreditacao_EscopoAcreditacaoGrupoTeste", Storage="_EscopoAcreditacaoGrupoTestes", ThisKey="CodEscopoAcreditacao", OtherKey="CodEscopoAcreditacao")]

		public EntitySet<EscopoAcreditacaoGrupoTeste> EscopoAcreditacaoGrupoTestes
        {
			get
			{
				return this._EscopoAcreditacaoGrupoTestes;
			}
			set
			{
				this._EscopoAcreditacaoGrupoTestes.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="EscopoAcreditacao_EscopoAcreditacaoTipoVeiculo", Storage="_EscopoAcreditacaoTipoVeiculos", ThisKey="CodEscopoAcreditacao", OtherKey="CodEscopoAcreditacao")]
		
		public EntitySet<EscopoAcreditacaoTipoVeiculo> EscopoAcreditacaoTipoVeiculos
        {
			get
			{
				return this._EscopoAcreditacaoTipoVeiculos;
			}
			set
			{
				this._EscopoAcreditacaoTipoVeiculos.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="EscopoAcreditacao_InspecaoCSVCI", Storage="_InspecaoCSVCI", ThisKey="CodEscopoAcreditacao", OtherKey="CodEscopoAcreditacao")]
		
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
		
		private void attach_EscopoAcreditacaoEspecies(EscopoAcreditacaoEspecie entity)
		{
			// Each attach or detach first raises PropertyChanging on this object and then sets the
			// child's reference. For EscopoAcreditacaoEspecie, the child's own setter copies the
			// key and raises its own notifications.
			this.SendPropertyChanging();
			entity.EscopoAcreditacao = this;
		}
		
		private void detach_EscopoAcreditacaoEspecies(EscopoAcreditacaoEspecie entity)
		{
			this.SendPropertyChanging();
			entity.EscopoAcreditacao = null;
		}

        private void attach_EscopoAcreditacaoGrupoTestes(EscopoAcreditacaoGrupoTeste entity)
        {
            this.SendPropertyChanging();
            entity.EscopoAcreditacao = this;
        }

        private void detach_EscopoAcreditacaoGrupoTestes(EscopoAcreditacaoGrupoTeste entity)
        {
            this.SendPropertyChanging();
            entity.EscopoAcreditacao = null;
        }
		
		private void attach_EscopoAcreditacaoTipoVeiculos(EscopoAcreditacaoTipoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.EscopoAcreditacao = this;
		}
		
		private void detach_EscopoAcreditacaoTipoVeiculos(EscopoAcreditacaoTipoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.EscopoAcreditacao = null;
		}
		
		private void attach_InspecaoCSVCI(InspecaoCSVCI entity)
		{
			this.SendPropertyChanging();
			// Adding an InspecaoCSVCI row to the set points it at this object; removing it at 803
			// clears the reference.
			entity.EscopoAcreditacao = this;
		}
		
		private void detach_InspecaoCSVCI(InspecaoCSVCI entity)
		{
			this.SendPropertyChanging();
			entity.EscopoAcreditacao = null;
		}
	}
}
#pragma warning restore 1591
