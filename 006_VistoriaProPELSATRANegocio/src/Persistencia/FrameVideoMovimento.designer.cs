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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FrameVideoMovimento")]
	public partial class FrameVideoMovimento : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodFrame;
		
		private int _CodVideoMovimento;
		
		private EntityRef<VideoMovimento> _VideoMovimento;
		
		private EntityRef<Frame> _Frame;
		
		partial void OnCreated();
		partial void OnCodFrameChanging(int value);
		partial void OnCodFrameChanged();
		partial void OnCodVideoMovimentoChanging(int value);
		partial void OnCodVideoMovimentoChanged();
		
		public FrameVideoMovimento()
		{
			this._VideoMovimento = default(EntityRef<VideoMovimento>);
			this._Frame = default(EntityRef<Frame>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodFrame", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodFrame
		{
			get
			{
				return this._CodFrame;
			}
			set
			{
				if ((this._CodFrame != value))
				{
					if (this._Frame.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCodFrameChanging(value);
					this.SendPropertyChanging();
					this._CodFrame = value;
					this.SendPropertyChanged("CodFrame");
					this.OnCodFrameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodVideoMovimento", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodVideoMovimento
		{
			get
			{
				return this._CodVideoMovimento;
			}
			set
			{
				if ((this._CodVideoMovimento != value))
				{
					if (this._VideoMovimento.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCodVideoMovimentoChanging(value);
					this.SendPropertyChanging();
					this._CodVideoMovimento = value;
					this.SendPropertyChanged("CodVideoMovimento");
					this.OnCodVideoMovimentoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VideoMovimento_FrameVideoMovimento", Storage="_VideoMovimento", ThisKey="CodVideoMovimento", OtherKey="CodVideoMovimento", IsForeignKey=true)]
		public VideoMovimento VideoMovimento
		{
			get
			{
				return this._VideoMovimento.Entity;
			}
			set
			{
				VideoMovimento previousValue = this._VideoMovimento.Entity;
				if (((previousValue != value) 
							|| (this._VideoMovimento.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._VideoMovimento.Entity = null;
						previousValue.FrameVideoMovimentos.Remove(this);
					}
					this._VideoMovimento.Entity = value;
					if ((value != null))
					{
						value.FrameVideoMovimentos.Add(this);
						this._CodVideoMovimento = value.CodVideoMovimento;
					}
					else
					{
						this._CodVideoMovimento = default(int);
					}
					this.SendPropertyChanged("VideoMovimento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Frame_FrameVideoMovimento", Storage="_Frame", ThisKey="CodFrame", OtherKey="CodFrame", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Frame Frame
		{
			get
			{
				return this._Frame.Entity;
			}
			set
			{
				Frame previousValue = this._Frame.Entity;
				if (((previousValue != value) 
							|| (this._Frame.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Frame.Entity = null;
						previousValue.FrameVideoMovimentos.Remove(this);
					}
					this._Frame.Entity = value;
					if ((value != null))
					{
						value.FrameVideoMovimentos.Add(this);
						this._CodFrame = value.CodFrame;
					}
					else
					{
						this._CodFrame = default(int);
					}
					this.SendPropertyChanged("Frame");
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
