/*
 * Maps each row of the dbo.Frame table to an object that LINQ to SQL can track, with a
 * database-generated key, the Maquina and Caminho text columns and the Transmitido flag. Every
 * column setter raises PropertyChanging before it writes the field and PropertyChanged after, and
 * does so only when the value actually differs. Two EntitySet collections hold the child rows that
 * share this CodFrame. Their attach and detach callbacks keep each child's Frame property pointing
 * back at this object.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Frame")]
	public class Frame : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name, reused by SendPropertyChanging so that
		/// no object is allocated per change; listeners learn that something will change, but not
		/// which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodFrame;
		
		private string _Maquina;
		
		private string _Caminho;
		
		private bool _Transmitido;
		
		private EntitySet<FrameVideoMovimento> _FrameVideoMovimentos;
		
		private EntitySet<FrameVideoMonitoramento> _FrameVideoMonitoramentos;
		
		public Frame()
		{
			// EntitySet calls these callbacks whenever an item is added to or removed from the
			// collection, which is how the child's back-reference gets set or cleared.
			this._FrameVideoMovimentos = new EntitySet<FrameVideoMovimento>(new Action<FrameVideoMovimento>(this.attach_FrameVideoMovimentos), new Action<FrameVideoMovimento>(this.detach_FrameVideoMovimentos));
			this._FrameVideoMonitoramentos = new EntitySet<FrameVideoMonitoramento>(new Action<FrameVideoMonitoramento>(this.attach_FrameVideoMonitoramentos), new Action<FrameVideoMonitoramento>(this.detach_FrameVideoMonitoramentos));
		}
		
		/// <summary>
		/// Identity primary key: with IsDbGenerated and AutoSync.OnInsert, the DataContext reads
		/// the generated value back after insert, so a new Frame holds 0 until changes are
		/// submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodFrame", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CodFrame
		{
			get
			{
				return this._CodFrame;
			}
			set
			{
				// Assigning the current value raises neither event, so the object is not reported
				// as changed.
				if ((this._CodFrame != value))
				{
					// Changing must fire before the field is written so a listener can still see
					// the original value.
					this.SendPropertyChanging();
					this._CodFrame = value;
					this.SendPropertyChanged("CodFrame");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Maquina", DbType="VarChar(500) NOT NULL", CanBeNull=false)]
		public string Maquina
		{
			get
			{
				return this._Maquina;
			}
			set
			{
				// String != compares content here, so assigning an equal string is a no-op, while
				// null and an empty string count as different.
				if ((this._Maquina != value))
				{
					this.SendPropertyChanging();
					this._Maquina = value;
					this.SendPropertyChanged("Maquina");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Caminho", DbType="VarChar(500) NOT NULL", CanBeNull=false)]
		public string Caminho
		{
			get
			{
				return this._Caminho;
			}
			set
			{
				if ((this._Caminho != value))
				{
					this.SendPropertyChanging();
					this._Caminho = value;
					this.SendPropertyChanged("Caminho");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Transmitido", DbType="Bit NOT NULL")]
		public bool Transmitido
		{
			get
			{
				return this._Transmitido;
			}
			set
			{
				if ((this._Transmitido != value))
				{
					this.SendPropertyChanging();
					this._Transmitido = value;
					this.SendPropertyChanged("Transmitido");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Frame_FrameVideoMovimento", Storage="_FrameVideoMovimentos", ThisKey="CodFrame", OtherKey="CodFrame")]
		public EntitySet<FrameVideoMovimento> FrameVideoMovimentos
		{
			get
			{
				return this._FrameVideoMovimentos;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the field itself,
				// so the same instance and its attach/detach callbacks stay in place.
				this._FrameVideoMovimentos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Frame_FrameVideoMonitoramento", Storage="_FrameVideoMonitoramentos", ThisKey="CodFrame", OtherKey="CodFrame")]
		public EntitySet<FrameVideoMonitoramento> FrameVideoMonitoramentos
		{
			get
			{
				return this._FrameVideoMonitoramentos;
			}
			set
			{
				this._FrameVideoMonitoramentos.Assign(value);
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
		/// Raises PropertyChanging on this Frame, then points the added child at it so both sides
		/// of the association agree.
		/// </summary>
		private void attach_FrameVideoMovimentos(FrameVideoMovimento entity)
		{
			this.SendPropertyChanging();
			entity.Frame = this;
		}
		
		/// <summary>
		/// Clears the removed child's back-reference after raising PropertyChanging on this Frame.
		/// </summary>
		private void detach_FrameVideoMovimentos(FrameVideoMovimento entity)
		{
			this.SendPropertyChanging();
			entity.Frame = null;
		}
		
		private void attach_FrameVideoMonitoramentos(FrameVideoMonitoramento entity)
		{
			this.SendPropertyChanging();
			entity.Frame = this;
		}
		
		private void detach_FrameVideoMonitoramentos(FrameVideoMonitoramento entity)
		{
			this.SendPropertyChanging();
			entity.Frame = null;
		}
	}
}
