/*
 * Maps rows of the dbo.DescontaminadorProdutosPerigosos table to LINQ to SQL objects, each with a
 * key, a name, a neighbourhood and a municipality. The municipality is held twice, as the
 * CodMunicipio column and as the Municipio reference. The Municipio setter keeps the two in step
 * and adds or removes this row from the municipality's own collection. Every setter raises
 * PropertyChanging before writing and PropertyChanged after, and only when the value differs, so
 * listeners see each real change once.
 */
#pragma warning disable 1591

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DescontaminadorProdutosPerigosos")]
	public class DescontaminadorProdutosPerigoso : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event, so
		/// raising it allocates nothing and does not say which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodDescontaminadorProdutosPerigosos;
		
		private string _Nome;
		
		private int _CodMunicipio;
		
		private string _Bairro;
		
		private EntityRef<Municipio> _Municipio;
		
		public DescontaminadorProdutosPerigoso()
		{
			// A default EntityRef has neither loaded nor assigned a value, so
			// HasLoadedOrAssignedValue starts false and CodMunicipio can be set freely until
			// Municipio is touched.
			this._Municipio = default(EntityRef<Municipio>);
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodDescontaminadorProdutosPerigosos", DbType="Int NOT NULL", IsPrimaryKey=true)]
        
        public int CodDescontaminadorProdutosPerigosos
        {
			get
			{
				return this._CodDescontaminadorProdutosPerigosos;
			}
			set
			{
				if ((this._CodDescontaminadorProdutosPerigosos != value))
				{
					this.SendPropertyChanging();
					this._CodDescontaminadorProdutosPerigosos = value;
					this.SendPropertyChanged("CodDescontaminadorProdutosPerigosos");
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodMunicipio", DbType="Int NOT NULL")]
        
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
					// Once the Municipio reference is loaded or assigned, the key may only change
					// through the Municipio property. Writing a different number here throws,
					// while writing the same number is skipped by the check above.
					if (this._Municipio.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodMunicipio = value;
					this.SendPropertyChanged("CodMunicipio");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bairro", DbType="VarChar(150) NOT NULL", CanBeNull=false)]
        
        public string Bairro
        {
			get
			{
				return this._Bairro;
			}
			set
			{
				if ((this._Bairro != value))
				{
					this.SendPropertyChanging();
					this._Bairro = value;
					this.SendPropertyChanged("Bairro");
				}
			}
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Municipio_DescontaminadorProdutosPerigoso", Storage="_Municipio", ThisKey="CodMunicipio", OtherKey="CodMunicipio", IsForeignKey=true)]

        public Municipio Municipio
        {
			get
			{
				return this._Municipio.Entity;
			}
            set
            {
                Municipio previousValue = this._Municipio.Entity;
                // The second test lets the first assignment run even when both sides are null: on
                // a new object, setting Municipio to null still marks the reference assigned and
                // sets CodMunicipio to 0.
                if (((previousValue != value)
                            || (this._Municipio.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before Remove so that, if removal calls back
                        // into this setter with null, the equality test above finds nothing to
                        // change.
                        this._Municipio.Entity = null;
                        previousValue.DescontaminadorProdutosPerigosos.Remove(this);
                    }
                    // This is assigned before Add for the same reason: a callback that sets
                    // Municipio to this same value stops at the equality test.
                    this._Municipio.Entity = value;

                    if ((value != null))
                    {
                        value.DescontaminadorProdutosPerigosos.Add(this);
                        // The key is copied from the related row. For example, a Municipio with
                        // CodMunicipio 42 leaves this row's CodMunicipio at 42 without going
                        // through the guarded CodMunicipio setter.
                        this._CodMunicipio = value.CodMunicipio;
                    }
                    else
                    {
                        // Detaching sets the key to 0, not null, since the column is an int NOT
                        // NULL.
                        this._CodMunicipio = default(int);
                    }
                    this.SendPropertyChanged("Municipio");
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
