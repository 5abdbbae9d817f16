/*
 * Maps rows of dbo.EscopoAcreditacaoEspecie, a link table whose composite key pairs a
 * CodEscopoAcreditacao with a CodEspecie, so a given pair can occur only once. Each key half is
 * mirrored by a reference, EscopoAcreditacao and Especie. The reference setters keep the key, the
 * reference and the parent's collection in step. Once a reference is loaded or assigned, the
 * matching key can no longer be set directly.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EscopoAcreditacaoEspecie")]
	public class EscopoAcreditacaoEspecie : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodEscopoAcreditacao;
		
		private int _CodEspecie;
		
		private EntityRef<EscopoAcreditacao> _EscopoAcreditacao;
		
		private EntityRef<Especie> _Especie;
		
		public EscopoAcreditacaoEspecie()
		{
			// Both references start unassigned, so the keys can be set directly on a new object.
			// Assigning either reference, even to null, locks its key.
			this._EscopoAcreditacao = default(EntityRef<EscopoAcreditacao>);
			this._Especie = default(EntityRef<Especie>);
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
					// Key changes are refused once the reference is set, because the key must
					// match the referenced EscopoAcreditacao; change the reference instead.
					if (this._EscopoAcreditacao.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodEscopoAcreditacao = value;
					this.SendPropertyChanged("CodEscopoAcreditacao");
				}
			}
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

        /// <summary>
        /// Because of DeleteOnNull, setting EscopoAcreditacao to null marks this row for deletion
        /// on submit. The Especie association lacks this, so clearing Especie only zeroes
        /// CodEspecie.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="EscopoAcreditacao_EscopoAcreditacaoEspecie", Storage="_EscopoAcreditacao", ThisKey="CodEscopoAcreditacao", OtherKey="CodEscopoAcreditacao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]

        public EscopoAcreditacao EscopoAcreditacao
        {
			get
			{
				return this._EscopoAcreditacao.Entity;
			}
            set
            {
                EscopoAcreditacao previousValue = this._EscopoAcreditacao.Entity;
                // When this setter adds the row to the parent's set, the parent's attach callback
                // assigns this same parent back here. Entity already equals it and
                // HasLoadedOrAssignedValue is true, so the setter does nothing and the recursion
                // ends.
                if (((previousValue != value) 
                            || (this._EscopoAcreditacao.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._EscopoAcreditacao.Entity = null;
                        // Entity is nulled before Remove so that the parent's detach callback,
                        // which sets this reference to null, finds it already null and returns
                        // without recursing.
                        previousValue.EscopoAcreditacaoEspecies.Remove(this);
                    }
                    this._EscopoAcreditacao.Entity = value;

                    if ((value != null))
                    {
                        value.EscopoAcreditacaoEspecies.Add(this);
                        // For example, attaching to a scope whose CodEscopoAcreditacao is 7 writes
                        // 7 straight into the field, bypassing the guarded setter and raising no
                        // separate CodEscopoAcreditacao event.
                        this._CodEscopoAcreditacao = value.CodEscopoAcreditacao;
                    }
                    else
                    {
                        this._CodEscopoAcreditacao = default(int);
                    }
                    this.SendPropertyChanged("EscopoAcreditacao");
                }
            }
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Especie_EscopoAcreditacaoEspecie", Storage="_Especie", ThisKey="CodEspecie", OtherKey="CodEspecie", IsForeignKey=true)]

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
                        // The Especie side follows the same pattern, removing this row from the
                        // old species' EscopoAcreditacaoEspecies before adding it to the new
                        // one's.
                        previousValue.EscopoAcreditacaoEspecies.Remove(this);
                    }
                    this._Especie.Entity = value;

                    if ((value != null))
                    {
                        value.EscopoAcreditacaoEspecies.Add(this);
                        this._CodEspecie = value.CodEspecie;
                    }
                    else
                    {
                        // Clearing the species sets CodEspecie to 0, and this half of the
                        // composite key is left at 0 until another Especie is assigned.
                        this._CodEspecie = default(int);
                    }
                    this.SendPropertyChanged("Especie");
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
