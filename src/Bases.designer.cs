#pragma warning disable 1591

namespace JalroNor
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Vst_BasesTren")]
	public class Vst_BasesTren
	{
		
		private int _idCommodity;
		
		private string _Nombre;
		
		private string _contrato;
		
		private System.DateTime _fecha;
		
		private int _numMes;
		
		private string _ciudad;
		
		private string _abreviacion;
		
		private decimal _futurobase;
		
		private string _Detistino;
		
		private decimal _flete;
		
		private System.Nullable<decimal> _TipoCambio;
		
		private System.Nullable<decimal> _InvBurshellTon;
		
		public Vst_BasesTren()
		{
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
					this._Nombre = value;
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
					this._contrato = value;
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
					this._fecha = value;
				}
			}
		}
		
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
					this._numMes = value;
				}
			}
		}
		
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
					this._ciudad = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_abreviacion", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
					this._abreviacion = value;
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
					this._futurobase = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Detistino", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Detistino
		{
			get
			{
				return this._Detistino;
			}
			set
			{
				if ((this._Detistino != value))
				{
					this._Detistino = value;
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
					this._flete = value;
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
				if ((this._TipoCambio != value))
				{
					this._TipoCambio = value;
				}
			}
		}
		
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
					this._InvBurshellTon = value;
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Vst_BasesMaritimas")]
	public class Vst_BasesMaritima
	{
		
		private int _idCommodity;
		
		private string _Nombre;
		
		private string _contrato;
		
		private System.DateTime _fecha;
		
		private int _numMes;
		
		private string _ciudad;
		
		private string _abreviacion;
		
		private decimal _futurobase;
		
		private System.Nullable<decimal> _TipoCambio;
		
		private System.Nullable<decimal> _InvBurshellTon;
		
		public Vst_BasesMaritima()
		{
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
					this._Nombre = value;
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
					this._contrato = value;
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
					this._fecha = value;
				}
			}
		}
		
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
					this._numMes = value;
				}
			}
		}
		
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
					this._ciudad = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_abreviacion", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
					this._abreviacion = value;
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
					this._futurobase = value;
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
				if ((this._TipoCambio != value))
				{
					this._TipoCambio = value;
				}
			}
		}
		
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
					this._InvBurshellTon = value;
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Contrato")]
	public partial class Contrato : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _idContrato;
		
		private System.Nullable<int> _idCommodity;
		
		private string _Contrato1;
		
		private string _Mes;
		
		private System.Nullable<int> _MesNum;
		
		private System.Nullable<System.DateTime> _NoticeDay;
		
		#region Extensibility Method Definitions
		partial void OnLoaded();
		partial void OnValidate(System.Data.Linq.ChangeAction action);
		partial void OnCreated();
		partial void OnidContratoChanging(int value);
		partial void OnidContratoChanged();
		partial void OnidCommodityChanging(System.Nullable<int> value);
		partial void OnidCommodityChanged();
		partial void OnContrato1Changing(string value);
		partial void OnContrato1Changed();
		partial void OnMesChanging(string value);
		partial void OnMesChanged();
		partial void OnMesNumChanging(System.Nullable<int> value);
		partial void OnMesNumChanged();
		partial void OnNoticeDayChanging(System.Nullable<System.DateTime> value);
		partial void OnNoticeDayChanged();
		#endregion
		
		public Contrato()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idContrato", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int idContrato
		{
			get
			{
				return this._idContrato;
			}
			set
			{
				if ((this._idContrato != value))
				{
					this.OnidContratoChanging(value);
					this.SendPropertyChanging();
					this._idContrato = value;
					this.SendPropertyChanged("idContrato");
					this.OnidContratoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idCommodity", DbType="Int")]
		public System.Nullable<int> idCommodity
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="Contrato", Storage="_Contrato1", DbType="VarChar(50)")]
		public string Contrato1
		{
			get
			{
				return this._Contrato1;
			}
			set
			{
				if ((this._Contrato1 != value))
				{
					this.OnContrato1Changing(value);
					this.SendPropertyChanging();
					this._Contrato1 = value;
					this.SendPropertyChanged("Contrato1");
					this.OnContrato1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mes", DbType="VarChar(50)")]
		public string Mes
		{
			get
			{
				return this._Mes;
			}
			set
			{
				if ((this._Mes != value))
				{
					this.OnMesChanging(value);
					this.SendPropertyChanging();
					this._Mes = value;
					this.SendPropertyChanged("Mes");
					this.OnMesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MesNum", DbType="Int")]
		public System.Nullable<int> MesNum
		{
			get
			{
				return this._MesNum;
			}
			set
			{
				if ((this._MesNum != value))
				{
					this.OnMesNumChanging(value);
					this.SendPropertyChanging();
					this._MesNum = value;
					this.SendPropertyChanged("MesNum");
					this.OnMesNumChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NoticeDay", DbType="DateTime")]
		public System.Nullable<System.DateTime> NoticeDay
		{
			get
			{
				return this._NoticeDay;
			}
			set
			{
				if ((this._NoticeDay != value))
				{
					this.OnNoticeDayChanging(value);
					this.SendPropertyChanging();
					this._NoticeDay = value;
					this.SendPropertyChanged("NoticeDay");
					this.OnNoticeDayChanged();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.parametros")]
	public partial class parametro : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _idParametro;
		
		private string _codigo;
		
		private System.Nullable<decimal> _cantidad;
		
		private string _valor;
		
		#region Extensibility Method Definitions
		partial void OnLoaded();
		partial void OnValidate(System.Data.Linq.ChangeAction action);
		partial void OnCreated();
		partial void OnidParametroChanging(int value);
		partial void OnidParametroChanged();
		partial void OncodigoChanging(string value);
		partial void OncodigoChanged();
		partial void OncantidadChanging(System.Nullable<decimal> value);
		partial void OncantidadChanged();
		partial void OnvalorChanging(string value);
		partial void OnvalorChanged();
		#endregion
		
		public parametro()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idParametro", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int idParametro
		{
			get
			{
				return this._idParametro;
			}
			set
			{
				if ((this._idParametro != value))
				{
					this.OnidParametroChanging(value);
					this.SendPropertyChanging();
					this._idParametro = value;
					this.SendPropertyChanged("idParametro");
					this.OnidParametroChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codigo", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string codigo
		{
			get
			{
				return this._codigo;
			}
			set
			{
				if ((this._codigo != value))
				{
					this.OncodigoChanging(value);
					this.SendPropertyChanging();
					this._codigo = value;
					this.SendPropertyChanged("codigo");
					this.OncodigoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cantidad", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> cantidad
		{
			get
			{
				return this._cantidad;
			}
			set
			{
				if ((this._cantidad != value))
				{
					this.OncantidadChanging(value);
					this.SendPropertyChanging();
					this._cantidad = value;
					this.SendPropertyChanged("cantidad");
					this.OncantidadChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valor", DbType="VarChar(50)")]
		public string valor
		{
			get
			{
				return this._valor;
			}
			set
			{
				if ((this._valor != value))
				{
					this.OnvalorChanging(value);
					this.SendPropertyChanging();
					this._valor = value;
					this.SendPropertyChanged("valor");
					this.OnvalorChanged();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BasesUSAPuerto")]
	public partial class BasesUSAPuerto : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _idBaseUSAPuerto;
		
		private System.Nullable<int> _idCommodity;
		
		private string _Origen;
		
		private string _Destino;
		
		private System.Nullable<System.DateTime> _fechaArchivo;
		
		private System.Nullable<System.DateTime> _fechaAplica;
		
		private System.Nullable<decimal> _costo;
		
		private System.Nullable<bool> _tieneValor;
		
		#region Extensibility Method Definitions
		partial void OnLoaded();
		partial void OnValidate(System.Data.Linq.ChangeAction action);
		partial void OnCreated();
		partial void OnidBaseUSAPuertoChanging(int value);
		partial void OnidBaseUSAPuertoChanged();
		partial void OnidCommodityChanging(System.Nullable<int> value);
		partial void OnidCommodityChanged();
		partial void OnOrigenChanging(string value);
		partial void OnOrigenChanged();
		partial void OnDestinoChanging(string value);
		partial void OnDestinoChanged();
		partial void OnfechaArchivoChanging(System.Nullable<System.DateTime> value);
		partial void OnfechaArchivoChanged();
		partial void OnfechaAplicaChanging(System.Nullable<System.DateTime> value);
		partial void OnfechaAplicaChanged();
		partial void OncostoChanging(System.Nullable<decimal> value);
		partial void OncostoChanged();
		partial void OntieneValorChanging(System.Nullable<bool> value);
		partial void OntieneValorChanged();
		#endregion
		
		public BasesUSAPuerto()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idBaseUSAPuerto", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int idBaseUSAPuerto
		{
			get
			{
				return this._idBaseUSAPuerto;
			}
			set
			{
				if ((this._idBaseUSAPuerto != value))
				{
					this.OnidBaseUSAPuertoChanging(value);
					this.SendPropertyChanging();
					this._idBaseUSAPuerto = value;
					this.SendPropertyChanged("idBaseUSAPuerto");
					this.OnidBaseUSAPuertoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idCommodity", DbType="Int")]
		public System.Nullable<int> idCommodity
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Origen", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Destino", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fechaArchivo", DbType="DateTime")]
		public System.Nullable<System.DateTime> fechaArchivo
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fechaAplica", DbType="DateTime")]
		public System.Nullable<System.DateTime> fechaAplica
		{
			get
			{
				return this._fechaAplica;
			}
			set
			{
				if ((this._fechaAplica != value))
				{
					this.OnfechaAplicaChanging(value);
					this.SendPropertyChanging();
					this._fechaAplica = value;
					this.SendPropertyChanged("fechaAplica");
					this.OnfechaAplicaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_costo", DbType="Decimal(18,6)")]
		public System.Nullable<decimal> costo
		{
			get
			{
				return this._costo;
			}
			set
			{
				if ((this._costo != value))
				{
					this.OncostoChanging(value);
					this.SendPropertyChanging();
					this._costo = value;
					this.SendPropertyChanged("costo");
					this.OncostoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tieneValor", DbType="Bit")]
		public System.Nullable<bool> tieneValor
		{
			get
			{
				return this._tieneValor;
			}
			set
			{
				if ((this._tieneValor != value))
				{
					this.OntieneValorChanging(value);
					this.SendPropertyChanging();
					this._tieneValor = value;
					this.SendPropertyChanged("tieneValor");
					this.OntieneValorChanged();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Vst_BasesMaritimasGolfo")]
	public class Vst_BasesMaritimasGolfo
	{
		
		private System.DateTime _fecha;
		
		private decimal _trimestral;
		
		private System.Nullable<decimal> _semanalActual;
		
		private System.Nullable<decimal> _semanalTrimestral;
		
		private string _peso;
		
		public Vst_BasesMaritimasGolfo()
		{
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
					this._fecha = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_trimestral", DbType="Decimal(18,6) NOT NULL")]
		public decimal trimestral
		{
			get
			{
				return this._trimestral;
			}
			set
			{
				if ((this._trimestral != value))
				{
					this._trimestral = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_semanalActual", DbType="Decimal(18,6)")]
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
					this._semanalActual = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_semanalTrimestral", DbType="Decimal(18,6)")]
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
					this._semanalTrimestral = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_peso", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string peso
		{
			get
			{
				return this._peso;
			}
			set
			{
				if ((this._peso != value))
				{
					this._peso = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
