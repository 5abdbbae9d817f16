/*
 * Maps rows of the dbo.CodigoTemporal table for LINQ to SQL, each holding a five-character Codigo
 * keyed by the pair Ano and Semana. It has no relations to other entities. Each setter raises
 * PropertyChanging before and PropertyChanged after a real change, so a change tracker can record
 * the original values.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CodigoTemporal")]
	public class CodigoTemporal : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _Ano;
		
		private int _Semana;
		
		private string _Codigo;

		#region Construtores

		/// <summary>
		/// No reference fields to set up, so construction leaves every field at its default: 0 for
		/// both key parts and null for Codigo.
		/// </summary>
		public CodigoTemporal()
		{
		}

		#endregion

		#region Propriedades

		/// <summary>
		/// Ano and Semana together form the primary key; neither is generated by the database, so
		/// both must be set before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ano", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Ano
		{
			get
			{
				return this._Ano;
			}
			set
			{
				if ((this._Ano != value))
				{
					this.SendPropertyChanging();
					this._Ano = value;
					this.SendPropertyChanged("Ano");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Semana", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Semana
		{
			get
			{
				return this._Semana;
			}
			set
			{
				if ((this._Semana != value))
				{
					this.SendPropertyChanging();
					this._Semana = value;
					this.SendPropertyChanged("Semana");
				}
			}
		}
		
		/// <summary>
		/// Char(5) is fixed length: SQL Server pads a shorter value with spaces, so "AB" written
		/// here reads back as "AB" followed by three spaces.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Codigo", DbType="Char(5) NOT NULL", CanBeNull=false)]
		public string Codigo
		{
			get
			{
				return this._Codigo;
			}
			set
			{
				if ((this._Codigo != value))
				{
					this.SendPropertyChanging();
					this._Codigo = value;
					this.SendPropertyChanged("Codigo");
				}
			}
		}

		#endregion

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		#region Metodos

		/// <summary>
		/// Raised before the write so a tracker sees the object in its old state; with no
		/// subscribers nothing happens.
		/// </summary>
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

		#endregion
	}
}
#pragma warning restore 1591
