#pragma warning disable 1591

namespace JalroNor
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.NotificacionesClientes")]
	public partial class NotificacionesCliente : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _idNotificacionCliente;
		
		private int _idClienteMovil;
		
		private int _idElemento;
		
		private EntityRef<ArbolNotificacion> _ArbolNotificacion;
		
		private EntityRef<ClientesMovil> _ClientesMovil;
		
		#region Definiciones de métodos de extensibilidad
    partial void OnLoaded();
    partial void OnValidate(global::System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnidNotificacionClienteChanging(long value);
    partial void OnidNotificacionClienteChanged();
    partial void OnidClienteMovilChanging(int value);
    partial void OnidClienteMovilChanged();
    partial void OnidElementoChanging(int value);
    partial void OnidElementoChanged();
    #endregion
		
		public NotificacionesCliente()
		{
			this._ArbolNotificacion = default(EntityRef<ArbolNotificacion>);
			this._ClientesMovil = default(EntityRef<ClientesMovil>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idNotificacionCliente", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long idNotificacionCliente
		{
			get
			{
				return this._idNotificacionCliente;
			}
			set
			{
				if ((this._idNotificacionCliente != value))
				{
					this.OnidNotificacionClienteChanging(value);
					this.SendPropertyChanging();
					this._idNotificacionCliente = value;
					this.SendPropertyChanged("idNotificacionCliente");
					this.OnidNotificacionClienteChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idClienteMovil", DbType="Int NOT NULL")]
		public int idClienteMovil
		{
			get
			{
				return this._idClienteMovil;
			}
			set
			{
				if ((this._idClienteMovil != value))
				{
					if (this._ClientesMovil.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnidClienteMovilChanging(value);
					this.SendPropertyChanging();
					this._idClienteMovil = value;
					this.SendPropertyChanged("idClienteMovil");
					this.OnidClienteMovilChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idElemento", DbType="Int NOT NULL")]
		public int idElemento
		{
			get
			{
				return this._idElemento;
			}
			set
			{
				if ((this._idElemento != value))
				{
					if (this._ArbolNotificacion.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnidElementoChanging(value);
					this.SendPropertyChanging();
					this._idElemento = value;
					this.SendPropertyChanged("idElemento");
					this.OnidElementoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ArbolNotificacion_NotificacionesCliente", Storage="_ArbolNotificacion", ThisKey="idElemento", OtherKey="idElemento", IsForeignKey=true)]
		public ArbolNotificacion ArbolNotificacion
		{
			get
			{
				return this._ArbolNotificacion.Entity;
			}
			set
			{
				ArbolNotificacion previousValue = this._ArbolNotificacion.Entity;
				if (((previousValue != value) 
							|| (this._ArbolNotificacion.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ArbolNotificacion.Entity = null;
						previousValue.NotificacionesClientes.Remove(this);
					}
					this._ArbolNotificacion.Entity = value;
					if ((value != null))
					{
						value.NotificacionesClientes.Add(this);
						this._idElemento = value.idElemento;
					}
					else
					{
						this._idElemento = default(int);
					}
					this.SendPropertyChanged("ArbolNotificacion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ClientesMovil_NotificacionesCliente", Storage="_ClientesMovil", ThisKey="idClienteMovil", OtherKey="idClienteMovil", IsForeignKey=true)]
		public ClientesMovil ClientesMovil
		{
			get
			{
				return this._ClientesMovil.Entity;
			}
			set
			{
				ClientesMovil previousValue = this._ClientesMovil.Entity;
				if (((previousValue != value) 
							|| (this._ClientesMovil.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ClientesMovil.Entity = null;
						previousValue.NotificacionesClientes.Remove(this);
					}
					this._ClientesMovil.Entity = value;
					if ((value != null))
					{
						value.NotificacionesClientes.Add(this);
						this._idClienteMovil = value.idClienteMovil;
					}
					else
					{
						this._idClienteMovil = default(int);
					}
					this.SendPropertyChanged("ClientesMovil");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.documentos")]
	public partial class documento : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _idDocumento;
		
		private string _titulo;
		
		private System.DateTime _fechaPublicacion;
		
		private string _nombreArchivo;
		
		private string _rutaArchivo;
		
		private System.DateTime _fechaRegistro;
		
		private System.Nullable<bool> _esMovil;
		
		#region Definiciones de métodos de extensibilidad
    partial void OnLoaded();
    partial void OnValidate(global::System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnidDocumentoChanging(int value);
    partial void OnidDocumentoChanged();
    partial void OntituloChanging(string value);
    partial void OntituloChanged();
    partial void OnfechaPublicacionChanging(System.DateTime value);
    partial void OnfechaPublicacionChanged();
    partial void OnnombreArchivoChanging(string value);
    partial void OnnombreArchivoChanged();
    partial void OnrutaArchivoChanging(string value);
    partial void OnrutaArchivoChanged();
    partial void OnfechaRegistroChanging(System.DateTime value);
    partial void OnfechaRegistroChanged();
    partial void OnesMovilChanging(System.Nullable<bool> value);
    partial void OnesMovilChanged();
    #endregion
		
		public documento()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idDocumento", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int idDocumento
		{
			get
			{
				return this._idDocumento;
			}
			set
			{
				if ((this._idDocumento != value))
				{
					this.OnidDocumentoChanging(value);
					this.SendPropertyChanging();
					this._idDocumento = value;
					this.SendPropertyChanged("idDocumento");
					this.OnidDocumentoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_titulo", DbType="VarChar(256) NOT NULL", CanBeNull=false)]
		public string titulo
		{
			get
			{
				return this._titulo;
			}
			set
			{
				if ((this._titulo != value))
				{
					this.OntituloChanging(value);
					this.SendPropertyChanging();
					this._titulo = value;
					this.SendPropertyChanged("titulo");
					this.OntituloChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fechaPublicacion", DbType="DateTime NOT NULL")]
		public System.DateTime fechaPublicacion
		{
			get
			{
				return this._fechaPublicacion;
			}
			set
			{
				if ((this._fechaPublicacion != value))
				{
					this.OnfechaPublicacionChanging(value);
					this.SendPropertyChanging();
					this._fechaPublicacion = value;
					this.SendPropertyChanged("fechaPublicacion");
					this.OnfechaPublicacionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombreArchivo", DbType="VarChar(64)")]
		public string nombreArchivo
		{
			get
			{
				return this._nombreArchivo;
			}
			set
			{
				if ((this._nombreArchivo != value))
				{
					this.OnnombreArchivoChanging(value);
					this.SendPropertyChanging();
					this._nombreArchivo = value;
					this.SendPropertyChanged("nombreArchivo");
					this.OnnombreArchivoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rutaArchivo", DbType="VarChar(256) NOT NULL", CanBeNull=false)]
		public string rutaArchivo
		{
			get
			{
				return this._rutaArchivo;
			}
			set
			{
				if ((this._rutaArchivo != value))
				{
					this.OnrutaArchivoChanging(value);
					this.SendPropertyChanging();
					this._rutaArchivo = value;
					this.SendPropertyChanged("rutaArchivo");
					this.OnrutaArchivoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fechaRegistro", DbType="DateTime NOT NULL")]
		public System.DateTime fechaRegistro
		{
			get
			{
				return this._fechaRegistro;
			}
			set
			{
				if ((this._fechaRegistro != value))
				{
					this.OnfechaRegistroChanging(value);
					this.SendPropertyChanging();
					this._fechaRegistro = value;
					this.SendPropertyChanged("fechaRegistro");
					this.OnfechaRegistroChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_esMovil", DbType="Bit")]
		public System.Nullable<bool> esMovil
		{
			get
			{
				return this._esMovil;
			}
			set
			{
				if ((this._esMovil != value))
				{
					this.OnesMovilChanging(value);
					this.SendPropertyChanging();
					this._esMovil = value;
					this.SendPropertyChanged("esMovil");
					this.OnesMovilChanged();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Graficas")]
	public partial class Grafica : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _idGrafica;
		
		private string _Nombre;
		
		private System.DateTime _fecha;
		
		#region Definiciones de métodos de extensibilidad
    partial void OnLoaded();
    partial void OnValidate(global::System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnidGraficaChanging(long value);
    partial void OnidGraficaChanged();
    partial void OnNombreChanging(string value);
    partial void OnNombreChanged();
    partial void OnfechaChanging(System.DateTime value);
    partial void OnfechaChanged();
    #endregion
		
		public Grafica()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idGrafica", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long idGrafica
		{
			get
			{
				return this._idGrafica;
			}
			set
			{
				if ((this._idGrafica != value))
				{
					this.OnidGraficaChanging(value);
					this.SendPropertyChanging();
					this._idGrafica = value;
					this.SendPropertyChanged("idGrafica");
					this.OnidGraficaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nombre", DbType="VarChar(80) NOT NULL", CanBeNull=false)]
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
					this.OnNombreChanging(value);
					this.SendPropertyChanging();
					this._Nombre = value;
					this.SendPropertyChanged("Nombre");
					this.OnNombreChanged();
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
					this.OnfechaChanging(value);
					this.SendPropertyChanging();
					this._fecha = value;
					this.SendPropertyChanged("fecha");
					this.OnfechaChanged();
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

    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.GraficaItems")]
    public partial class GraficaItem : INotifyPropertyChanging, INotifyPropertyChanged
    {

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _idGraficaItem;

        private long _idGrafica;

        private string _valorX;

        private string _valorY;

        private string _valorY2;

        #region Definiciones de métodos de extensibilidad
        partial void OnLoaded();
        partial void OnValidate(global::System.Data.Linq.ChangeAction action);
        partial void OnCreated();
        partial void OnidGraficaItemChanging(long value);
        partial void OnidGraficaItemChanged();
        partial void OnidGraficaChanging(long value);
        partial void OnidGraficaChanged();
        partial void OnvalorXChanging(string value);
        partial void OnvalorXChanged();
        partial void OnvalorYChanging(string value);
        partial void OnvalorYChanged();
        partial void OnvalorY2Changing(string value);
        partial void OnvalorY2Changed();
        #endregion

        public GraficaItem()
        {
            OnCreated();
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_idGraficaItem", AutoSync = AutoSync.OnInsert, DbType = "BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public long idGraficaItem
        {
            get
            {
                return this._idGraficaItem;
            }
            set
            {
                if ((this._idGraficaItem != value))
                {
                    this.OnidGraficaItemChanging(value);
                    this.SendPropertyChanging();
                    this._idGraficaItem = value;
                    this.SendPropertyChanged("idGraficaItem");
                    this.OnidGraficaItemChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_idGrafica", DbType = "BigInt NOT NULL")]
        public long idGrafica
        {
            get
            {
                return this._idGrafica;
            }
            set
            {
                if ((this._idGrafica != value))
                {
                    this.OnidGraficaChanging(value);
                    this.SendPropertyChanging();
                    this._idGrafica = value;
                    this.SendPropertyChanged("idGrafica");
                    this.OnidGraficaChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_valorX", DbType = "VarChar(50) NOT NULL", CanBeNull = false)]
        public string valorX
        {
            get
            {
                return this._valorX;
            }
            set
            {
                if ((this._valorX != value))
                {
                    this.OnvalorXChanging(value);
                    this.SendPropertyChanging();
                    this._valorX = value;
                    this.SendPropertyChanged("valorX");
                    this.OnvalorXChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_valorY", DbType = "VarChar(50) NOT NULL", CanBeNull = false)]
        public string valorY
        {
            get
            {
                return this._valorY;
            }
            set
            {
                if ((this._valorY != value))
                {
                    this.OnvalorYChanging(value);
                    this.SendPropertyChanging();
                    this._valorY = value;
                    this.SendPropertyChanged("valorY");
                    this.OnvalorYChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_valorY2", DbType = "VarChar(50)")]
        public string valorY2
        {
            get
            {
                return this._valorY2;
            }
            set
            {
                if ((this._valorY2 != value))
                {
                    this.OnvalorY2Changing(value);
                    this.SendPropertyChanging();
                    this._valorY2 = value;
                    this.SendPropertyChanged("valorY2");
                    this.OnvalorY2Changed();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DispositivosClientes")]
	public partial class DispositivosCliente : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _idDispositivoCliente;
		
		private int _idClienteMovil;
		
		private string _tokenNotificacion;
		
		private string _idDispositivo;
		
		private string _dispositivo;
		
		private bool _activo;
		#region Definiciones de métodos de extensibilidad
    partial void OnLoaded();
    partial void OnValidate(global::System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnidDispositivoClienteChanging(int value);
    partial void OnidDispositivoClienteChanged();
    partial void OnidClienteMovilChanging(int value);
    partial void OnidClienteMovilChanged();
    partial void OntokenNotificacionChanging(string value);
    partial void OntokenNotificacionChanged();
    partial void OnidDispositivoChanging(string value);
    partial void OnidDispositivoChanged();
    partial void OndispositivoChanging(string value);
    partial void OndispositivoChanged();
    partial void OnactivoChanging(bool value);
    partial void OnactivoChanged();
    #endregion
		
		public DispositivosCliente()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idDispositivoCliente", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int idDispositivoCliente
		{
			get
			{
				return this._idDispositivoCliente;
			}
			set
			{
				if ((this._idDispositivoCliente != value))
				{
					this.OnidDispositivoClienteChanging(value);
					this.SendPropertyChanging();
					this._idDispositivoCliente = value;
					this.SendPropertyChanged("idDispositivoCliente");
					this.OnidDispositivoClienteChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idClienteMovil", DbType="Int NOT NULL")]
		public int idClienteMovil
		{
			get
			{
				return this._idClienteMovil;
			}
			set
			{
				if ((this._idClienteMovil != value))
				{
					this.OnidClienteMovilChanging(value);
					this.SendPropertyChanging();
					this._idClienteMovil = value;
					this.SendPropertyChanged("idClienteMovil");
					this.OnidClienteMovilChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tokenNotificacion", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string tokenNotificacion
		{
			get
			{
				return this._tokenNotificacion;
			}
			set
			{
				if ((this._tokenNotificacion != value))
				{
					this.OntokenNotificacionChanging(value);
					this.SendPropertyChanging();
					this._tokenNotificacion = value;
					this.SendPropertyChanged("tokenNotificacion");
					this.OntokenNotificacionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idDispositivo", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string idDispositivo
		{
			get
			{
				return this._idDispositivo;
			}
			set
			{
				if ((this._idDispositivo != value))
				{
					this.OnidDispositivoChanging(value);
					this.SendPropertyChanging();
					this._idDispositivo = value;
					this.SendPropertyChanged("idDispositivo");
					this.OnidDispositivoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dispositivo", DbType="VarChar(100)")]
		public string dispositivo
		{
			get
			{
				return this._dispositivo;
			}
			set
			{
				if ((this._dispositivo != value))
				{
					this.OndispositivoChanging(value);
					this.SendPropertyChanging();
					this._dispositivo = value;
					this.SendPropertyChanged("dispositivo");
					this.OndispositivoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_activo", DbType="Bit NOT NULL")]
		public bool activo
		{
			get
			{
				return this._activo;
			}
			set
			{
				if ((this._activo != value))
				{
					this.OnactivoChanging(value);
					this.SendPropertyChanging();
					this._activo = value;
					this.SendPropertyChanged("activo");
					this.OnactivoChanged();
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
