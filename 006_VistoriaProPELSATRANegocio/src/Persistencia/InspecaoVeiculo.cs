/*
 * Maps one row of the dbo.InspecaoVeiculo table to an object for LINQ to SQL, and reports each
 * change through the two notification events so a data context can track it. Scalar properties
 * hold column values. Nine EntityRef fields hold related lookup objects and the parent Inspecao,
 * and for each of them a key property and an association property must stay in agreement. Setting
 * an association updates the key field and moves this object between the old and new related
 * object's child collections, while setting a key directly is refused once its association is
 * loaded or assigned. Every setter raises PropertyChanging before writing and PropertyChanged
 * after.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	/// <summary>
	/// Through the two notification interfaces, a LINQ to SQL DataContext can learn of changes from
	/// events instead of comparing each loaded object against a kept copy.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoVeiculo")]
	public class InspecaoVeiculo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared args object with an empty property name is used for every
		/// PropertyChanging call, so raising that event allocates nothing, but listeners cannot
		/// tell from it which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Holds the first primary key column and also the foreign key to Inspecao; it is kept in
		/// step with _Inspecao by the Inspecao setter.
		/// </summary>
		private int _CodInspecao;
		
		private string _Placa;
		
		private string _Chassi;
		
		/// <summary>
		/// Nullable because the column allows NULL, so a row may have no MarcaModelo at all.
		/// </summary>
		private System.Nullable<int> _CodMarcaModelo;
		
		private int _CodTipoVeiculo;
		
		private int _CodEspecie;
		
		private int _CodCor;
		
		private int _CodCombustivel;
		
		private System.Nullable<int> _CodCarrocaria;
		
		private int _Potencia;
		
		private int _Cilindradas;
		
		private decimal _CMT;
		
		private decimal _PBT;
		
		private decimal _Tara;
		
		private decimal _CapacidadeCarga;
		
		private System.Nullable<int> _CapacidadePassageiros;
		
		private int _AnoFabricacao;
		
		private int _AnoModelo;
		
		private string _SiglaUF;
		
		private System.Nullable<int> _CodClassificacaoVeiculo;
		
		private string _NumeroNF;
		
		private int _CodTipoDadosVeiculo;
		
		private System.Nullable<int> _CodCategoriaVeiculo;
		
		private System.Nullable<int> _NumeroEixos;
		
		private string _CarroceriaOnibus;
		
		private string _Motor;
		
		private System.Nullable<int> _Quilometragem;
		
		private System.Nullable<int> _CodMunicipio;
		
		private string _MotivoDivergenciaBIN;
		
		/// <summary>
		/// Each EntityRef holds one related object. Its HasLoadedOrAssignedValue flag is what the
		/// matching key setter checks before it lets the key change.
		/// </summary>
		private EntityRef<CategoriaVeiculo> _CategoriaVeiculo;
		
		private EntityRef<Carrocaria> _Carrocaria;
		
		private EntityRef<Combustivel> _Combustivel;
		
		private EntityRef<Cor> _Cor;
		
		private EntityRef<Especie> _Especie;
		
		private EntityRef<MarcaModelo> _MarcaModelo;
		
		private EntityRef<UF> _UF;
		
		private EntityRef<TipoVeiculo> _TipoVeiculo;

        /// <summary>
        /// Reference to the parent row; its key is CodInspecao, which is also part of this row's
        /// primary key.
        /// </summary>
        private EntityRef<Inspecao> _Inspecao;

		/// <summary>
		/// Every EntityRef starts empty, with nothing loaded or assigned, so all key properties can
		/// be set freely on a new object until an association is loaded or assigned.
		/// </summary>
		public InspecaoVeiculo()
		{
			this._CategoriaVeiculo = default(EntityRef<CategoriaVeiculo>);
			this._Carrocaria = default(EntityRef<Carrocaria>);
			this._Combustivel = default(EntityRef<Combustivel>);
			this._Cor = default(EntityRef<Cor>);
			this._Especie = default(EntityRef<Especie>);
			this._MarcaModelo = default(EntityRef<MarcaModelo>);
			this._UF = default(EntityRef<UF>);
			this._TipoVeiculo = default(EntityRef<TipoVeiculo>);
			this._Inspecao = default(EntityRef<Inspecao>);
		}
		
		/// <summary>
		/// Together with CodTipoDadosVeiculo this forms a composite primary key, so one Inspecao
		/// can have at most one row for each CodTipoDadosVeiculo value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodInspecao", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodInspecao
		{
			get
			{
				return this._CodInspecao;
			}
			set
			{
				// When the value is unchanged, the setter raises no events and does no work.
				if ((this._CodInspecao != value))
				{
					// Once an Inspecao is loaded or assigned, the key can only change through the
					// Inspecao property, which keeps key and object in agreement. Example: after
					// Inspecao is set to a parent whose CodInspecao is 10, assigning CodInspecao =
					// 11 throws.
					if (this._Inspecao.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// Raised before the write, so a listener sees the entity still holding its old
					// value.
					this.SendPropertyChanging();
					this._CodInspecao = value;
					this.SendPropertyChanged("CodInspecao");
				}
			}
		}
		
		/// <summary>
		/// SQL Server pads Char(7) with trailing spaces, so a shorter plate read back from the
		/// database may not equal the string that was written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Placa", DbType="Char(7)")]
		public string Placa
		{
			get
			{
				return this._Placa;
			}
			set
			{
				// The string != operator compares content, so assigning an equal string raises no
				// events. Null and the empty string count as different values.
				if ((this._Placa != value))
				{
					this.SendPropertyChanging();
					this._Placa = value;
					this.SendPropertyChanged("Placa");
				}
			}
		}
		
		/// <summary>
		/// VarChar(21) limits the stored text to 21 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Chassi", DbType="VarChar(21)")]
		public string Chassi
		{
			get
			{
				return this._Chassi;
			}
			set
			{
				if ((this._Chassi != value))
				{
					this.SendPropertyChanging();
					this._Chassi = value;
					this.SendPropertyChanged("Chassi");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodMarcaModelo", DbType="Int")]
		public System.Nullable<int> CodMarcaModelo
		{
			get
			{
				return this._CodMarcaModelo;
			}
			set
			{
				// The comparison is lifted over Nullable, so null against null counts as equal and
				// setting null twice raises nothing.
				if ((this._CodMarcaModelo != value))
				{
					// Uses the same guard as CodInspecao: with a MarcaModelo loaded or assigned,
					// the key must change through the MarcaModelo property.
					if (this._MarcaModelo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodMarcaModelo = value;
					this.SendPropertyChanged("CodMarcaModelo");
				}
			}
		}
		
		/// <summary>
		/// This key is NOT NULL, so a new object carries 0 here until a TipoVeiculo or a key is
		/// assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTipoVeiculo", DbType="Int NOT NULL")]
		public int CodTipoVeiculo
		{
			get
			{
				return this._CodTipoVeiculo;
			}
			set
			{
				if ((this._CodTipoVeiculo != value))
				{
					if (this._TipoVeiculo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodTipoVeiculo = value;
					this.SendPropertyChanged("CodTipoVeiculo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodEspecie", DbType="Int NOT NULL")]
		public int CodEspecie
		{
			get
			{
				return this._CodEspecie;
			}
			set
			{
				if ((this._CodEspecie != value))
				{
					if (this._Especie.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodEspecie = value;
					this.SendPropertyChanged("CodEspecie");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCor", DbType="Int NOT NULL")]
		public int CodCor
		{
			get
			{
				return this._CodCor;
			}
			set
			{
				if ((this._CodCor != value))
				{
					if (this._Cor.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodCor = value;
					this.SendPropertyChanged("CodCor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCombustivel", DbType="Int NOT NULL")]
		public int CodCombustivel
		{
			get
			{
				return this._CodCombustivel;
			}
			set
			{
				if ((this._CodCombustivel != value))
				{
					if (this._Combustivel.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodCombustivel = value;
					this.SendPropertyChanged("CodCombustivel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCarrocaria", DbType="Int")]
		public System.Nullable<int> CodCarrocaria
		{
			get
			{
				return this._CodCarrocaria;
			}
			set
			{
				if ((this._CodCarrocaria != value))
				{
					if (this._Carrocaria.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodCarrocaria = value;
					this.SendPropertyChanged("CodCarrocaria");
				}
			}
		}
		
		/// <summary>
		/// Potencia and Cilindradas are plain NOT NULL integers with no association, so a new
		/// object writes 0 unless they are set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Potencia", DbType="Int NOT NULL")]
		public int Potencia
		{
			get
			{
				return this._Potencia;
			}
			set
			{
				if ((this._Potencia != value))
				{
					this.SendPropertyChanging();
					this._Potencia = value;
					this.SendPropertyChanged("Potencia");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cilindradas", DbType="Int NOT NULL")]
		public int Cilindradas
		{
			get
			{
				return this._Cilindradas;
			}
			set
			{
				if ((this._Cilindradas != value))
				{
					this.SendPropertyChanging();
					this._Cilindradas = value;
					this.SendPropertyChanged("Cilindradas");
				}
			}
		}
		
		/// <summary>
		/// Decimal(9,2) keeps seven digits before the point and two after, so the largest value the
		/// column holds is 9999999.99. PBT, Tara and CapacidadeCarga share this range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CMT", DbType="Decimal(9,2) NOT NULL")]
		public decimal CMT
		{
			get
			{
				return this._CMT;
			}
			set
			{
				if ((this._CMT != value))
				{
					this.SendPropertyChanging();
					this._CMT = value;
					this.SendPropertyChanged("CMT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PBT", DbType="Decimal(9,2) NOT NULL")]
		public decimal PBT
		{
			get
			{
				return this._PBT;
			}
			set
			{
				if ((this._PBT != value))
				{
					this.SendPropertyChanging();
					this._PBT = value;
					this.SendPropertyChanged("PBT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tara", DbType="Decimal(9,2) NOT NULL")]
		public decimal Tara
		{
			get
			{
				return this._Tara;
			}
			set
			{
				if ((this._Tara != value))
				{
					this.SendPropertyChanging();
					this._Tara = value;
					this.SendPropertyChanged("Tara");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CapacidadeCarga", DbType="Decimal(9,2) NOT NULL")]
		public decimal CapacidadeCarga
		{
			get
			{
				return this._CapacidadeCarga;
			}
			set
			{
				if ((this._CapacidadeCarga != value))
				{
					this.SendPropertyChanging();
					this._CapacidadeCarga = value;
					this.SendPropertyChanged("CapacidadeCarga");
				}
			}
		}
		
		/// <summary>
		/// Unlike CapacidadeCarga, this capacity column allows NULL, so "not given" is kept apart
		/// from zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CapacidadePassageiros", DbType="Int")]
		public System.Nullable<int> CapacidadePassageiros
		{
			get
			{
				return this._CapacidadePassageiros;
			}
			set
			{
				if ((this._CapacidadePassageiros != value))
				{
					this.SendPropertyChanging();
					this._CapacidadePassageiros = value;
					this.SendPropertyChanged("CapacidadePassageiros");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AnoFabricacao", DbType="Int NOT NULL")]
		public int AnoFabricacao
		{
			get
			{
				return this._AnoFabricacao;
			}
			set
			{
				if ((this._AnoFabricacao != value))
				{
					this.SendPropertyChanging();
					this._AnoFabricacao = value;
					this.SendPropertyChanged("AnoFabricacao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AnoModelo", DbType="Int NOT NULL")]
		public int AnoModelo
		{
			get
			{
				return this._AnoModelo;
			}
			set
			{
				if ((this._AnoModelo != value))
				{
					this.SendPropertyChanging();
					this._AnoModelo = value;
					this.SendPropertyChanged("AnoModelo");
				}
			}
		}
		
		/// <summary>
		/// This is a string key to UF, guarded like the integer keys. The column is Char(2) without
		/// NOT NULL, so it accepts null as well as a two-character code.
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
		
		/// <summary>
		/// No association is mapped for this key, so its setter has no reference check and any
		/// value is accepted here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodClassificacaoVeiculo", DbType="Int")]
		public System.Nullable<int> CodClassificacaoVeiculo
		{
			get
			{
				return this._CodClassificacaoVeiculo;
			}
			set
			{
				if ((this._CodClassificacaoVeiculo != value))
				{
					this.SendPropertyChanging();
					this._CodClassificacaoVeiculo = value;
					this.SendPropertyChanged("CodClassificacaoVeiculo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroNF", DbType="VarChar(20)")]
		public string NumeroNF
		{
			get
			{
				return this._NumeroNF;
			}
			set
			{
				if ((this._NumeroNF != value))
				{
					this.SendPropertyChanging();
					this._NumeroNF = value;
					this.SendPropertyChanged("NumeroNF");
				}
			}
		}
		
		/// <summary>
		/// This is the second primary key column. It has no association or reference check, but
		/// LINQ to SQL does not allow a primary key member of an entity it already tracks to be
		/// changed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTipoDadosVeiculo", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodTipoDadosVeiculo
		{
			get
			{
				return this._CodTipoDadosVeiculo;
			}
			set
			{
				if ((this._CodTipoDadosVeiculo != value))
				{
					this.SendPropertyChanging();
					this._CodTipoDadosVeiculo = value;
					this.SendPropertyChanged("CodTipoDadosVeiculo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCategoriaVeiculo", DbType="Int")]
		public System.Nullable<int> CodCategoriaVeiculo
		{
			get
			{
				return this._CodCategoriaVeiculo;
			}
			set
			{
				if ((this._CodCategoriaVeiculo != value))
				{
					if (this._CategoriaVeiculo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodCategoriaVeiculo = value;
					this.SendPropertyChanged("CodCategoriaVeiculo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroEixos", DbType="Int")]
		public System.Nullable<int> NumeroEixos
		{
			get
			{
				return this._NumeroEixos;
			}
			set
			{
				if ((this._NumeroEixos != value))
				{
					this.SendPropertyChanging();
					this._NumeroEixos = value;
					this.SendPropertyChanged("NumeroEixos");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CarroceriaOnibus", DbType="VarChar(100)")]
		public string CarroceriaOnibus
		{
			get
			{
				return this._CarroceriaOnibus;
			}
			set
			{
				if ((this._CarroceriaOnibus != value))
				{
					this.SendPropertyChanging();
					this._CarroceriaOnibus = value;
					this.SendPropertyChanged("CarroceriaOnibus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Motor", DbType="VarChar(60)")]
		public string Motor
		{
			get
			{
				return this._Motor;
			}
			set
			{
				if ((this._Motor != value))
				{
					this.SendPropertyChanging();
					this._Motor = value;
					this.SendPropertyChanged("Motor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quilometragem", DbType="Int")]
		public System.Nullable<int> Quilometragem
		{
			get
			{
				return this._Quilometragem;
			}
			set
			{
				if ((this._Quilometragem != value))
				{
					this.SendPropertyChanging();
					this._Quilometragem = value;
					this.SendPropertyChanged("Quilometragem");
				}
			}
		}
		
		/// <summary>
		/// Stored as a plain nullable integer; no association is mapped for it in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodMunicipio", DbType="Int")]
		public System.Nullable<int> CodMunicipio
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

        /// <summary>
        /// VarChar(MAX) sets no length limit at the column level, unlike the other string columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MotivoDivergenciaBIN", DbType = "VarChar(MAX)")]
        public string MotivoDivergenciaBIN
        {
            get
            {
                return this._MotivoDivergenciaBIN;
            }
            set
            {
                if ((this._MotivoDivergenciaBIN != value))
                {
                    this.SendPropertyChanging();
                    this._MotivoDivergenciaBIN = value;
                    this.SendPropertyChanged("MotivoDivergenciaBIN");
                }
            }
        }
        		
		/// <summary>
		/// IsForeignKey marks this side as the one holding the key. CodCategoriaVeiculo here
		/// matches CodCategoriaVeiculo on CategoriaVeiculo, whose InspecaoVeiculos collection is
		/// kept in step by this setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CategoriaVeiculo_InspecaoVeiculo", Storage="_CategoriaVeiculo", ThisKey="CodCategoriaVeiculo", OtherKey="CodCategoriaVeiculo", IsForeignKey=true)]
		public CategoriaVeiculo CategoriaVeiculo
		{
			get
			{
				return this._CategoriaVeiculo.Entity;
			}
			set
			{
				CategoriaVeiculo previousValue = this._CategoriaVeiculo.Entity;
				// The body runs when the object differs, or when nothing is loaded or assigned
				// yet. So even assigning null to an unloaded reference marks it as assigned, which
				// then blocks direct writes to CodCategoriaVeiculo.
				if (((previousValue != value) 
							|| (this._CategoriaVeiculo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old collection is touched. If that
						// collection then reads or sets this property, it finds null with an
						// assigned flag, so a null assignment stops at the check above.
						this._CategoriaVeiculo.Entity = null;
						previousValue.InspecaoVeiculos.Remove(this);
					}
					this._CategoriaVeiculo.Entity = value;
					if ((value != null))
					{
						// Adds this object to the new collection before the key is copied, so both
						// sides point at each other.
						value.InspecaoVeiculos.Add(this);
						// The key field is written directly, not through CodCategoriaVeiculo,
						// whose setter would throw now that a value is assigned. Only
						// "CategoriaVeiculo" is announced, not the key. Example: moving from a
						// category with key 2 to one with key 5 leaves _CodCategoriaVeiculo at 5.
						this._CodCategoriaVeiculo = value.CodCategoriaVeiculo;
					}
					else
					{
						// The key is nullable, so detaching leaves no key at all.
						this._CodCategoriaVeiculo = default(Nullable<int>);
					}
					this.SendPropertyChanged("CategoriaVeiculo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Carrocaria_InspecaoVeiculo", Storage="_Carrocaria", ThisKey="CodCarrocaria", OtherKey="CodCarrocaria", IsForeignKey=true)]
		public Carrocaria Carrocaria
		{
			get
			{
				return this._Carrocaria.Entity;
			}
			set
			{
				Carrocaria previousValue = this._Carrocaria.Entity;
				if (((previousValue != value) 
							|| (this._Carrocaria.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Carrocaria.Entity = null;
						previousValue.InspecaoVeiculos.Remove(this);
					}
					this._Carrocaria.Entity = value;
					if ((value != null))
					{
						value.InspecaoVeiculos.Add(this);
						// Same pattern as CategoriaVeiculo: the nullable carroceria key follows
						// the assigned object, or becomes null when it is cleared.
						this._CodCarrocaria = value.CodCarrocaria;
					}
					else
					{
						this._CodCarrocaria = default(Nullable<int>);
					}
					this.SendPropertyChanged("Carrocaria");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Combustivel_InspecaoVeiculo", Storage="_Combustivel", ThisKey="CodCombustivel", OtherKey="CodCombustivel", IsForeignKey=true)]
		public Combustivel Combustivel
		{
			get
			{
				return this._Combustivel.Entity;
			}
			set
			{
				Combustivel previousValue = this._Combustivel.Entity;
				if (((previousValue != value) 
							|| (this._Combustivel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Combustivel.Entity = null;
						previousValue.InspecaoVeiculos.Remove(this);
					}
					this._Combustivel.Entity = value;
					if ((value != null))
					{
						value.InspecaoVeiculos.Add(this);
						this._CodCombustivel = value.CodCombustivel;
					}
					else
					{
						// CodCombustivel is NOT NULL, so clearing the reference sets the key to 0
						// rather than null; 0 is then the value this column holds.
						this._CodCombustivel = default(int);
					}
					this.SendPropertyChanged("Combustivel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cor_InspecaoVeiculo", Storage="_Cor", ThisKey="CodCor", OtherKey="CodCor", IsForeignKey=true)]
		public Cor Cor
		{
			get
			{
				return this._Cor.Entity;
			}
			set
			{
				Cor previousValue = this._Cor.Entity;
				if (((previousValue != value) 
							|| (this._Cor.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Cor.Entity = null;
						previousValue.InspecaoVeiculos.Remove(this);
					}
					this._Cor.Entity = value;
					if ((value != null))
					{
						value.InspecaoVeiculos.Add(this);
						this._CodCor = value.CodCor;
					}
					else
					{
						// The key type is a non-null int, so detaching the Cor leaves CodCor at 0.
						this._CodCor = default(int);
					}
					this.SendPropertyChanged("Cor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Especie_InspecaoVeiculo", Storage="_Especie", ThisKey="CodEspecie", OtherKey="CodEspecie", IsForeignKey=true)]
		public Especie Especie
		{
			get
			{
				return this._Especie.Entity;
			}
			set
			{
				Especie previousValue = this._Especie.Entity;
				if (((previousValue != value) 
							|| (this._Especie.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Especie.Entity = null;
						previousValue.InspecaoVeiculos.Remove(this);
					}
					this._Especie.Entity = value;
					if ((value != null))
					{
						value.InspecaoVeiculos.Add(this);
						this._CodEspecie = value.CodEspecie;
					}
					else
					{
						// The key type is a non-null int, so detaching the Especie leaves
						// CodEspecie at 0.
						this._CodEspecie = default(int);
					}
					this.SendPropertyChanged("Especie");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MarcaModelo_InspecaoVeiculo", Storage="_MarcaModelo", ThisKey="CodMarcaModelo", OtherKey="CodMarcaModelo", IsForeignKey=true)]
		public MarcaModelo MarcaModelo
		{
			get
			{
				return this._MarcaModelo.Entity;
			}
			set
			{
				MarcaModelo previousValue = this._MarcaModelo.Entity;
				if (((previousValue != value) 
							|| (this._MarcaModelo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._MarcaModelo.Entity = null;
						previousValue.InspecaoVeiculos.Remove(this);
					}
					this._MarcaModelo.Entity = value;
					if ((value != null))
					{
						value.InspecaoVeiculos.Add(this);
						this._CodMarcaModelo = value.CodMarcaModelo;
					}
					else
					{
						// The key is nullable, so detaching the MarcaModelo sets CodMarcaModelo to
						// null.
						this._CodMarcaModelo = default(Nullable<int>);
					}
					this.SendPropertyChanged("MarcaModelo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UF_InspecaoVeiculo", Storage="_UF", ThisKey="SiglaUF", OtherKey="SiglaUF", IsForeignKey=true)]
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
						previousValue.InspecaoVeiculos.Remove(this);
					}
					this._UF.Entity = value;
					if ((value != null))
					{
						value.InspecaoVeiculos.Add(this);
						// Copies the two-character code from the assigned UF, so SiglaUF and UF
						// always name the same state after this setter runs.
						this._SiglaUF = value.SiglaUF;
					}
					else
					{
						// default(string) is null, so detaching UF leaves SiglaUF null, which the
						// nullable Char(2) column accepts.
						this._SiglaUF = default(string);
					}
					this.SendPropertyChanged("UF");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TipoVeiculo_InspecaoVeiculo", Storage="_TipoVeiculo", ThisKey="CodTipoVeiculo", OtherKey="CodTipoVeiculo", IsForeignKey=true)]
		public TipoVeiculo TipoVeiculo
		{
			get
			{
				return this._TipoVeiculo.Entity;
			}
			set
			{
				TipoVeiculo previousValue = this._TipoVeiculo.Entity;
				if (((previousValue != value) 
							|| (this._TipoVeiculo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TipoVeiculo.Entity = null;
						previousValue.InspecaoVeiculos.Remove(this);
					}
					this._TipoVeiculo.Entity = value;
					if ((value != null))
					{
						value.InspecaoVeiculos.Add(this);
						this._CodTipoVeiculo = value.CodTipoVeiculo;
					}
					else
					{
						// The key type is a non-null int, so detaching the TipoVeiculo leaves
						// CodTipoVeiculo at 0.
						this._CodTipoVeiculo = default(int);
					}
					this.SendPropertyChanged("TipoVeiculo");
				}
			}
		}
		
		/// <summary>
		/// With DeleteOnNull, LINQ to SQL deletes this row on submit when its Inspecao is set to
		/// null, so the row is never saved without a parent. DeleteRule takes effect only when a
		/// schema is generated from the mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoVeiculo", Storage="_Inspecao", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public Inspecao Inspecao
		{
			get
			{
				return this._Inspecao.Entity;
			}
			set
			{
				Inspecao previousValue = this._Inspecao.Entity;
				if (((previousValue != value) 
							|| (this._Inspecao.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Inspecao.Entity = null;
						// On Inspecao the child collection is named InspecaoVeiculo, in the
						// singular, unlike the InspecaoVeiculos collections on the lookup types.
						previousValue.InspecaoVeiculo.Remove(this);
					}
					this._Inspecao.Entity = value;
					if ((value != null))
					{
						value.InspecaoVeiculo.Add(this);
						// Because CodInspecao is also a primary key column, assigning a parent
						// sets part of this row's identity.
						this._CodInspecao = value.CodInspecao;
					}
					else
					{
						// CodInspecao becomes 0, but with DeleteOnNull the detached row is deleted
						// on submit rather than kept under that key.
						this._CodInspecao = default(int);
					}
					this.SendPropertyChanged("Inspecao");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Protected virtual, so a subclass can add to or replace the notification. With no
		/// subscriber the event is null and nothing is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is made per call because each carries a property name. Association
		/// setters pass the association name, not the key field they also change.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
