/*
 * Maps rows of dbo.vValores to plain objects for LINQ to SQL. Each row holds a year and month, a
 * commodity name and id, five decimal values v1 to v5 with a total, five fixed-width text fields
 * h1 to h5, units, a capture date, a variable name and id, a batch id, a comment and idValores.
 * Unlike the classes above, it implements no change notification and marks no column as a primary
 * key, so each setter only stores the value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
namespace JalroNor 
{
	/// <summary>
	/// No column here has IsPrimaryKey. LINQ to SQL keeps no identity cache for such a type and
	/// refuses inserts, updates and deletes for it through SubmitChanges, so these objects serve
	/// for querying.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vValores")]
	public class vValore
	{
		
		private System.Nullable<int> _anio;
		
		private string _mes;
		
		private string _Commodity;
		
		private System.Nullable<decimal> _v1;
		
		private System.Nullable<decimal> _v2;
		
		private System.Nullable<decimal> _v3;
		
		private System.Nullable<decimal> _v5;
		
		private System.Nullable<decimal> _v4;
		
		private System.Nullable<decimal> _total;
		
		private string _h1;
		
		private string _h2;
		
		private string _h3;
		
		private string _h4;
		
		private string _h5;
		
		private string _unidades;
		
		private System.Nullable<System.DateTime> _fechaCaptura;
		
		private string _variable;
		
		private int _idCommodity;
		
		private string _comentario;
		
		private System.Nullable<int> _idVariable;
		
		private System.Nullable<int> _idBatch;
		
		private int _idValores;
		
		/// <summary>
		/// The constructor is empty because there are no associations to wire up.
		/// </summary>
		public vValore()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_anio", DbType="Int")]
		public System.Nullable<int> anio
		{
			get
			{
				return this._anio;
			}
			set
			{
				// A null-to-5 change stores the value and 5-to-5 skips it. With no events to
				// suppress here, the guard only avoids a redundant write.
				if ((this._anio != value))
				{
					this._anio = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mes", DbType="NVarChar(30)")]
		public string mes
		{
			get
			{
				return this._mes;
			}
			set
			{
				if ((this._mes != value))
				{
					this._mes = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Commodity", DbType="VarChar(100)")]
		public string Commodity
		{
			get
			{
				return this._Commodity;
			}
			set
			{
				if ((this._Commodity != value))
				{
					this._Commodity = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,2) allows up to 16 digits before the point and 2 after, so the largest
		/// magnitude is 9999999999999999.99.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_v1", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> v1
		{
			get
			{
				return this._v1;
			}
			set
			{
				if ((this._v1 != value))
				{
					this._v1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_v2", DbType="Decimal(18,2)")]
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
					this._v2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_v3", DbType="Decimal(18,2)")]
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
					this._v3 = value;
				}
			}
		}
		
		/// <summary>
		/// v5 is declared before v4, but LINQ to SQL matches columns by name through Storage, so
		/// this order has no effect on loading.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_v5", DbType="Decimal(18,2)")]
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
					this._v5 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_v4", DbType="Decimal(18,2)")]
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
					this._v4 = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(21,2) leaves room for 19 digits before the point, three more than v1 to v5.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", DbType="Decimal(21,2)")]
		public System.Nullable<decimal> total
		{
			get
			{
				return this._total;
			}
			set
			{
				if ((this._total != value))
				{
					this._total = value;
				}
			}
		}
		
		/// <summary>
		/// Char(80) is fixed-width: SQL Server pads shorter values with trailing spaces, so a
		/// stored "abc" reads back as 80 characters and C# string comparisons see that padding.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_h1", DbType="Char(80)")]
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
					this._h1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_h2", DbType="Char(80)")]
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
					this._h2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_h3", DbType="Char(80)")]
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
					this._h3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_h4", DbType="Char(80)")]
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
					this._h4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_h5", DbType="Char(80)")]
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
					this._h5 = value;
				}
			}
		}
		
		/// <summary>
		/// The same padding applies here, to 50 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unidades", DbType="Char(50)")]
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
					this._unidades = value;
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
					this._fechaCaptura = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_variable", DbType="VarChar(80)")]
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
					this._variable = value;
				}
			}
		}
		
		/// <summary>
		/// This id is not nullable, unlike idVariable and idBatch, so a row that carries NULL in
		/// this column cannot be loaded into this int.
		/// </summary>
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
		
		/// <summary>
		/// VarChar(8000) is the largest size a varchar can take short of MAX; longer text does not
		/// fit this column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comentario", DbType="VarChar(8000)")]
		public string comentario
		{
			get
			{
				return this._comentario;
			}
			set
			{
				if ((this._comentario != value))
				{
					this._comentario = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idVariable", DbType="Int")]
		public System.Nullable<int> idVariable
		{
			get
			{
				return this._idVariable;
			}
			set
			{
				if ((this._idVariable != value))
				{
					this._idVariable = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idBatch", DbType="Int")]
		public System.Nullable<int> idBatch
		{
			get
			{
				return this._idBatch;
			}
			set
			{
				if ((this._idBatch != value))
				{
					this._idBatch = value;
				}
			}
		}
		
		/// <summary>
		/// Although it is NOT NULL, idValores is not marked as a key, so two rows with the same
		/// value load as separate objects.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idValores", DbType="Int NOT NULL")]
		public int idValores
		{
			get
			{
				return this._idValores;
			}
			set
			{
				if ((this._idValores != value))
				{
					this._idValores = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
