/*
 * Maps one row of the dbo.BasesFletesMaritimosImportadas table to a LINQ to SQL entity with an
 * identity key, five nullable Decimal(12,6) columns and three nullable DateTime columns. Each
 * setter compares the new value with its backing field and acts only on a difference. When it
 * acts, it raises PropertyChanging, stores the value, then raises PropertyChanged with the
 * property name, going through the two protected Send methods.
 */
namespace JalroNor
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// LINQ to SQL matches this table name and each ColumnAttribute Storage string at runtime, so
	/// renaming a backing field without updating its Storage string breaks loading and saving.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BasesFletesMaritimosImportadas")]
	public class BasesFletesMaritimosImportada : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One instance serves every object and property because it carries an empty property name,
		/// so listeners learn only that something on the sender is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _idFleteMaritimoImportada;
		
		private System.Nullable<decimal> _flete;
		
		private System.Nullable<decimal> _semanalActual;
		
		private System.Nullable<decimal> _semanalTrimestral;
		
		private System.Nullable<decimal> _trimestral25;
		
		private System.Nullable<decimal> _trimestral35;
		
		private System.Nullable<System.DateTime> _fechaSemanal;
		
		private System.Nullable<System.DateTime> _fechaTrimestral;
		
		private System.Nullable<System.DateTime> _fechaCaptura;

    public event PropertyChangingEventHandler PropertyChanging;
				
    public event PropertyChangedEventHandler PropertyChanged;

		public BasesFletesMaritimosImportada()
		{
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the database assigns the key on insert and
		/// LINQ to SQL copies it back into the field, so a new object holds 0 until its changes are
		/// submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idFleteMaritimoImportada", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int idFleteMaritimoImportada
		{
			get
			{
				return this._idFleteMaritimoImportada;
			}
			set
			{
				if ((this._idFleteMaritimoImportada != value))
				{
					// Raised before the assignment so a change tracker can still read the old
					// value.
					this.SendPropertyChanging();
					this._idFleteMaritimoImportada = value;
					this.SendPropertyChanged("idFleteMaritimoImportada");
				}
			}
		}
		
		/// <summary>
		/// Decimal(12,6) holds six digits before the point and six after, up to 999999.999999; the
		/// setter applies no such limit itself.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flete", DbType="Decimal(12,6)")]
		public System.Nullable<decimal> flete
		{
			get
			{
				return this._flete;
			}
			set
			{
				// Nullable comparison is lifted: null against null counts as equal and raises
				// nothing, null against 2.5 differs and raises both events, and 2.50 against a
				// stored 2.5 counts as equal, so the stored value keeps its original scale.
				if ((this._flete != value))
				{
					this.SendPropertyChanging();
					this._flete = value;
					this.SendPropertyChanged("flete");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_semanalActual", DbType="Decimal(12,6)")]
		public System.Nullable<decimal> semanalActual
		{
			get
			{
				return this._semanalActual;
			}
			set
			{
				if ((this._semanalActual != value))
				{
					this.SendPropertyChanging();
					this._semanalActual = value;
					this.SendPropertyChanged("semanalActual");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_semanalTrimestral", DbType="Decimal(12,6)")]
		public System.Nullable<decimal> semanalTrimestral
		{
			get
			{
				return this._semanalTrimestral;
			}
			set
			{
				if ((this._semanalTrimestral != value))
				{
					this.SendPropertyChanging();
					this._semanalTrimestral = value;
					this.SendPropertyChanged("semanalTrimestral");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_trimestral25", DbType="Decimal(12,6)")]
		public System.Nullable<decimal> trimestral25
		{
			get
			{
				return this._trimestral25;
			}
			set
			{
				if ((this._trimestral25 != value))
				{
					this.SendPropertyChanging();
					this._trimestral25 = value;
					this.SendPropertyChanged("trimestral25");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_trimestral35", DbType="Decimal(12,6)")]
		public System.Nullable<decimal> trimestral35
		{
			get
			{
				return this._trimestral35;
			}
			set
			{
				if ((this._trimestral35 != value))
				{
					this.SendPropertyChanging();
					this._trimestral35 = value;
					this.SendPropertyChanged("trimestral35");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fechaSemanal", DbType="DateTime")]
		public System.Nullable<System.DateTime> fechaSemanal
		{
			get
			{
				return this._fechaSemanal;
			}
			set
			{
				if ((this._fechaSemanal != value))
				{
					this.SendPropertyChanging();
					this._fechaSemanal = value;
					this.SendPropertyChanged("fechaSemanal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fechaTrimestral", DbType="DateTime")]
		public System.Nullable<System.DateTime> fechaTrimestral
		{
			get
			{
				return this._fechaTrimestral;
			}
			set
			{
				if ((this._fechaTrimestral != value))
				{
					this.SendPropertyChanging();
					this._fechaTrimestral = value;
					this.SendPropertyChanged("fechaTrimestral");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fechaCaptura", DbType="DateTime")]
		public System.Nullable<System.DateTime> fechaCaptura
		{
			get
			{
				return this._fechaCaptura;
			}
			set
			{
				if ((this._fechaCaptura != value))
				{
					this.SendPropertyChanging();
					this._fechaCaptura = value;
					this.SendPropertyChanged("fechaCaptura");
				}
			}
		}
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A fresh args object is built per call because, unlike the shared changing args, it names
		/// the specific property.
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
#pragma warning restore 1591
