/*
 * Holds plain data-contract records that are serialized by member name, and a LINQ to SQL data
 * context whose properties expose mapped tables and views as queryable Table<T> sets. The mapped
 * entities follow two patterns. Commodity raises PropertyChanging before, and PropertyChanged
 * after, each real value change, so a context can track and write its edits. VariablesCommodity
 * uses bare setters and declares no primary key. The context reads its column mapping from the
 * TableAttribute and ColumnAttribute metadata through one static mapping source shared by the
 * default overloads.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Runtime.Serialization;
using System.Web;
using System.Data.SqlClient;
using System.Configuration;
using System.Data;

namespace JalroNor
{
    /// <summary>
    /// Serializes as a flat record of six parallel slots: string fields h1–h6, decimal fields v1–v6
    /// and string fields f1–f6, plus unidades and idVariable. DataContractSerializer matches
    /// members by name, so renaming any property changes the wire format. The decimals are not
    /// nullable, so a slot absent from incoming data stays 0 rather than null.
    /// </summary>
    [DataContract]
    public class RegistroVariable
    {
        [DataMember]
        public String variable { get; set; }
        [DataMember]
        public String h1 { get; set; }
        [DataMember]
        public String h2 { get; set; }
        [DataMember]
        public String h3 { get; set; }
        [DataMember]
        public String h4 { get; set; }
        [DataMember]
        public String h5 { get; set; }
        [DataMember]
        public String h6 { get; set; }
        [DataMember]
        public decimal v1 { get; set; }
        [DataMember]
        public decimal v2 { get; set; }
        [DataMember]
        public decimal v3 { get; set; }
        [DataMember]
        public decimal v4 { get; set; }
        [DataMember]
        public decimal v5 { get; set; }
        [DataMember]
        public decimal v6 { get; set; }
        [DataMember]
        public String f1 { get; set; }
        [DataMember]
        public String f2 { get; set; }
        [DataMember]
        public String f3 { get; set; }
        [DataMember]
        public String f4 { get; set; }
        [DataMember]
        public String f5 { get; set; }
        [DataMember]
        public String f6 { get; set; }
        [DataMember]
        public String unidades { get; set; }
        [DataMember]
        public int idVariable { get; set; }
    }

    /// <summary>
    /// All three members are strings, so any numeric value is carried as text and must be parsed by
    /// whoever reads it.
    /// </summary>
    [DataContract]
    public class RegistroGrafica
    {
        [DataMember]
        public string encabezado { get; set; }
        [DataMember]
        public string valor { get; set; }
        [DataMember]
        public string serie { get; set; }
    }

    [DataContract]
    public class CommodityAnalisisDiario
    {
        [DataMember]
        public string analisis { get; set; }
    }

    /// <summary>
    /// The id travels as a 64-bit long, unlike the int and byte ids of the other records.
    /// </summary>
    [DataContract]
    public class GraficaReporte
    {
        [DataMember]
        public long idGrafica { get; set; }
        [DataMember]
        public string titulo { get; set; }
    }

    /// <summary>
    /// Both coordinates are plain strings, so nothing here fixes the number or date format used in
    /// them.
    /// </summary>
    [DataContract]
    public class GraficaValor
    {
        [DataMember]
        public string valorX { get; set; }
        [DataMember]
        public string valorY { get; set; }
    }

    [DataContract]
    public class NotificacionesItem
    {
        [DataMember]
        public int idElemento { get; set; }
        [DataMember]
        public int idElementoPadre { get; set; }
        [DataMember]
        public string nombre { get; set; }
    }

    public class ClienteNotificacionesItem
    {
        [DataMember]
        public int idElemento { get; set; }
    }

    /// <summary>
    /// The id is a byte, so only values 0 to 255 can be carried. TipoBase and UnidadBase below
    /// share this byte-id-plus-name shape.
    /// </summary>
    [DataContract]
    public class CommodityBase
    {
        [DataMember]
        public byte idCommodity { get; set; }
        [DataMember]
        public string commodity { get; set; }
    }

    [DataContract]
    public class TipoBase
    {
        [DataMember]
        public byte idTipo { get; set; }
        [DataMember]
        public string tipo { get; set; }
    }

    [DataContract]
    public class UnidadBase
    {
        [DataMember]
        public byte idUnidad { get; set; }
        [DataMember]
        public string unidad { get; set; }
    }

    [DataContract]
    public class Bases
    {
        [DataMember]
        public string commodity { get; set; }
        [DataMember]
        public string origen { get; set; }
        [DataMember]
        public string destino { get; set; }
        [DataMember]
        public string puntoLlegada { get; set; }
        [DataMember]
        public string precioSpot_Forward { get; set; }
    }

    /// <summary>
    /// Adds a serie string to the GraficaValor shape, so points of several series can share one
    /// flat list.
    /// </summary>
    [DataContract]
    public class GraficaBasesValor
    {
        [DataMember]
        public string valorX { get; set; }
        [DataMember]
        public string valorY { get; set; }
        [DataMember]
        public string serie { get; set; }
    }
}

namespace JalroNor
{
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps this context to the database named Solvatec. The name only matters when the database is
    /// created from the model; queries use the database given in the connection string.
    /// </summary>
    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name="Solvatec")]
	public class BDDataContext : DataContext
	{
		/// <summary>
		/// This single static instance is shared by every context built through the overloads that
		/// take no MappingSource. AttributeMappingSource caches the model it reads from the
		/// attributes, so sharing it avoids rebuilding that model for each new context.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		/// <summary>
		/// Reads the connection string named Conexion from the application configuration. If that
		/// entry is absent, ConnectionStrings returns null and this constructor throws
		/// NullReferenceException before any connection is made.
		/// </summary>
		public BDDataContext() : 
				base(System.Configuration.ConfigurationManager.ConnectionStrings["Conexion"].ConnectionString, mappingSource)
		{
		}
		
		/// <summary>
		/// Takes the connection string directly, skipping configuration, but still uses the shared
		/// attribute mapping.
		/// </summary>
		public BDDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public BDDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// Lets a caller supply a different mapping source instead of the shared attribute-based
		/// one. The static field is not used in that case.
		/// </summary>
		public BDDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public BDDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// Each table property calls GetTable&lt;T&gt; for its entity type. A query built on the
		/// result runs only when it is enumerated, and inserts or deletes queued on it reach the
		/// database only when SubmitChanges is called.
		/// </summary>
		public System.Data.Linq.Table<Commodity> Commodities
		{
			get
			{
				return this.GetTable<Commodity>();
			}
		}
		
		public System.Data.Linq.Table<VariablesCommodity> VariablesCommodities
		{
			get
			{
				return this.GetTable<VariablesCommodity>();
			}
		}
		
		public System.Data.Linq.Table<vValore> vValores
		{
			get
			{
				return this.GetTable<vValore>();
			}
		}
		
		public System.Data.Linq.Table<ClientesMovil> ClientesMovils
		{
			get
			{
				return this.GetTable<ClientesMovil>();
			}
		}
		
		public System.Data.Linq.Table<CommoditiesComentario> CommoditiesComentarios
		{
			get
			{
				return this.GetTable<CommoditiesComentario>();
			}
		}
		
		public System.Data.Linq.Table<ArbolNotificacion> ArbolNotificacions
		{
			get
			{
				return this.GetTable<ArbolNotificacion>();
			}
		}
		
		public System.Data.Linq.Table<NotificacionesCliente> NotificacionesClientes
		{
			get
			{
				return this.GetTable<NotificacionesCliente>();
			}
		}
		
		public System.Data.Linq.Table<documento> documentos
		{
			get
			{
				return this.GetTable<documento>();
			}
		}
		
		public System.Data.Linq.Table<Grafica> Graficas
		{
			get
			{
				return this.GetTable<Grafica>();
			}
		}
		
		public System.Data.Linq.Table<GraficaItem> GraficaItems
		{
			get
			{
				return this.GetTable<GraficaItem>();
			}
		}
		
		public System.Data.Linq.Table<DispositivosCliente> DispositivosClientes
		{
			get
			{
				return this.GetTable<DispositivosCliente>();
			}
		}
		
		public System.Data.Linq.Table<Vst_BasesTren> Vst_BasesTrens
		{
			get
			{
				return this.GetTable<Vst_BasesTren>();
			}
		}
		
		public System.Data.Linq.Table<Vst_BasesMaritima> Vst_BasesMaritimas
		{
			get
			{
				return this.GetTable<Vst_BasesMaritima>();
			}
		}
		
		public System.Data.Linq.Table<Contrato> Contratos
		{
			get
			{
				return this.GetTable<Contrato>();
			}
		}
		
		public System.Data.Linq.Table<parametro> parametros
		{
			get
			{
				return this.GetTable<parametro>();
			}
		}
		
		public System.Data.Linq.Table<BasesUSAPuerto> BasesUSAPuertos
		{
			get
			{
				return this.GetTable<BasesUSAPuerto>();
			}
		}
		
		public System.Data.Linq.Table<Vst_BasesMaritimasGolfo> Vst_BasesMaritimasGolfos
		{
			get
			{
				return this.GetTable<Vst_BasesMaritimasGolfo>();
			}
		}
		
		public System.Data.Linq.Table<VariableEspecialesTabla> VariableEspecialesTablas
		{
			get
			{
				return this.GetTable<VariableEspecialesTabla>();
			}
		}
		
		public System.Data.Linq.Table<BasesCiudadUSA> BasesCiudadUSAs
		{
			get
			{
				return this.GetTable<BasesCiudadUSA>();
			}
		}
		
		public System.Data.Linq.Table<Divisa> Divisas
		{
			get
			{
				return this.GetTable<Divisa>();
			}
		}
		
		public System.Data.Linq.Table<BasesFletesMaritimosImportada> BasesFletesMaritimosImportadas
		{
			get
			{
				return this.GetTable<BasesFletesMaritimosImportada>();
			}
		}
		
		public System.Data.Linq.Table<BasesFletesTerrestresImportada> BasesFletesTerrestresImportadas
		{
			get
			{
				return this.GetTable<BasesFletesTerrestresImportada>();
			}
		}
		
		public System.Data.Linq.Table<BasesOrigenImportada> BasesOrigenImportadas
		{
			get
			{
				return this.GetTable<BasesOrigenImportada>();
			}
		}
		
		public System.Data.Linq.Table<BasesFletesBarcazasImportada> BasesFletesBarcazasImportadas
		{
			get
			{
				return this.GetTable<BasesFletesBarcazasImportada>();
			}
		}
	}

    /// <summary>
    /// Mapped to dbo.Commodity. Implementing INotifyPropertyChanging lets the LINQ to SQL change
    /// tracker copy an entity's original values only when it is about to change, instead of keeping
    /// a copy of every loaded entity.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Commodity")]
	public class Commodity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// event, so raising it allocates nothing. Handlers cannot tell from it which property is
		/// changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _idCommodity;
		
		private string _Simbolo;
		
		private string _Nombre;
		
		private System.Nullable<decimal> _InvBurshellTon;
		
		private System.Nullable<decimal> _BurshellTon;
		
		private System.Nullable<int> _PromedioMovil;
		
		private System.Nullable<int> _ContratosFuturos;
		
		private string _UnidadOrigen;
		
		private string _UnidadDestino;
		
		public Commodity()
		{
		}
		
		/// <summary>
		/// The database generates this identity value, so it is not sent on insert.
		/// AutoSync.OnInsert reads the new value back into this property after SubmitChanges. As
		/// the primary key, it is also how the context identifies the row for updates and deletes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idCommodity", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int idCommodity
		{
			get
			{
				return this._idCommodity;
			}
			set
			{
				// Assigning the current value raises no events, so the entity is not marked as
				// changed. For the Nullable properties below, the != comparison is lifted: null to
				// null counts as no change, while null to 0 counts as one.
				if ((this._idCommodity != value))
				{
					// Raised before the field is overwritten, so a tracker listening here still
					// sees the old value. Moving it after the assignment would lose the original
					// needed to build the UPDATE.
					this.SendPropertyChanging();
					this._idCommodity = value;
					// The property name is passed as a string literal, so renaming the property
					// requires changing this literal as well.
					this.SendPropertyChanged("idCommodity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Simbolo", DbType="VarChar(50)")]
		public string Simbolo
		{
			get
			{
				return this._Simbolo;
			}
			set
			{
				if ((this._Simbolo != value))
				{
					this.SendPropertyChanging();
					this._Simbolo = value;
					this.SendPropertyChanged("Simbolo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nombre", DbType="VarChar(50)")]
		public string Nombre
		{
			get
			{
				return this._Nombre;
			}
			set
			{
				if ((this._Nombre != value))
				{
					this.SendPropertyChanging();
					this._Nombre = value;
					this.SendPropertyChanged("Nombre");
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,6) allows six digits after the point and at most twelve before it. For
		/// example, 123456789012.123456 is the widest value that fits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvBurshellTon", DbType="Decimal(18,6)")]
		public System.Nullable<decimal> InvBurshellTon
		{
			get
			{
				return this._InvBurshellTon;
			}
			set
			{
				if ((this._InvBurshellTon != value))
				{
					this.SendPropertyChanging();
					this._InvBurshellTon = value;
					this.SendPropertyChanged("InvBurshellTon");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BurshellTon", DbType="Decimal(18,6)")]
		public System.Nullable<decimal> BurshellTon
		{
			get
			{
				return this._BurshellTon;
			}
			set
			{
				if ((this._BurshellTon != value))
				{
					this.SendPropertyChanging();
					this._BurshellTon = value;
					this.SendPropertyChanged("BurshellTon");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromedioMovil", DbType="Int")]
		public System.Nullable<int> PromedioMovil
		{
			get
			{
				return this._PromedioMovil;
			}
			set
			{
				if ((this._PromedioMovil != value))
				{
					this.SendPropertyChanging();
					this._PromedioMovil = value;
					this.SendPropertyChanged("PromedioMovil");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContratosFuturos", DbType="Int")]
		public System.Nullable<int> ContratosFuturos
		{
			get
			{
				return this._ContratosFuturos;
			}
			set
			{
				if ((this._ContratosFuturos != value))
				{
					this.SendPropertyChanging();
					this._ContratosFuturos = value;
					this.SendPropertyChanged("ContratosFuturos");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnidadOrigen", DbType="VarChar(50)")]
		public string UnidadOrigen
		{
			get
			{
				return this._UnidadOrigen;
			}
			set
			{
				if ((this._UnidadOrigen != value))
				{
					this.SendPropertyChanging();
					this._UnidadOrigen = value;
					this.SendPropertyChanged("UnidadOrigen");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnidadDestino", DbType="VarChar(50)")]
		public string UnidadDestino
		{
			get
			{
				return this._UnidadDestino;
			}
			set
			{
				if ((this._UnidadDestino != value))
				{
					this.SendPropertyChanging();
					this._UnidadDestino = value;
					this.SendPropertyChanged("UnidadDestino");
				}
			}
		}
		
		/// <summary>
		/// Both events are raised only from the setters, through the two Send methods below.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Protected virtual so a derived entity can change how notifications are raised. The null
		/// check skips the call when no handler is attached.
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
				// Unlike the changing event, each raised change creates a new
				// PropertyChangedEventArgs that carries the property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

    /// <summary>
    /// Mapped to dbo.VariablesCommodities as two int ids and a comments string. No column is marked
    /// IsPrimaryKey, so LINQ to SQL treats this table as read-only and rejects inserts, updates and
    /// deletes through SubmitChanges. It implements neither notification interface.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VariablesCommodities")]
	public class VariablesCommodity
	{
		
		private int _idVariable;
		
		private int _idCommodity;
		
		private string _comentarios;
		
		public VariablesCommodity()
		{
		}
		
		/// <summary>
		/// Both ids map to NOT NULL Int columns, so a row read from the database always fills them.
		/// A new instance starts with 0 in each.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idVariable", DbType="Int NOT NULL")]
		public int idVariable
		{
			get
			{
				return this._idVariable;
			}
			set
			{
				// These setters only assign the field. No event is raised, so no listener is told
				// of the change.
				if ((this._idVariable != value))
				{
					this._idVariable = value;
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
					this._idCommodity = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comentarios", DbType="VarChar(3000)")]
		public string comentarios
		{
			get
			{
				return this._comentarios;
			}
			set
			{
				if ((this._comentarios != value))
				{
					this._comentarios = value;
				}
			}
		}
	}
}
