/*
 * Maps rows of dbo.CommoditiesComentarios to objects for LINQ to SQL. Each holds a
 * database-generated key, a nullable idCommodity and a text comment, with no associations to other
 * entities. Its setters follow the same notifying pattern as the classes above: skip equal values,
 * raise PropertyChanging, store, then raise PropertyChanged.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CommoditiesComentarios")]
	public class CommoditiesComentario : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _idComentario;
		
		private System.Nullable<int> _idCommodity;
		
		private string _Comentario;
		
		public CommoditiesComentario()
		{
		}
		
		/// <summary>
		/// The identity key is filled in from the database after an insert; a new, unsaved object
		/// holds 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idComentario", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int idComentario
		{
			get
			{
				return this._idComentario;
			}
			set
			{
				if ((this._idComentario != value))
				{
					this.SendPropertyChanging();
					this._idComentario = value;
					this.SendPropertyChanged("idComentario");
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
					this.SendPropertyChanging();
					this._idCommodity = value;
					this.SendPropertyChanged("idCommodity");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this column out of the optimistic concurrency check on update,
		/// since SQL Server cannot compare text values in a WHERE clause. Concurrent edits to this
		/// column alone are therefore not detected.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comentario", DbType="Text", UpdateCheck=UpdateCheck.Never)]
		public string Comentario
		{
			get
			{
				return this._Comentario;
			}
			set
			{
				if ((this._Comentario != value))
				{
					this.SendPropertyChanging();
					this._Comentario = value;
					this.SendPropertyChanged("Comentario");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// When no one has subscribed, the event is null and nothing is raised.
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
}
#pragma warning restore 1591
