/*
 * Maps rows of the dbo.DadosEspecificoCSV table to objects for LINQ to SQL and links each row to
 * two child collections, EscopoDadosEspecificoCSV and InspecaoCSVSerproDadosEspecifico, both
 * joined on CodDadosEspecificoCSV. Each scalar setter compares the new value with the stored one.
 * Only when they differ does it raise PropertyChanging, write the field and raise PropertyChanged,
 * which is how a change tracker listening on these events learns of edits. The constructor creates
 * the child sets with attach and detach callbacks, so adding or removing a child runs code here
 * that points the child back at this row or clears that link.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DadosEspecificoCSV")]
	public class DadosEspecificoCSV : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One args object with an empty property name is shared by every instance and every
		/// property, so PropertyChanging only says that some value is about to change, not which
		/// one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodDadosEspecificoCSV;
		
		private string _Nome;
		
		private string _Descricao;
		
		private EntitySet<EscopoDadosEspecificoCSV> _EscopoDadosEspecificoCSVs;
		
		private EntitySet<InspecaoCSVSerproDadosEspecifico> _InspecaoCSVSerproDadosEspecificos;

    public DadosEspecificoCSV()
		{
			// The callbacks must be wired here, before any caller touches the sets; the set
			// properties below keep these same instances and only reload their contents.
			this._EscopoDadosEspecificoCSVs = new EntitySet<EscopoDadosEspecificoCSV>(new Action<EscopoDadosEspecificoCSV>(this.attach_EscopoDadosEspecificoCSVs), new Action<EscopoDadosEspecificoCSV>(this.detach_EscopoDadosEspecificoCSVs));
			this._InspecaoCSVSerproDadosEspecificos = new EntitySet<InspecaoCSVSerproDadosEspecifico>(new Action<InspecaoCSVSerproDadosEspecifico>(this.attach_InspecaoCSVSerproDadosEspecificos), new Action<InspecaoCSVSerproDadosEspecifico>(this.detach_InspecaoCSVSerproDadosEspecificos));
		}
		
		/// <summary>
		/// The key is not generated by the database, so the value set here, or 0 if it is never
		/// set, is the one inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodDadosEspecificoCSV", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodDadosEspecificoCSV
		{
			get
			{
				return this._CodDadosEspecificoCSV;
			}
			set
			{
				if ((this._CodDadosEspecificoCSV != value))
				{
					this.SendPropertyChanging();
					this._CodDadosEspecificoCSV = value;
					this.SendPropertyChanged("CodDadosEspecificoCSV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nome", DbType="VarChar(255)")]
		public string Nome
		{
			get
			{
				return this._Nome;
			}
			set
			{
				// String inequality compares text, so assigning an equal string held in another
				// instance raises no events, while null and an empty string count as different.
				if ((this._Nome != value))
				{
					this.SendPropertyChanging();
					this._Nome = value;
					this.SendPropertyChanged("Nome");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descricao", DbType="VarChar(255)")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DadosEspecificoCSV_EscopoDadosEspecificoCSV", Storage="_EscopoDadosEspecificoCSVs", ThisKey="CodDadosEspecificoCSV", OtherKey="CodDadosEspecificoCSV")]
		public EntitySet<EscopoDadosEspecificoCSV> EscopoDadosEspecificoCSVs
		{
			get
			{
				return this._EscopoDadosEspecificoCSVs;
			}
			set
			{
				// Assign reloads the existing set instead of replacing the field, so the attach
				// and detach callbacks wired in the constructor stay in force.
				this._EscopoDadosEspecificoCSVs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DadosEspecificoCSV_InspecaoCSVSerproDadosEspecifico", Storage="_InspecaoCSVSerproDadosEspecificos", ThisKey="CodDadosEspecificoCSV", OtherKey="CodDadosEspecificoCSV")]
		public EntitySet<InspecaoCSVSerproDadosEspecifico> InspecaoCSVSerproDadosEspecificos
		{
			get
			{
				return this._InspecaoCSVSerproDadosEspecificos;
			}
			set
			{
				this._InspecaoCSVSerproDadosEspecificos.Assign(value);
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
		
		/// <summary>
		/// Raises PropertyChanging on this parent first, then sets the child's back-reference to
		/// this row; the matching detach callback sets it to null instead.
		/// </summary>
		private void attach_EscopoDadosEspecificoCSVs(EscopoDadosEspecificoCSV entity)
		{
			this.SendPropertyChanging();
			entity.DadosEspecificoCSV = this;
		}
		
		private void detach_EscopoDadosEspecificoCSVs(EscopoDadosEspecificoCSV entity)
		{
			this.SendPropertyChanging();
			entity.DadosEspecificoCSV = null;
		}
		
		private void attach_InspecaoCSVSerproDadosEspecificos(InspecaoCSVSerproDadosEspecifico entity)
		{
			this.SendPropertyChanging();
			entity.DadosEspecificoCSV = this;
		}
		
		private void detach_InspecaoCSVSerproDadosEspecificos(InspecaoCSVSerproDadosEspecifico entity)
		{
			this.SendPropertyChanging();
			entity.DadosEspecificoCSV = null;
		}
	}
}
#pragma warning restore 1591
