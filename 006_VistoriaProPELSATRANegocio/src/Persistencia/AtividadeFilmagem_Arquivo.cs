/*
 * Maps rows of table dbo.AtividadeFilmagem_Arquivo, each holding a filming id, a file name, a
 * one-character activity type, creation and modification times and a size. This class raises no
 * change notifications, so a tracking DataContext must keep a snapshot of each loaded row to
 * detect edits. No column is marked IsPrimaryKey, so LINQ to SQL does not allow inserts, updates
 * or deletes on this type through SubmitChanges.
 */
#pragma warning disable 1591

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AtividadeFilmagem_Arquivo")]
	public class AtividadeFilmagem_Arquivo
	{
		private long _id_filmagem;
		
		private string _nome_arquivo;
		
		private char _tipo_atividade;
		
		private System.DateTime _dth_criacao_arquivo;
		
		private System.DateTime _dth_alteracao_arquivo;
		
		private long _tamanho_arquivo;
		
		public AtividadeFilmagem_Arquivo()
		{
		}

		/// <summary>
		/// This is a BigInt, the same width as AtividadeFilmagem.id, but no association attribute
		/// links the two, so any join has to be written in the query.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_filmagem", DbType="BigInt NOT NULL")]
		public long id_filmagem
		{
			get
			{
				return this._id_filmagem;
			}
			set
			{
				if ((this._id_filmagem != value))
				{
					// The setters only store the value, and nothing is notified, so a change is
					// found only by comparing the row with its snapshot.
					this._id_filmagem = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nome_arquivo", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string nome_arquivo
		{
			get
			{
				return this._nome_arquivo;
			}
			set
			{
				if ((this._nome_arquivo != value))
				{
					this._nome_arquivo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tipo_atividade", DbType="Char(1) NOT NULL")]
		public char tipo_atividade
		{
			get
			{
				return this._tipo_atividade;
			}
			set
			{
				if ((this._tipo_atividade != value))
				{
					this._tipo_atividade = value;
				}
			}
		}
		
		/// <summary>
		/// Both DateTime columns are NOT NULL. An unset DateTime holds DateTime.MinValue, which
		/// lies below the SQL Server datetime range, so a write fails unless the value is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dth_criacao_arquivo", DbType="DateTime NOT NULL")]
		public System.DateTime dth_criacao_arquivo
		{
			get
			{
				return this._dth_criacao_arquivo;
			}
			set
			{
				if ((this._dth_criacao_arquivo != value))
				{
					this._dth_criacao_arquivo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dth_alteracao_arquivo", DbType="DateTime NOT NULL")]
		public System.DateTime dth_alteracao_arquivo
		{
			get
			{
				return this._dth_alteracao_arquivo;
			}
			set
			{
				if ((this._dth_alteracao_arquivo != value))
				{
					this._dth_alteracao_arquivo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tamanho_arquivo", DbType="BigInt NOT NULL")]
		public long tamanho_arquivo
		{
			get
			{
				return this._tamanho_arquivo;
			}
			set
			{
				if ((this._tamanho_arquivo != value))
				{
					this._tamanho_arquivo = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
