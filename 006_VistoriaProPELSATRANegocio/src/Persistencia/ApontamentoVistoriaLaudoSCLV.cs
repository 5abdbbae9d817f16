/*
 * LINQ to SQL entity for a row of dbo.ApontamentoVistoriaLaudoSCLV. It is keyed by
 * CodApontamentoVistoriaLaudoSCLV and has a description, an optional active flag and the
 * InspecaoLaudo2 rows that refer to it. Each setter raises PropertyChanging before and
 * PropertyChanged after a real change, which is how the DataContext tracks edits. The child set's
 * attach and detach callbacks keep each child's back-reference in step with the set.
 */
namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
		[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ApontamentoVistoriaLaudoSCLV")]
	public partial class ApontamentoVistoriaLaudoSCLV : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty property name serves every PropertyChanging raise.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodApontamentoVistoriaLaudoSCLV;
		
		private string _Descricao;
		
		private System.Nullable<bool> _Ativo;
		
		private EntitySet<InspecaoLaudo2> _InspecaoLaudo2s;
		
		public ApontamentoVistoriaLaudoSCLV()
		{
			// The two callbacks run whenever a child is added to or removed from the set.
			this._InspecaoLaudo2s = new EntitySet<InspecaoLaudo2>(new Action<InspecaoLaudo2>(this.attach_InspecaoLaudo2s), new Action<InspecaoLaudo2>(this.detach_InspecaoLaudo2s));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodApontamentoVistoriaLaudoSCLV", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodApontamentoVistoriaLaudoSCLV
		{
			get
			{
				return this._CodApontamentoVistoriaLaudoSCLV;
			}
			set
			{
				// Assigning the value it already has raises no events, so the row is not marked as
				// changed.
				if ((this._CodApontamentoVistoriaLaudoSCLV != value))
				{
					this.SendPropertyChanging();
					this._CodApontamentoVistoriaLaudoSCLV = value;
					this.SendPropertyChanged("CodApontamentoVistoriaLaudoSCLV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descricao", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// The Bit column allows null, so an unset flag stays distinct from false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ativo", DbType="Bit")]
		public System.Nullable<bool> Ativo
		{
			get
			{
				return this._Ativo;
			}
			set
			{
				if ((this._Ativo != value))
				{
					this.SendPropertyChanging();
					this._Ativo = value;
					this.SendPropertyChanged("Ativo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ApontamentoVistoriaLaudoSCLV_InspecaoLaudo2", Storage="_InspecaoLaudo2s", ThisKey="CodApontamentoVistoriaLaudoSCLV", OtherKey="CodApontamentoVistoriaLaudoSCLV")]
		public EntitySet<InspecaoLaudo2> InspecaoLaudo2s
		{
			get
			{
				return this._InspecaoLaudo2s;
			}
			set
			{
				// Assign replaces the set's contents, not the reference, so the attach and detach
				// callbacks still run for each child.
				this._InspecaoLaudo2s.Assign(value);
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
		
		private void attach_InspecaoLaudo2s(InspecaoLaudo2 entity)
		{
			this.SendPropertyChanging();
			// Points the added child back at this row so both sides of the link agree.
			entity.ApontamentoVistoriaLaudoSCLV = this;
		}
		
		private void detach_InspecaoLaudo2s(InspecaoLaudo2 entity)
		{
			this.SendPropertyChanging();
			// Clears the removed child's back-reference.
			entity.ApontamentoVistoriaLaudoSCLV = null;
		}
	}
}
