/*
 * Maps rows of dbo.ArbolNotificacion to objects for LINQ to SQL, each with its own id, a nullable
 * parent id, a name, and the NotificacionesCliente rows that share its idElemento. Every setter
 * raises PropertyChanging before it stores a value and PropertyChanged after, so a DataContext can
 * track edits. The EntitySet callbacks keep each child's back-reference pointing at this node.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ArbolNotificacion")]
	public class ArbolNotificacion : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Every instance shares this one object. Its empty property name tells listeners that some
		/// property is about to change without naming it, so no new args are allocated on each set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _idElemento;
		
		private System.Nullable<int> _idElementoPadre;
		
		private string _Nombre;
		
		private EntitySet<NotificacionesCliente> _NotificacionesClientes;
		
		public ArbolNotificacion()
		{
			this._NotificacionesClientes = new EntitySet<NotificacionesCliente>(new Action<NotificacionesCliente>(this.attach_NotificacionesClientes), new Action<NotificacionesCliente>(this.detach_NotificacionesClientes));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idElemento", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int idElemento
		{
			get
			{
				return this._idElemento;
			}
			set
			{
				// Because of the equality guard, assigning the current value raises no events and
				// leaves the row unmarked as changed.
				if ((this._idElemento != value))
				{
					this.SendPropertyChanging();
					this._idElemento = value;
					this.SendPropertyChanged("idElemento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idElementoPadre", DbType="Int")]
		public System.Nullable<int> idElementoPadre
		{
			get
			{
				return this._idElementoPadre;
			}
			set
			{
				// The comparison is lifted over nullables: going from null to 3 raises both
				// events, while null to null raises none.
				if ((this._idElementoPadre != value))
				{
					this.SendPropertyChanging();
					this._idElementoPadre = value;
					this.SendPropertyChanged("idElementoPadre");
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
					this.SendPropertyChanging();
					this._Nombre = value;
					this.SendPropertyChanged("Nombre");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ArbolNotificacion_NotificacionesCliente", Storage="_NotificacionesClientes", ThisKey="idElemento", OtherKey="idElemento")]
		public EntitySet<NotificacionesCliente> NotificacionesClientes
		{
			get
			{
				return this._NotificacionesClientes;
			}
			set
			{
				// Assign keeps the same EntitySet instance, so the attach and detach callbacks
				// wired in the constructor stay in place.
				this._NotificacionesClientes.Assign(value);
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
		
		private void attach_NotificacionesClientes(NotificacionesCliente entity)
		{
			this.SendPropertyChanging();
			entity.ArbolNotificacion = this;
		}
		
		private void detach_NotificacionesClientes(NotificacionesCliente entity)
		{
			this.SendPropertyChanging();
			entity.ArbolNotificacion = null;
		}
	}
}
#pragma warning restore 1591
