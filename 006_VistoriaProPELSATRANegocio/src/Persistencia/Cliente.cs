/*
 * LINQ to SQL entity for a row of dbo.Cliente: an identity key, contact and document columns, a
 * birth date, and the Inspecao rows that refer to it by CodCliente. Setters compare before writing
 * and raise PropertyChanging and PropertyChanged around each real change, so the DataContext can
 * track edits. The Inspecao set's attach and detach callbacks set or clear each inspection's
 * Cliente reference as the set changes.
 */
namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
		[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Cliente")]
	public partial class Cliente : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty property name serves every PropertyChanging raise.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodCliente;
		
		private string _Proprietario;
		
		private string _CPF;
		
		private string _CNPJ;
		
		private string _Endereco;
		
		private string _Municipio;
		
		private string _SiglaUF;
		
		private string _CEP;
		
		private string _Telefone;
		
		private string _Fax;
		
		private string _Email;
		
		private System.Nullable<System.DateTime> _DataNascimento;
		
		private EntitySet<Inspecao> _Inspecao;
		
		public Cliente()
		{
			// The callbacks keep each inspection's Cliente reference matched to membership in this
			// set.
			this._Inspecao = new EntitySet<Inspecao>(new Action<Inspecao>(this.attach_Inspecao), new Action<Inspecao>(this.detach_Inspecao));
		}
		
		/// <summary>
		/// The database assigns this identity key on insert, and AutoSync.OnInsert copies it back
		/// after SubmitChanges. A new Cliente therefore reads 0 here until it has been saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCliente", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CodCliente
		{
			get
			{
				return this._CodCliente;
			}
			set
			{
				// Assigning the current value raises no events, so nothing is marked as changed.
				if ((this._CodCliente != value))
				{
					this.SendPropertyChanging();
					this._CodCliente = value;
					this.SendPropertyChanged("CodCliente");
				}
			}
		}
		
		/// <summary>
		/// Column lengths are not checked here, so an over-long string fails only when the database
		/// receives it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Proprietario", DbType="VarChar(100)")]
		public string Proprietario
		{
			get
			{
				return this._Proprietario;
			}
			set
			{
				if ((this._Proprietario != value))
				{
					this.SendPropertyChanging();
					this._Proprietario = value;
					this.SendPropertyChanged("Proprietario");
				}
			}
		}
		
		/// <summary>
		/// VarChar(11) and VarChar(14) fit the 11 digits of a CPF and the 14 of a CNPJ without
		/// punctuation. Nothing here checks their format.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CPF", DbType="VarChar(11)")]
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
					this.SendPropertyChanging();
					this._CPF = value;
					this.SendPropertyChanged("CPF");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CNPJ", DbType="VarChar(14)")]
		public string CNPJ
		{
			get
			{
				return this._CNPJ;
			}
			set
			{
				if ((this._CNPJ != value))
				{
					this.SendPropertyChanging();
					this._CNPJ = value;
					this.SendPropertyChanged("CNPJ");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Endereco", DbType="VarChar(200)")]
		public string Endereco
		{
			get
			{
				return this._Endereco;
			}
			set
			{
				if ((this._Endereco != value))
				{
					this.SendPropertyChanging();
					this._Endereco = value;
					this.SendPropertyChanged("Endereco");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Municipio", DbType="VarChar(100)")]
		public string Municipio
		{
			get
			{
				return this._Municipio;
			}
			set
			{
				if ((this._Municipio != value))
				{
					this.SendPropertyChanging();
					this._Municipio = value;
					this.SendPropertyChanged("Municipio");
				}
			}
		}
		
		/// <summary>
		/// In the database, Char(2) pads a shorter value with spaces.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SiglaUF", DbType="Char(2)")]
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
					this.SendPropertyChanging();
					this._SiglaUF = value;
					this.SendPropertyChanged("SiglaUF");
				}
			}
		}
		
		/// <summary>
		/// VarChar(9) holds a CEP's eight digits plus a hyphen.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CEP", DbType="VarChar(9)")]
		public string CEP
		{
			get
			{
				return this._CEP;
			}
			set
			{
				if ((this._CEP != value))
				{
					this.SendPropertyChanging();
					this._CEP = value;
					this.SendPropertyChanged("CEP");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Telefone", DbType="VarChar(50)")]
		public string Telefone
		{
			get
			{
				return this._Telefone;
			}
			set
			{
				if ((this._Telefone != value))
				{
					this.SendPropertyChanging();
					this._Telefone = value;
					this.SendPropertyChanged("Telefone");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fax", DbType="VarChar(50)")]
		public string Fax
		{
			get
			{
				return this._Fax;
			}
			set
			{
				if ((this._Fax != value))
				{
					this.SendPropertyChanging();
					this._Fax = value;
					this.SendPropertyChanged("Fax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="VarChar(100)")]
		public string Email
		{
			get
			{
				return this._Email;
			}
			set
			{
				if ((this._Email != value))
				{
					this.SendPropertyChanging();
					this._Email = value;
					this.SendPropertyChanged("Email");
				}
			}
		}
		
		/// <summary>
		/// With no birth date the value stays null instead of DateTime.MinValue.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataNascimento", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataNascimento
		{
			get
			{
				return this._DataNascimento;
			}
			set
			{
				if ((this._DataNascimento != value))
				{
					this.SendPropertyChanging();
					this._DataNascimento = value;
					this.SendPropertyChanged("DataNascimento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cliente_Inspecao", Storage="_Inspecao", ThisKey="CodCliente", OtherKey="CodCliente")]
		public EntitySet<Inspecao> Inspecao
		{
			get
			{
				return this._Inspecao;
			}
			set
			{
				// Assign replaces the contents of the existing set, so the callbacks run for each
				// inspection moved in or out.
				this._Inspecao.Assign(value);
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
		
		private void attach_Inspecao(Inspecao entity)
		{
			this.SendPropertyChanging();
			// Points the added inspection back at this client.
			entity.Cliente = this;
		}
		
		private void detach_Inspecao(Inspecao entity)
		{
			this.SendPropertyChanging();
			// Clears the removed inspection's link to this client.
			entity.Cliente = null;
		}
	}
}
