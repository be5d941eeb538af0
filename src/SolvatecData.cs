/*
 * Three LINQ to SQL entity classes each map one table by TableAttribute
 * (dbo.BasesFletesTerrestresImportadas, dbo.BasesOrigenImportadas and
 * dbo.BasesFletesBarcazasImportadas), and each instance holds one row. Every public property wraps
 * a private field that ColumnAttribute.Storage names, so the data context can fill that field
 * directly when it reads rows, without running the setter. Every setter runs the same steps: it
 * returns early if the value is equal, calls the partial Changing hook, raises PropertyChanging,
 * assigns the field, raises PropertyChanged and calls the partial Changed hook. The
 * PropertyChanging notification lets the change tracker record an entity's original values before
 * the first write. The BigInt identity keys are generated by the database and read back after
 * insert.
 */
namespace JalroNor {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BasesFletesTerrestresImportadas")]
	public partial class BasesFletesTerrestresImportada : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One static instance with an empty property name is reused for every PropertyChanging
		/// raised by this class, so no allocation occurs per set. Listeners therefore cannot tell
		/// from these arguments which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Stays 0 on a new instance until an insert is submitted and the identity value is synced
		/// back into this field.
		/// </summary>
		private long _idFleteTerrestreImportada;
		
		private int _idCommodity;
		
		private string _Origen;
		
		private string _Destino;
		
		/// <summary>
		/// Decimal(18,6) allows 18 digits in total, 6 of them after the point, so the integer part
		/// holds at most 12 digits.
		/// </summary>
		private decimal _flete;
		
		/// <summary>
		/// A DateTime that is never set stays DateTime.MinValue (year 1), which lies before the
		/// earliest value a SQL Server datetime column accepts (1753), so it must be assigned
		/// before the row is saved.
		/// </summary>
		private System.DateTime _fechaArchivo;
		
		private System.DateTime _fechaCaptura;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Partial methods with no implementing declaration are removed along with every call to them,
    /// so these hooks cost nothing unless another part of the partial class implements them.
    /// </summary>
    partial void OnCreated();
    /// <summary>
    /// Each Changing hook receives the incoming value while the backing field still holds the old
    /// one, so an implementation can compare the two or throw to stop the assignment.
    /// </summary>
    partial void OnidFleteTerrestreImportadaChanging(long value);
    partial void OnidFleteTerrestreImportadaChanged();
    partial void OnidCommodityChanging(int value);
    partial void OnidCommodityChanged();
    partial void OnOrigenChanging(string value);
    partial void OnOrigenChanged();
    partial void OnDestinoChanging(string value);
    partial void OnDestinoChanged();
    partial void OnfleteChanging(decimal value);
    partial void OnfleteChanged();
    partial void OnfechaArchivoChanging(System.DateTime value);
    partial void OnfechaArchivoChanged();
    partial void OnfechaCapturaChanging(System.DateTime value);
    partial void OnfechaCapturaChanged();
    #endregion
		
		/// <summary>
		/// Only runs OnCreated; all fields keep their type defaults (0, null, false,
		/// DateTime.MinValue) until set or loaded.
		/// </summary>
		public BasesFletesTerrestresImportada()
		{
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated keeps this column out of the INSERT, and AutoSync.OnInsert copies the
		/// generated identity back into _idFleteTerrestreImportada after SubmitChanges, so a value
		/// assigned here before insert is not stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idFleteTerrestreImportada", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long idFleteTerrestreImportada
		{
			get
			{
				return this._idFleteTerrestreImportada;
			}
			set
			{
				// An equal value raises no events and is not tracked as a change, so setting 5 on
				// a field already holding 5 leaves the entity unmodified.
				if ((this._idFleteTerrestreImportada != value))
				{
					this.OnidFleteTerrestreImportadaChanging(value);
					// Must come before the assignment: the tracker reacts to this event by keeping
					// the original values, and raising it after the write would record the new
					// value as the original.
					this.SendPropertyChanging();
					this._idFleteTerrestreImportada = value;
					// The string must match the property name exactly, because binding listeners
					// use it to look up which property to refresh.
					this.SendPropertyChanged("idFleteTerrestreImportada");
					this.OnidFleteTerrestreImportadaChanged();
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
					this.OnidCommodityChanging(value);
					this.SendPropertyChanging();
					this._idCommodity = value;
					this.SendPropertyChanged("idCommodity");
					this.OnidCommodityChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false and NOT NULL mean the row cannot be saved while this is null. Values
		/// longer than 50 characters do not fit the VarChar(50) column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Origen", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Origen
		{
			get
			{
				return this._Origen;
			}
			set
			{
				// String != compares contents, so a different instance with the same characters
				// counts as unchanged, while null and "" count as different.
				if ((this._Origen != value))
				{
					this.OnOrigenChanging(value);
					this.SendPropertyChanging();
					this._Origen = value;
					this.SendPropertyChanged("Origen");
					this.OnOrigenChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Destino", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Destino
		{
			get
			{
				return this._Destino;
			}
			set
			{
				if ((this._Destino != value))
				{
					this.OnDestinoChanging(value);
					this.SendPropertyChanging();
					this._Destino = value;
					this.SendPropertyChanged("Destino");
					this.OnDestinoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flete", DbType="Decimal(18,6) NOT NULL")]
		public decimal flete
		{
			get
			{
				return this._flete;
			}
			set
			{
				if ((this._flete != value))
				{
					this.OnfleteChanging(value);
					this.SendPropertyChanging();
					this._flete = value;
					this.SendPropertyChanged("flete");
					this.OnfleteChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fechaArchivo", DbType="DateTime NOT NULL")]
		public System.DateTime fechaArchivo
		{
			get
			{
				return this._fechaArchivo;
			}
			set
			{
				if ((this._fechaArchivo != value))
				{
					this.OnfechaArchivoChanging(value);
					this.SendPropertyChanging();
					this._fechaArchivo = value;
					this.SendPropertyChanged("fechaArchivo");
					this.OnfechaArchivoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fechaCaptura", DbType="DateTime NOT NULL")]
		public System.DateTime fechaCaptura
		{
			get
			{
				return this._fechaCaptura;
			}
			set
			{
				if ((this._fechaCaptura != value))
				{
					this.OnfechaCapturaChanging(value);
					this.SendPropertyChanging();
					this._fechaCaptura = value;
					this.SendPropertyChanged("fechaCaptura");
					this.OnfechaCapturaChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises the event only when at least one handler is attached, and always passes the
		/// shared empty-name arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, this allocates new arguments on every call, because each
		/// call carries its own property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BasesOrigenImportadas")]
	public partial class BasesOrigenImportada : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared, reused PropertyChanging arguments with an empty name, as in the other two
		/// classes.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _idBaseOrigenImportada;
		
		private int _idCommodity;
		
		private string _tipo;
		
		private string _ciudad;
		
		private string _abreviacion;
		
		/// <summary>
		/// Nullable decimal: null is stored as SQL NULL, unlike baseFuturo, whose column is NOT
		/// NULL and so is always present.
		/// </summary>
		private System.Nullable<decimal> _baseOrigen;
		
		private System.Nullable<decimal> _futuro;
		
		/// <summary>
		/// Non-nullable, so an instance that is never assigned saves 0 here rather than NULL.
		/// </summary>
		private decimal _baseFuturo;
		
		private System.Nullable<decimal> _tipoCambio;
		
		private string _contrato;
		
		private System.DateTime _fechaArchivo;
		
		private System.DateTime _fechaCaptura;
		
		/// <summary>
		/// Bit NOT NULL; a new instance saves false unless set.
		/// </summary>
		private bool _esReferencia;
		
		/// <summary>
		/// TinyInt holds 0 to 255, the same range as byte, so every byte value fits; the setter
		/// checks no narrower range.
		/// </summary>
		private byte _mes;
		
		/// <summary>
		/// Nullable TinyInt; null means the column is NULL.
		/// </summary>
		private System.Nullable<byte> _fila;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnidBaseOrigenImportadaChanging(long value);
    partial void OnidBaseOrigenImportadaChanged();
    partial void OnidCommodityChanging(int value);
    partial void OnidCommodityChanged();
    partial void OntipoChanging(string value);
    partial void OntipoChanged();
    partial void OnciudadChanging(string value);
    partial void OnciudadChanged();
    partial void OnabreviacionChanging(string value);
    partial void OnabreviacionChanged();
    partial void OnbaseOrigenChanging(System.Nullable<decimal> value);
    partial void OnbaseOrigenChanged();
    partial void OnfuturoChanging(System.Nullable<decimal> value);
    partial void OnfuturoChanged();
    partial void OnbaseFuturoChanging(decimal value);
    partial void OnbaseFuturoChanged();
    partial void OntipoCambioChanging(System.Nullable<decimal> value);
    partial void OntipoCambioChanged();
    partial void OncontratoChanging(string value);
    partial void OncontratoChanged();
    partial void OnfechaArchivoChanging(System.DateTime value);
    partial void OnfechaArchivoChanged();
    partial void OnfechaCapturaChanging(System.DateTime value);
    partial void OnfechaCapturaChanged();
    partial void OnesReferenciaChanging(bool value);
    partial void OnesReferenciaChanged();
    partial void OnmesChanging(byte value);
    partial void OnmesChanged();
    partial void OnfilaChanging(System.Nullable<byte> value);
    partial void OnfilaChanged();
    #endregion
		
		public BasesOrigenImportada()
		{
			OnCreated();
		}
		
		/// <summary>
		/// Database-generated identity key, read back into _idBaseOrigenImportada after insert; any
		/// value set before insert is not sent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idBaseOrigenImportada", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long idBaseOrigenImportada
		{
			get
			{
				return this._idBaseOrigenImportada;
			}
			set
			{
				if ((this._idBaseOrigenImportada != value))
				{
					this.OnidBaseOrigenImportadaChanging(value);
					this.SendPropertyChanging();
					this._idBaseOrigenImportada = value;
					this.SendPropertyChanged("idBaseOrigenImportada");
					this.OnidBaseOrigenImportadaChanged();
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
					this.OnidCommodityChanging(value);
					this.SendPropertyChanging();
					this._idCommodity = value;
					this.SendPropertyChanged("idCommodity");
					this.OnidCommodityChanged();
				}
			}
		}
		
		/// <summary>
		/// No NOT NULL and no CanBeNull=false, so null is a valid value here, unlike ciudad and
		/// contrato.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tipo", DbType="VarChar(50)")]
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
					this.OntipoChanging(value);
					this.SendPropertyChanging();
					this._tipo = value;
					this.SendPropertyChanged("tipo");
					this.OntipoChanged();
				}
			}
		}
		
		/// <summary>
		/// Required column: a null ciudad prevents the row from being saved. Values longer than 50
		/// characters do not fit.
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
					this.OnciudadChanging(value);
					this.SendPropertyChanging();
					this._ciudad = value;
					this.SendPropertyChanged("ciudad");
					this.OnciudadChanged();
				}
			}
		}
		
		/// <summary>
		/// Optional column limited to 10 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_abreviacion", DbType="VarChar(10)")]
		public string abreviacion
		{
			get
			{
				return this._abreviacion;
			}
			set
			{
				if ((this._abreviacion != value))
				{
					this.OnabreviacionChanging(value);
					this.SendPropertyChanging();
					this._abreviacion = value;
					this.SendPropertyChanged("abreviacion");
					this.OnabreviacionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_baseOrigen", DbType="Decimal(18,6)")]
		public System.Nullable<decimal> baseOrigen
		{
			get
			{
				return this._baseOrigen;
			}
			set
			{
				// Lifted comparison on Nullable<decimal>: null against null counts as equal and
				// raises nothing, while null against 0 differs, so changing from null to 0 fires
				// the events.
				if ((this._baseOrigen != value))
				{
					this.OnbaseOrigenChanging(value);
					this.SendPropertyChanging();
					this._baseOrigen = value;
					this.SendPropertyChanged("baseOrigen");
					this.OnbaseOrigenChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_futuro", DbType="Decimal(18,6)")]
		public System.Nullable<decimal> futuro
		{
			get
			{
				return this._futuro;
			}
			set
			{
				if ((this._futuro != value))
				{
					this.OnfuturoChanging(value);
					this.SendPropertyChanging();
					this._futuro = value;
					this.SendPropertyChanged("futuro");
					this.OnfuturoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_baseFuturo", DbType="Decimal(18,6) NOT NULL")]
		public decimal baseFuturo
		{
			get
			{
				return this._baseFuturo;
			}
			set
			{
				if ((this._baseFuturo != value))
				{
					this.OnbaseFuturoChanging(value);
					this.SendPropertyChanging();
					this._baseFuturo = value;
					this.SendPropertyChanged("baseFuturo");
					this.OnbaseFuturoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tipoCambio", DbType="Decimal(18,6)")]
		public System.Nullable<decimal> tipoCambio
		{
			get
			{
				return this._tipoCambio;
			}
			set
			{
				if ((this._tipoCambio != value))
				{
					this.OntipoCambioChanging(value);
					this.SendPropertyChanging();
					this._tipoCambio = value;
					this.SendPropertyChanged("tipoCambio");
					this.OntipoCambioChanged();
				}
			}
		}
		
		/// <summary>
		/// VarChar(4) NOT NULL: at most four characters, and null prevents the row from being
		/// saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contrato", DbType="VarChar(4) NOT NULL", CanBeNull=false)]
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
					this.OncontratoChanging(value);
					this.SendPropertyChanging();
					this._contrato = value;
					this.SendPropertyChanged("contrato");
					this.OncontratoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fechaArchivo", DbType="DateTime NOT NULL")]
		public System.DateTime fechaArchivo
		{
			get
			{
				return this._fechaArchivo;
			}
			set
			{
				if ((this._fechaArchivo != value))
				{
					this.OnfechaArchivoChanging(value);
					this.SendPropertyChanging();
					this._fechaArchivo = value;
					this.SendPropertyChanged("fechaArchivo");
					this.OnfechaArchivoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fechaCaptura", DbType="DateTime NOT NULL")]
		public System.DateTime fechaCaptura
		{
			get
			{
				return this._fechaCaptura;
			}
			set
			{
				if ((this._fechaCaptura != value))
				{
					this.OnfechaCapturaChanging(value);
					this.SendPropertyChanging();
					this._fechaCaptura = value;
					this.SendPropertyChanged("fechaCaptura");
					this.OnfechaCapturaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_esReferencia", DbType="Bit NOT NULL")]
		public bool esReferencia
		{
			get
			{
				return this._esReferencia;
			}
			set
			{
				if ((this._esReferencia != value))
				{
					this.OnesReferenciaChanging(value);
					this.SendPropertyChanging();
					this._esReferencia = value;
					this.SendPropertyChanged("esReferencia");
					this.OnesReferenciaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mes", DbType="TinyInt NOT NULL")]
		public byte mes
		{
			get
			{
				return this._mes;
			}
			set
			{
				// The setter accepts any byte, including 0; only the equality check guards it.
				if ((this._mes != value))
				{
					this.OnmesChanging(value);
					this.SendPropertyChanging();
					this._mes = value;
					this.SendPropertyChanged("mes");
					this.OnmesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fila", DbType="TinyInt")]
		public System.Nullable<byte> fila
		{
			get
			{
				return this._fila;
			}
			set
			{
				// Same lifted comparison as baseOrigen: null to 0 counts as a change, and null to
				// null does not.
				if ((this._fila != value))
				{
					this.OnfilaChanging(value);
					this.SendPropertyChanging();
					this._fila = value;
					this.SendPropertyChanged("fila");
					this.OnfilaChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises the event only when handlers are attached, passing the shared empty-name
		/// arguments so the tracker can record original values before the write.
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BasesFletesBarcazasImportadas")]
	public partial class BasesFletesBarcazasImportada : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name PropertyChanging arguments for this class, reused by every setter.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity key for this table. This class has no idCommodity, unlike
		/// BasesFletesTerrestresImportada, whose other columns it otherwise matches.
		/// </summary>
		private long _idFleteBarcaza;
		
		private string _Origen;
		
		private string _Destino;
		
		private decimal _flete;
		
		private System.DateTime _fechaArchivo;
		
		private System.DateTime _fechaCaptura;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnidFleteBarcazaChanging(long value);
    partial void OnidFleteBarcazaChanged();
    partial void OnOrigenChanging(string value);
    partial void OnOrigenChanged();
    partial void OnDestinoChanging(string value);
    partial void OnDestinoChanged();
    partial void OnfleteChanging(decimal value);
    partial void OnfleteChanged();
    partial void OnfechaArchivoChanging(System.DateTime value);
    partial void OnfechaArchivoChanged();
    partial void OnfechaCapturaChanging(System.DateTime value);
    partial void OnfechaCapturaChanged();
    #endregion
		
		public BasesFletesBarcazasImportada()
		{
			OnCreated();
		}
		
		/// <summary>
		/// Generated by the database and synced back after insert, so assigning it before insert
		/// has no effect on the stored key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idFleteBarcaza", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long idFleteBarcaza
		{
			get
			{
				return this._idFleteBarcaza;
			}
			set
			{
				if ((this._idFleteBarcaza != value))
				{
					this.OnidFleteBarcazaChanging(value);
					this.SendPropertyChanging();
					this._idFleteBarcaza = value;
					this.SendPropertyChanged("idFleteBarcaza");
					this.OnidFleteBarcazaChanged();
				}
			}
		}
		
		/// <summary>
		/// Required VarChar(50): the row cannot be saved while Origen is null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Origen", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Origen
		{
			get
			{
				return this._Origen;
			}
			set
			{
				if ((this._Origen != value))
				{
					this.OnOrigenChanging(value);
					this.SendPropertyChanging();
					this._Origen = value;
					this.SendPropertyChanged("Origen");
					this.OnOrigenChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Destino", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Destino
		{
			get
			{
				return this._Destino;
			}
			set
			{
				if ((this._Destino != value))
				{
					this.OnDestinoChanging(value);
					this.SendPropertyChanging();
					this._Destino = value;
					this.SendPropertyChanged("Destino");
					this.OnDestinoChanged();
				}
			}
		}
		
		/// <summary>
		/// Same Decimal(18,6) precision as the land freight flete column: up to 12 integer digits
		/// and 6 decimals.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flete", DbType="Decimal(18,6) NOT NULL")]
		public decimal flete
		{
			get
			{
				return this._flete;
			}
			set
			{
				if ((this._flete != value))
				{
					this.OnfleteChanging(value);
					this.SendPropertyChanging();
					this._flete = value;
					this.SendPropertyChanged("flete");
					this.OnfleteChanged();
				}
			}
		}
		
		/// <summary>
		/// Must be set before the row is saved, because the DateTime.MinValue default falls outside
		/// the datetime column's range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fechaArchivo", DbType="DateTime NOT NULL")]
		public System.DateTime fechaArchivo
		{
			get
			{
				return this._fechaArchivo;
			}
			set
			{
				if ((this._fechaArchivo != value))
				{
					this.OnfechaArchivoChanging(value);
					this.SendPropertyChanging();
					this._fechaArchivo = value;
					this.SendPropertyChanged("fechaArchivo");
					this.OnfechaArchivoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fechaCaptura", DbType="DateTime NOT NULL")]
		public System.DateTime fechaCaptura
		{
			get
			{
				return this._fechaCaptura;
			}
			set
			{
				if ((this._fechaCaptura != value))
				{
					this.OnfechaCapturaChanging(value);
					this.SendPropertyChanging();
					this._fechaCaptura = value;
					this.SendPropertyChanged("fechaCaptura");
					this.OnfechaCapturaChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Skipped when no handler is attached. Otherwise it passes the shared static arguments, so
		/// the notification names no property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates a PropertyChangedEventArgs carrying the property name on each call that has
		/// listeners.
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
