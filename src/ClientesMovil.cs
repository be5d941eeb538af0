/*
 * Maps rows of dbo.ClientesMovil to objects for LINQ to SQL. Each row has a database-generated
 * key, contact and address text, a nullable validity date, an active flag, and the
 * NotificacionesCliente rows joined on idClienteMovil. Each setter skips equal values, raises
 * PropertyChanging, stores the value, then raises PropertyChanged with the property's name, which
 * lets a DataContext snapshot the original row before the first edit. Adding a child to
 * NotificacionesClientes runs a callback that sets the child's ClientesMovil property, and
 * removing one runs a callback that clears it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;
namespace JalroNor 
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ClientesMovil")]
	public class ClientesMovil : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One cached args object with an empty name serves every change notice, because the
		/// changing event only needs to say that the entity is about to be modified.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _idClienteMovil;
		
		private string _correo;
		
		private string _clave;
		
		private string _razonSocial;
		
		private string _rfc;
		
		private string _estado;
		
		private string _municipio;
		
		private string _colonia;
		
		private string _direccion;
		
		private string _correoFacturacion;
		
		private System.Nullable<System.DateTime> _vigencia;
		
		private System.Nullable<bool> _activo;
		
		private EntitySet<NotificacionesCliente> _NotificacionesClientes;
		
		public ClientesMovil()
		{
			// The callbacks passed here run when an item is added to or removed from the set,
			// keeping the child's ClientesMovil property in step with membership.
			this._NotificacionesClientes = new EntitySet<NotificacionesCliente>(new Action<NotificacionesCliente>(this.attach_NotificacionesClientes), new Action<NotificacionesCliente>(this.detach_NotificacionesClientes));
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert leaves the value for the database to assign and
		/// reads it back into this property after an insert. Until then a new object holds 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idClienteMovil", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.SendPropertyChanging();
					this._idClienteMovil = value;
					this.SendPropertyChanged("idClienteMovil");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false only describes the column; the setter itself stores null without
		/// complaint.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_correo", DbType="VarChar(80) NOT NULL", CanBeNull=false)]
		public string correo
		{
			get
			{
				return this._correo;
			}
			set
			{
				if ((this._correo != value))
				{
					this.SendPropertyChanging();
					this._correo = value;
					this.SendPropertyChanged("correo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clave", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string clave
		{
			get
			{
				return this._clave;
			}
			set
			{
				if ((this._clave != value))
				{
					this.SendPropertyChanging();
					this._clave = value;
					this.SendPropertyChanged("clave");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_razonSocial", DbType="VarChar(100)")]
		public string razonSocial
		{
			get
			{
				return this._razonSocial;
			}
			set
			{
				if ((this._razonSocial != value))
				{
					this.SendPropertyChanging();
					this._razonSocial = value;
					this.SendPropertyChanged("razonSocial");
				}
			}
		}
		
		/// <summary>
		/// String != compares contents, not references, so setting an equal but separate string
		/// raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rfc", DbType="VarChar(14)")]
		public string rfc
		{
			get
			{
				return this._rfc;
			}
			set
			{
				if ((this._rfc != value))
				{
					this.SendPropertyChanging();
					this._rfc = value;
					this.SendPropertyChanged("rfc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_estado", DbType="VarChar(50)")]
		public string estado
		{
			get
			{
				return this._estado;
			}
			set
			{
				if ((this._estado != value))
				{
					this.SendPropertyChanging();
					this._estado = value;
					this.SendPropertyChanged("estado");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_municipio", DbType="VarChar(50)")]
		public string municipio
		{
			get
			{
				return this._municipio;
			}
			set
			{
				if ((this._municipio != value))
				{
					this.SendPropertyChanging();
					this._municipio = value;
					this.SendPropertyChanged("municipio");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_colonia", DbType="VarChar(50)")]
		public string colonia
		{
			get
			{
				return this._colonia;
			}
			set
			{
				if ((this._colonia != value))
				{
					this.SendPropertyChanging();
					this._colonia = value;
					this.SendPropertyChanged("colonia");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_direccion", DbType="VarChar(MAX)")]
		public string direccion
		{
			get
			{
				return this._direccion;
			}
			set
			{
				if ((this._direccion != value))
				{
					this.SendPropertyChanging();
					this._direccion = value;
					this.SendPropertyChanged("direccion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_correoFacturacion", DbType="VarChar(80)")]
		public string correoFacturacion
		{
			get
			{
				return this._correoFacturacion;
			}
			set
			{
				if ((this._correoFacturacion != value))
				{
					this.SendPropertyChanging();
					this._correoFacturacion = value;
					this.SendPropertyChanged("correoFacturacion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vigencia", DbType="DateTime")]
		public System.Nullable<System.DateTime> vigencia
		{
			get
			{
				return this._vigencia;
			}
			set
			{
				// This is a lifted comparison on DateTime?: a change from null to a date, or
				// between two different dates, raises the events, while null to null does not.
				if ((this._vigencia != value))
				{
					this.SendPropertyChanging();
					this._vigencia = value;
					this.SendPropertyChanged("vigencia");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_activo", DbType="Bit")]
		public System.Nullable<bool> activo
		{
			get
			{
				return this._activo;
			}
			set
			{
				// activo has three states, true, false and null, and a move between any two
				// different ones counts as a change.
				if ((this._activo != value))
				{
					this.SendPropertyChanging();
					this._activo = value;
					this.SendPropertyChanged("activo");
				}
			}
		}
		
		/// <summary>
		/// A child belongs to this client when its idClienteMovil equals this row's idClienteMovil.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ClientesMovil_NotificacionesCliente", Storage="_NotificacionesClientes", ThisKey="idClienteMovil", OtherKey="idClienteMovil")]
		public EntitySet<NotificacionesCliente> NotificacionesClientes
		{
			get
			{
				return this._NotificacionesClientes;
			}
			set
			{
				this._NotificacionesClientes.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This runs before the field is written, so a listener still sees the old value in place.
		/// Raising it after the write would let a tracker record the new value as the original.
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
		
		private void attach_NotificacionesClientes(NotificacionesCliente entity)
		{
			// Raises the changing notice on this parent first, then points the child back at this
			// client.
			this.SendPropertyChanging();
			entity.ClientesMovil = this;
		}
		
		private void detach_NotificacionesClientes(NotificacionesCliente entity)
		{
			// Removal from the set leaves the child's reference to this client set to null.
			this.SendPropertyChanging();
			entity.ClientesMovil = null;
		}
	}
}
#pragma warning restore 1591
