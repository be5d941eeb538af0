/*
 * Declares three LINQ to SQL entities, VariableEspecialesTabla, BasesCiudadUSA and Divisa, each
 * mapping one row of a dbo table through a database-generated identity key. All three use the same
 * pattern: private backing fields are named in ColumnAttribute.Storage, and setters act only when
 * the value differs. Such a setter raises PropertyChanging before storing and PropertyChanged with
 * the property name after. The two protected virtual Send methods are the only place the events
 * are raised. NOT NULL columns use non-nullable value types or strings with CanBeNull=false, while
 * optional columns use Nullable<T> or plain strings.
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
	/// Row of dbo.VariableEspecialesTabla. It holds a required decimal v1 with optional v2 to v5, a
	/// required string h1 with optional h2 to h5, and required fecha and variable columns.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VariableEspecialesTabla")]
	public class VariableEspecialesTabla : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every instance; the empty property name means the changing event never says
		/// which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _idVariableEspecial;
		
		private int _idCommodity;
		
		private string _mesReporte;
		
		/// <summary>
		/// A plain decimal because the column is NOT NULL, so a new object carries 0 and inserts 0
		/// unless set; _v2 to _v5 are nullable and start as null.
		/// </summary>
		private decimal _v1;
		
		private System.Nullable<decimal> _v2;
		
		private System.Nullable<decimal> _v3;
		
		private System.Nullable<decimal> _v4;
		
		private System.Nullable<decimal> _v5;
		
		private string _h1;
		
		private string _h2;
		
		private string _h3;
		
		private string _h4;
		
		private string _h5;
		
		/// <summary>
		/// Starts at DateTime.MinValue, year 1, which is earlier than a SQL Server datetime column
		/// accepts, so it needs a real value before the row is inserted.
		/// </summary>
		private System.DateTime _fecha;
		
		private string _variable;
		
		private string _tipo;
		
		private string _unidades;
		
    public event PropertyChangingEventHandler PropertyChanging;
				
    public event PropertyChangedEventHandler PropertyChanged;
		
		public VariableEspecialesTabla()
		{
		}
		
		/// <summary>
		/// Declared long to match the BigInt identity column; the database fills it on insert and
		/// AutoSync.OnInsert copies it back, so it reads 0 on a new object until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idVariableEspecial", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long idVariableEspecial
		{
			get
			{
				return this._idVariableEspecial;
			}
			set
			{
				if ((this._idVariableEspecial != value))
				{
					this.SendPropertyChanging();
					this._idVariableEspecial = value;
					this.SendPropertyChanged("idVariableEspecial");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idCommodity", DbType="Int NOT NULL")]
		public int idCommodity
		{
			get
			{
				return this._idCommodity;
			}
			set
			{
				if ((this._idCommodity != value))
				{
					this.SendPropertyChanging();
					this._idCommodity = value;
					this.SendPropertyChanged("idCommodity");
				}
			}
		}
		
		/// <summary>
		/// VarChar(50) describes the column only; the setter accepts a string of any length, and
		/// null, which this column allows.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mesReporte", DbType="VarChar(50)")]
		public string mesReporte
		{
			get
			{
				return this._mesReporte;
			}
			set
			{
				// String inequality compares contents ordinally, so reassigning an equal string
				// raises nothing, while null and an empty string count as different and raise both
				// events.
				if ((this._mesReporte != value))
				{
					this.SendPropertyChanging();
					this._mesReporte = value;
					this.SendPropertyChanged("mesReporte");
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,6) allows twelve digits before the point and six after, for example
		/// 123456789012.123456.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_v1", DbType="Decimal(18,6) NOT NULL")]
		public decimal v1
		{
			get
			{
				return this._v1;
			}
			set
			{
				// For decimals 1.0 and 1.00 compare equal, so assigning 1.00 over a stored 1.0
				// leaves the field and its scale untouched and raises no events.
				if ((this._v1 != value))
				{
					this.SendPropertyChanging();
					this._v1 = value;
					this.SendPropertyChanged("v1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_v2", DbType="Decimal(18,6)")]
		public System.Nullable<decimal> v2
		{
			get
			{
				return this._v2;
			}
			set
			{
				if ((this._v2 != value))
				{
					this.SendPropertyChanging();
					this._v2 = value;
					this.SendPropertyChanged("v2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_v3", DbType="Decimal(18,6)")]
		public System.Nullable<decimal> v3
		{
			get
			{
				return this._v3;
			}
			set
			{
				if ((this._v3 != value))
				{
					this.SendPropertyChanging();
					this._v3 = value;
					this.SendPropertyChanged("v3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_v4", DbType="Decimal(18,6)")]
		public System.Nullable<decimal> v4
		{
			get
			{
				return this._v4;
			}
			set
			{
				if ((this._v4 != value))
				{
					this.SendPropertyChanging();
					this._v4 = value;
					this.SendPropertyChanged("v4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_v5", DbType="Decimal(18,6)")]
		public System.Nullable<decimal> v5
		{
			get
			{
				return this._v5;
			}
			set
			{
				if ((this._v5 != value))
				{
					this.SendPropertyChanging();
					this._v5 = value;
					this.SendPropertyChanged("v5");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false with the NOT NULL DbType marks h1 as required; the setter still accepts
		/// null, so the caller must set a value before submitting.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_h1", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string h1
		{
			get
			{
				return this._h1;
			}
			set
			{
				if ((this._h1 != value))
				{
					this.SendPropertyChanging();
					this._h1 = value;
					this.SendPropertyChanged("h1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_h2", DbType="VarChar(100)")]
		public string h2
		{
			get
			{
				return this._h2;
			}
			set
			{
				if ((this._h2 != value))
				{
					this.SendPropertyChanging();
					this._h2 = value;
					this.SendPropertyChanged("h2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_h3", DbType="VarChar(100)")]
		public string h3
		{
			get
			{
				return this._h3;
			}
			set
			{
				if ((this._h3 != value))
				{
					this.SendPropertyChanging();
					this._h3 = value;
					this.SendPropertyChanged("h3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_h4", DbType="VarChar(100)")]
		public string h4
		{
			get
			{
				return this._h4;
			}
			set
			{
				if ((this._h4 != value))
				{
					this.SendPropertyChanging();
					this._h4 = value;
					this.SendPropertyChanged("h4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_h5", DbType="VarChar(100)")]
		public string h5
		{
			get
			{
				return this._h5;
			}
			set
			{
				if ((this._h5 != value))
				{
					this.SendPropertyChanging();
					this._h5 = value;
					this.SendPropertyChanged("h5");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha", DbType="DateTime NOT NULL")]
		public System.DateTime fecha
		{
			get
			{
				return this._fecha;
			}
			set
			{
				if ((this._fecha != value))
				{
					this.SendPropertyChanging();
					this._fecha = value;
					this.SendPropertyChanged("fecha");
				}
			}
		}
		
		/// <summary>
		/// Required like h1: CanBeNull=false, with no null check in the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_variable", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string variable
		{
			get
			{
				return this._variable;
			}
			set
			{
				if ((this._variable != value))
				{
					this.SendPropertyChanging();
					this._variable = value;
					this.SendPropertyChanged("variable");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tipo", DbType="VarChar(100)")]
		public string tipo
		{
			get
			{
				return this._tipo;
			}
			set
			{
				if ((this._tipo != value))
				{
					this.SendPropertyChanging();
					this._tipo = value;
					this.SendPropertyChanged("tipo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unidades", DbType="VarChar(100)")]
		public string unidades
		{
			get
			{
				return this._unidades;
			}
			set
			{
				if ((this._unidades != value))
				{
					this.SendPropertyChanging();
					this._unidades = value;
					this.SendPropertyChanged("unidades");
				}
			}
		}
		
		/// <summary>
		/// Virtual so a derived class can hook in; the null check skips the call when nothing has
		/// subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Runs after the field is stored, so a handler reading the property sees the new value.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Row of dbo.BasesCiudadUSA. Every column besides the key is NOT NULL, so a new object holds 0
	/// in idCommodity, numMes and futurobase, DateTime.MinValue in fecha and null in ciudad and
	/// contrato until they are assigned.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BasesCiudadUSA")]
	public class BasesCiudadUSA : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _idBaseCiudadUSA;
		
		private int _idCommodity;
		
		private System.DateTime _fecha;
		
		private string _ciudad;
		
		private int _numMes;
		
		private decimal _futurobase;
		
		private string _contrato;
		
    public event PropertyChangingEventHandler PropertyChanging;
				
    public event PropertyChangedEventHandler PropertyChanged;
		
		public BasesCiudadUSA()
		{
		}
		
		/// <summary>
		/// Database-generated on insert and synced back by AutoSync.OnInsert; it is 0 on a new
		/// object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idBaseCiudadUSA", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int idBaseCiudadUSA
		{
			get
			{
				return this._idBaseCiudadUSA;
			}
			set
			{
				if ((this._idBaseCiudadUSA != value))
				{
					this.SendPropertyChanging();
					this._idBaseCiudadUSA = value;
					this.SendPropertyChanged("idBaseCiudadUSA");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idCommodity", DbType="Int NOT NULL")]
		public int idCommodity
		{
			get
			{
				return this._idCommodity;
			}
			set
			{
				if ((this._idCommodity != value))
				{
					this.SendPropertyChanging();
					this._idCommodity = value;
					this.SendPropertyChanged("idCommodity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha", DbType="DateTime NOT NULL")]
		public System.DateTime fecha
		{
			get
			{
				return this._fecha;
			}
			set
			{
				if ((this._fecha != value))
				{
					this.SendPropertyChanging();
					this._fecha = value;
					this.SendPropertyChanged("fecha");
				}
			}
		}
		
		/// <summary>
		/// VarChar(50) NOT NULL with CanBeNull=false, yet the setter checks neither length nor
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ciudad", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string ciudad
		{
			get
			{
				return this._ciudad;
			}
			set
			{
				if ((this._ciudad != value))
				{
					this.SendPropertyChanging();
					this._ciudad = value;
					this.SendPropertyChanged("ciudad");
				}
			}
		}
		
		/// <summary>
		/// The setter has no range check, so any int, including 0 or a negative number, is stored
		/// and reported.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_numMes", DbType="Int NOT NULL")]
		public int numMes
		{
			get
			{
				return this._numMes;
			}
			set
			{
				if ((this._numMes != value))
				{
					this.SendPropertyChanging();
					this._numMes = value;
					this.SendPropertyChanged("numMes");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_futurobase", DbType="Decimal(18,6) NOT NULL")]
		public decimal futurobase
		{
			get
			{
				return this._futurobase;
			}
			set
			{
				if ((this._futurobase != value))
				{
					this.SendPropertyChanging();
					this._futurobase = value;
					this.SendPropertyChanged("futurobase");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contrato", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string contrato
		{
			get
			{
				return this._contrato;
			}
			set
			{
				if ((this._contrato != value))
				{
					this.SendPropertyChanging();
					this._contrato = value;
					this.SendPropertyChanged("contrato");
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
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Row of dbo.Divisa. Besides the identity key, both columns are nullable, so a row can be
	/// inserted with either left null.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Divisa")]
	public class Divisa : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _idDivisa;
		
		private System.Nullable<System.DateTime> _Fecha;
		
		private System.Nullable<decimal> _TipoCambio;

    public event PropertyChangingEventHandler PropertyChanging;
				
    public event PropertyChangedEventHandler PropertyChanged;

		public Divisa()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idDivisa", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int idDivisa
		{
			get
			{
				return this._idDivisa;
			}
			set
			{
				if ((this._idDivisa != value))
				{
					this.SendPropertyChanging();
					this._idDivisa = value;
					this.SendPropertyChanged("idDivisa");
				}
			}
		}
		
		/// <summary>
		/// The backing fields here start with a capital letter, and the Storage strings must keep
		/// that exact spelling.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fecha", DbType="DateTime")]
		public System.Nullable<System.DateTime> Fecha
		{
			get
			{
				return this._Fecha;
			}
			set
			{
				if ((this._Fecha != value))
				{
					this.SendPropertyChanging();
					this._Fecha = value;
					this.SendPropertyChanged("Fecha");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoCambio", DbType="Decimal(18,6)")]
		public System.Nullable<decimal> TipoCambio
		{
			get
			{
				return this._TipoCambio;
			}
			set
			{
				// Lifted comparison: null to 2.5 raises both events, 2.5 back to null raises them
				// again, and null to null raises nothing.
				if ((this._TipoCambio != value))
				{
					this.SendPropertyChanging();
					this._TipoCambio = value;
					this.SendPropertyChanged("TipoCambio");
				}
			}
		}
		
		/// <summary>
		/// The null check skips the call when no listener is attached, leaving the setter as a
		/// plain field update.
		/// </summary>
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

	#pragma warning restore 1591
}
