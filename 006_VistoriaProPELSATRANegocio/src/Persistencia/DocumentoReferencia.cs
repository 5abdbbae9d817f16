/*
 * Maps rows of the dbo.DocumentoReferencia table, a key with a title and a description, to LINQ to
 * SQL objects with change notification and no associations to other tables.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DocumentoReferencia")]
	public class DocumentoReferencia : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodDocumentoReferencia;
		
		private string _Titulo;
		
		private string _Descricao;
		
		public DocumentoReferencia()
		{
		}

        /// <summary>
        /// The key is not marked as generated by the database, so the caller must set
        /// CodDocumentoReferencia before the row is inserted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodDocumentoReferencia", DbType="Int NOT NULL", IsPrimaryKey=true)]
        
        public int CodDocumentoReferencia
        {
			get
			{
				return this._CodDocumentoReferencia;
			}
			set
			{
				// Each setter compares before raising events, so assigning the current value again
				// raises neither PropertyChanging nor PropertyChanged.
				if ((this._CodDocumentoReferencia != value))
				{
					this.SendPropertyChanging();
					this._CodDocumentoReferencia = value;
					this.SendPropertyChanged("CodDocumentoReferencia");
				}
			}
		}

        /// <summary>
        /// The mapping declares this column non-null with room for 300 characters; Descricao below
        /// is likewise non-null, with room for 1000.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Titulo", DbType="VarChar(300) NOT NULL", CanBeNull=false)]

        public string Titulo
        {
			get
			{
				return this._Titulo;
			}
			set
			{
				if ((this._Titulo != value))
				{
					this.SendPropertyChanging();
					this._Titulo = value;
					this.SendPropertyChanged("Titulo");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descricao", DbType="VarChar(1000) NOT NULL", CanBeNull=false)]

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

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// This is sent before the field changes, so a listener still sees the old value;
				// the shared args carry an empty property name.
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
