/*
 * Maps dbo.Especie, a row with an integer key CodEspecie and a required Nome. It exposes four
 * EntitySet collections of child rows that reference it through CodEspecie. The constructor binds
 * each set to a pair of attach and detach handlers. Adding a child to a collection therefore sets
 * that child's Especie to this object, and removing it sets Especie to null, so both sides of each
 * link stay in step. Property setters and these handlers raise PropertyChanging so a DataContext
 * can track this row.
 */
namespace VistoriaPro.PELSATRA.Negocio.Persistencia {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Especie")]
	public class Especie : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by all instances because the changing event is raised without a property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodEspecie;
		
		private string _Nome;
		
		/// <summary>
		/// The four sets share the same pattern: the child type, its attach_ handler and its
		/// detach_ handler differ, but each is matched on CodEspecie.
		/// </summary>
		private EntitySet<EscopoAcreditacaoEspecie> _EscopoAcreditacaoEspecies;
		
		private EntitySet<InspecaoLaudo> _InspecaoLaudos;
		
		private EntitySet<InspecaoVeiculo> _InspecaoVeiculos;
		
		private EntitySet<InspecaoLaudo2> _InspecaoLaudo2s;
		
		public Especie()
		{
			// Built here rather than lazily because each EntitySet needs delegates bound to this
			// instance; without them, adding a child would not update that child's Especie
			// reference.
			this._EscopoAcreditacaoEspecies = new EntitySet<EscopoAcreditacaoEspecie>(new Action<EscopoAcreditacaoEspecie>(this.attach_EscopoAcreditacaoEspecies), new Action<EscopoAcreditacaoEspecie>(this.detach_EscopoAcreditacaoEspecies));
			this._InspecaoLaudos = new EntitySet<InspecaoLaudo>(new Action<InspecaoLaudo>(this.attach_InspecaoLaudos), new Action<InspecaoLaudo>(this.detach_InspecaoLaudos));
			this._InspecaoVeiculos = new EntitySet<InspecaoVeiculo>(new Action<InspecaoVeiculo>(this.attach_InspecaoVeiculos), new Action<InspecaoVeiculo>(this.detach_InspecaoVeiculos));
			this._InspecaoLaudo2s = new EntitySet<InspecaoLaudo2>(new Action<InspecaoLaudo2>(this.attach_InspecaoLaudo2s), new Action<InspecaoLaudo2>(this.detach_InspecaoLaudo2s));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodEspecie", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodEspecie
		{
			get
			{
				return this._CodEspecie;
			}
			set
			{
				// No EntityRef guard here: Especie is the referenced side, so its key can be
				// written freely, with the change events raised around the write.
				if ((this._CodEspecie != value))
				{
					this.SendPropertyChanging();
					this._CodEspecie = value;
					this.SendPropertyChanged("CodEspecie");
				}
			}
		}
		
		/// <summary>
		/// Declared NOT NULL with at most 40 characters; CanBeNull=false tells LINQ to SQL the
		/// column rejects null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nome", DbType="VarChar(40) NOT NULL", CanBeNull=false)]
		public string Nome
		{
			get
			{
				return this._Nome;
			}
			set
			{
				// For strings, != compares contents, so assigning an equal string raises no
				// events.
				if ((this._Nome != value))
				{
					this.SendPropertyChanging();
					this._Nome = value;
					this.SendPropertyChanged("Nome");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Especie_EscopoAcreditacaoEspecie", Storage="_EscopoAcreditacaoEspecies", ThisKey="CodEspecie", OtherKey="CodEspecie")]
		public EntitySet<EscopoAcreditacaoEspecie> EscopoAcreditacaoEspecies
		{
			get
			{
				return this._EscopoAcreditacaoEspecies;
			}
			set
			{
				// Assign replaces the contents of the existing set with the items of value instead
				// of swapping the set object, so the bound handlers keep running for each child
				// added or removed.
				this._EscopoAcreditacaoEspecies.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Especie_InspecaoLaudo", Storage="_InspecaoLaudos", ThisKey="CodEspecie", OtherKey="CodEspecie")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Especie_InspecaoVeiculo", Storage="_InspecaoVeiculos", ThisKey="CodEspecie", OtherKey="CodEspecie")]
		public EntitySet<InspecaoVeiculo> InspecaoVeiculos
		{
			get
			{
				return this._InspecaoVeiculos;
			}
			set
			{
				this._InspecaoVeiculos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Especie_InspecaoLaudo2", Storage="_InspecaoLaudo2s", ThisKey="CodEspecie", OtherKey="CodEspecie")]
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
			// Announces a pending change on this Especie before the child is touched, so tracking
			// sees the parent as changing too.
			this.SendPropertyChanging();
			// Hands the link to the child's Especie setter, so the child's side matches its new
			// place in this collection.
			entity.Especie = this;
		}
		
		private void detach_EscopoAcreditacaoEspecies(EscopoAcreditacaoEspecie entity)
		{
			this.SendPropertyChanging();
			// Runs when a child leaves the set. Clearing its Especie keeps the child from still
			// pointing at this row.
			entity.Especie = null;
		}
		
		private void attach_InspecaoLaudos(InspecaoLaudo entity)
		{
			this.SendPropertyChanging();
			entity.Especie = this;
		}
		
		private void detach_InspecaoLaudos(InspecaoLaudo entity)
		{
			this.SendPropertyChanging();
			entity.Especie = null;
		}
		
		private void attach_InspecaoVeiculos(InspecaoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.Especie = this;
		}
		
		private void detach_InspecaoVeiculos(InspecaoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.Especie = null;
		}
		
		private void attach_InspecaoLaudo2s(InspecaoLaudo2 entity)
		{
			this.SendPropertyChanging();
			entity.Especie = this;
		}
		
		private void detach_InspecaoLaudo2s(InspecaoLaudo2 entity)
		{
			this.SendPropertyChanging();
			entity.Especie = null;
		}
	}
}
