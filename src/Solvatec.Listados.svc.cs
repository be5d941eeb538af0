/*
 * Serves chart lists, chart points, a notification tree, per-client notification settings and
 * fixed commodity and base catalogues as JSON text built with DataContractJsonSerializer. Each
 * operation writes its objects one after another into a MemoryStream and decodes the written bytes
 * as UTF-8, so a list comes back as JSON objects placed end to end, with no enclosing array and no
 * separators. Operations that read the database create their own BDDataContext per call and share
 * no state between calls. Exceptions are caught inside each method and turned into a fallback
 * string instead of being propagated: an empty string for most operations, "false" or "0" for the
 * notification settings operations.
 */
using System;
using System.Security;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.Linq;
using System.Data.Linq;
using System.Data;
using System.Runtime.Serialization.Json;
using System.Web.Script.Serialization;

namespace JalroNor
{
	public partial class Solvatec : ISolvatec
	{
		/// <summary>
		/// Returns the graphs dated from the start of the current local day onward as concatenated
		/// {idGrafica, titulo} JSON objects. With no matching graph it returns the JSON
		/// empty-string literal "" (two quote characters), and on any exception it returns an empty
		/// string.
		/// </summary>
		[OperationBehavior]
		public string ObtenListadoGraficas()
		{
			string reporteListado = string.Empty;
			using (BDDataContext dc = new BDDataContext())
			{
				try
				{
					//Se busca el listado de graficas que correspondan a la consulta para su envio
                    DateTime fechaActual = DateTime.Now;
                    // The cutoff drops the time part of DateTime.Now, so at 15:30 the filter
                    // compares against 00:00 of the same day and keeps today's graphs and later
                    // ones.
                    var listado = (from g in dc.Graficas
								   where g.fecha >= new DateTime(fechaActual.Year, fechaActual.Month, fechaActual.Day)
								   select g).ToList();
					//Inicia la escritura de cada estructura para retornarse como un cadena de Json
                    using (var memoryStream = new MemoryStream())
					{
						if (listado.Count > 0)
						{
							foreach (Grafica item in listado)
							{
                                DataContractJsonSerializer serializerListado = new DataContractJsonSerializer(typeof(GraficaReporte));
                                GraficaReporte graficaReporte = new GraficaReporte()
                                                            {
                                                                idGrafica = item.idGrafica,
                                                                titulo = item.Nombre
                                                            };
                                serializerListado.WriteObject(memoryStream, graficaReporte);
							}
							// GetBuffer exposes the stream's whole internal array, which can be
							// longer than what was written, so only the first Length bytes are
							// decoded; this keeps trailing zero bytes out of the result.
							reporteListado = Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, Convert.ToInt32(memoryStream.Length));
						}
						else
						{
                            // Serializing an empty string yields the two-character JSON text "",
                            // which differs from the empty string returned after an exception.
                            DataContractJsonSerializer serializerListado = new DataContractJsonSerializer(typeof(string));
							serializerListado.WriteObject(memoryStream, string.Empty);
							reporteListado = Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, Convert.ToInt32(memoryStream.Length));
						}
					}
				}
				catch { /*No hacer nada*/ }
				finally { dc.Dispose(); }
			}
			return reporteListado;
		}

		/// <summary>
		/// Returns each GraficaItem of the given graph as a {valorX, valorY} JSON object,
		/// concatenated. Unlike ObtenListadoGraficas there is no separate empty case: an unknown id
		/// or a graph with no items gives an empty string, the same result as an exception.
		/// </summary>
		[OperationBehavior]
		public string ObtenItemsGrafica(int idGrafica)
		{
			string reporteListado = string.Empty;
			using (BDDataContext dc = new BDDataContext())
			{
				try
				{
					//Se busca el listado de las prociones de la grafica a consultar
					var listado = dc.GraficaItems
									.Where(g => g.idGrafica.Equals(idGrafica))
									.ToList();
					//Inicia la escritura de cada estructura para retornarse como un cadena de Json
					using (var memoryStream = new MemoryStream())
					{
						// One serializer is reused for all items; each WriteObject call appends a
						// complete JSON object directly after the previous one.
						DataContractJsonSerializer serializerListado = new DataContractJsonSerializer(typeof(GraficaValor));
						foreach (GraficaItem item in listado)
						{
							GraficaValor graficaValor = new GraficaValor()
													  {
														  valorX = item.valorX,
														  valorY = item.valorY
													  };
							serializerListado.WriteObject(memoryStream, graficaValor);
						}
						reporteListado = Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, Convert.ToInt32(memoryStream.Length));
					}
				}
				catch { /*No hacer nada*/ }
				finally { dc.Dispose(); }
			}
			return reporteListado;
		}

        /// <summary>
        /// Returns every ArbolNotificacion row as a {idElemento, nombre, idElementoPadre} object in
        /// one flat sequence, so the tree structure is carried only by the parent ids.
        /// </summary>
        [OperationBehavior]
        public string ObtenArbolNotificaciones()
        {
			string reporteArbol = string.Empty;
			using (BDDataContext dc = new BDDataContext())
			{
				try
				{
					//Se busca el listado de informacion del arbol
					var listado = (from a in dc.ArbolNotificacions
								   select a).ToList();
					//Inicia la escritura de cada estructura para retornarse como un cadena de Json
					using (var memoryStream = new MemoryStream())
					{
						DataContractJsonSerializer serializerListado = new DataContractJsonSerializer(typeof(NotificacionesItem));
						foreach (ArbolNotificacion item in listado)
						{
                            NotificacionesItem notificacion = new NotificacionesItem
                                                            {
                                                                idElemento = item.idElemento,
                                                                nombre = item.Nombre
                                                            };
                            // Elements with a null parent in the database do not have
                            // idElementoPadre assigned, so it keeps whatever default
                            // NotificacionesItem gives it.
                            if (item.idElementoPadre.HasValue)
                                notificacion.idElementoPadre = item.idElementoPadre.Value;

							serializerListado.WriteObject(memoryStream, notificacion);
						}
						reporteArbol = Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, Convert.ToInt32(memoryStream.Length));
					}
				}
				catch { /*No hacer nada*/ }
				finally { dc.Dispose(); }
			}
			return reporteArbol;
        }

        /// <summary>
        /// Replaces a mobile client's notification subscriptions with the comma-separated element
        /// ids in idElementos and returns "true", or "false" if anything fails. The delete and all
        /// inserts run in one transaction, so a failure part way through, for example "4,x" failing
        /// to convert "x", also rolls back the delete and the previous subscriptions remain.
        /// </summary>
        [OperationBehavior]
        public string GuardarConfiguracionNotificaciones(int idClienteMovil, string idElementos)
        {
			string confirmacion = string.Empty;
			using (BDDataContext dc = new BDDataContext())
			{
				try
				{
					//Abriendo transaccion y borrando registros anteriores
					dc.Connection.Open();
					// Assigning dc.Transaction makes ExecuteCommand and the later SubmitChanges
					// calls run inside this transaction; the connection has to be opened on the
					// line above before BeginTransaction can be called.
					dc.Transaction = dc.Connection.BeginTransaction();
					// ExecuteCommand sends the {0} placeholder as a command parameter rather than
					// inserting the value into the SQL text.
					dc.ExecuteCommand(@"DELETE FROM NotificacionesClientes WHERE idClienteMovil = {0}", idClienteMovil);
					dc.SubmitChanges();

					//Guardando la nueva informacion pasada por parte de los clientes
					string[] arregloIds = idElementos.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
					for (int z = 0; z < arregloIds.Length; z++)
					{
						NotificacionesCliente registro = new NotificacionesCliente
														 {
															 idClienteMovil = idClienteMovil,
															 idElemento = Convert.ToInt32(arregloIds[z])
														 };
						dc.NotificacionesClientes.InsertOnSubmit(registro);
						// Each registro is submitted on its own inside the loop, and all of them
						// stay uncommitted until Commit runs.
						dc.SubmitChanges();
					}
					dc.Transaction.Commit();
					//Inicia la escritura de cada estructura para retornarse como un cadena de Json
					using (var memoryStream = new MemoryStream())
					{
						DataContractJsonSerializer serializerListado = new DataContractJsonSerializer(typeof(bool));
						serializerListado.WriteObject(memoryStream, true);
						confirmacion = Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, Convert.ToInt32(memoryStream.Length));
					}
				}
				catch
				{
					// Transaction is still null when opening the connection or starting the
					// transaction failed, and in that case there is nothing to roll back.
					if (dc.Transaction != null) dc.Transaction.Rollback();
					//Inicia la escritura de cada estructura para retornarse como un cadena de Json
					using (var memoryStream = new MemoryStream())
					{
						DataContractJsonSerializer serializerListado = new DataContractJsonSerializer(typeof(bool));
						serializerListado.WriteObject(memoryStream, false);
						confirmacion = Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, Convert.ToInt32(memoryStream.Length));
					}
				}
				finally { dc.Dispose(); }
			}
			return confirmacion;
        }

		/// <summary>
		/// Returns the element ids a client is subscribed to as concatenated {idElemento} objects.
		/// A client with no rows gives an empty string, and an exception gives the JSON number 0.
		/// </summary>
		[OperationBehavior]
		public string ObtenerConfiguracionNotificaciones(int idClienteMovil)
		{
			string confirmacion = string.Empty;
			using (BDDataContext dc = new BDDataContext())
			{
				try
				{
					//Se busca la informacion de las configuraciones del cliente
					var listado = (from n in dc.NotificacionesClientes
								   where n.idClienteMovil.Equals(idClienteMovil)
								   select n.idElemento).ToList();
					//Inicia la escritura de cada estructura para retornarse como un cadena de Json
					using (var memoryStream = new MemoryStream())
					{
						DataContractJsonSerializer serializerListado = new DataContractJsonSerializer(typeof(ClienteNotificacionesItem));
						foreach (int item in listado)
							serializerListado.WriteObject(memoryStream, new ClienteNotificacionesItem { idElemento = item });
						confirmacion = Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, Convert.ToInt32(memoryStream.Length));
					}
				}
				catch
				{
					//Inicia la escritura de cada estructura para retornarse como un cadena de Json
					using (var memoryStream = new MemoryStream())
					{
						DataContractJsonSerializer serializerListado = new DataContractJsonSerializer(typeof(int));
						serializerListado.WriteObject(memoryStream, 0);
						confirmacion = Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, Convert.ToInt32(memoryStream.Length));
					}
				}
				finally { dc.Dispose(); }
			}
			return confirmacion;
		}

        /// <summary>
        /// Returns a fixed catalogue of five commodities with ids 1, 2, 3, 6 and 12, in that order.
        /// The data context is created, but no query is run and the list does not come from the
        /// database.
        /// </summary>
        [OperationBehavior]
        public string ObtenerCommoditiesBases()
        {
            string reporteCommodities = string.Empty;
            using (BDDataContext dc = new BDDataContext())
            {
                try
                {
					using (var memoryStream = new MemoryStream())
					{
						DataContractJsonSerializer serializerListado = new DataContractJsonSerializer(typeof(CommodityBase));
						CommodityBase commodityBase = new CommodityBase()
												   {
													   idCommodity = 1,
													   commodity = "Maíz"
												   };
						serializerListado.WriteObject(memoryStream, commodityBase);
						commodityBase = new CommodityBase()
									 {
										 idCommodity = 2,
										 commodity = "Trigo"
									 };
						serializerListado.WriteObject(memoryStream, commodityBase);
						commodityBase = new CommodityBase()
									 {
										 idCommodity = 3,
										 commodity = "Soya"
									 };
						serializerListado.WriteObject(memoryStream, commodityBase);
						commodityBase = new CommodityBase()
									 {
										 idCommodity = 6,
										 commodity = "Sorgo"
									 };
						serializerListado.WriteObject(memoryStream, commodityBase);
						commodityBase = new CommodityBase()
									 {
										 idCommodity = 12,
										 commodity = "Pasta de Soya"
									 };
						// Id 12 is the value ObtenerUnidadesBases checks to choose the unit "USD x
						// TC".
						serializerListado.WriteObject(memoryStream, commodityBase);
						reporteCommodities = Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, Convert.ToInt32(memoryStream.Length));
					}
                }
                catch { /*No hacer nada*/ }
                finally { dc.Dispose(); }
            }
            return reporteCommodities;
        }

        /// <summary>
        /// Returns two fixed transport types, 1 "Ferrocarril" and 2 "Maritimo", with no database
        /// access and no exception handling.
        /// </summary>
        [OperationBehavior]
        public string ObtenerTipoBases()
        {
            string reporteTipoBases = string.Empty;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                DataContractJsonSerializer serializerListado = new DataContractJsonSerializer(typeof(TipoBase));
                TipoBase tipoBase = new TipoBase()
                {
                    idTipo = 1,
                    tipo = "Ferrocarril"
                };
                serializerListado.WriteObject(memoryStream, tipoBase);
                tipoBase = new TipoBase
                                          {
                                              idTipo = 2,
                                              tipo = "Maritimo"
                                          };
                serializerListado.WriteObject(memoryStream, tipoBase);
                reporteTipoBases = Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, Convert.ToInt32(memoryStream.Length));
            }
            return reporteTipoBases;
        }

        /// <summary>
        /// Returns two units. The first always has id 1, and its text depends on idCommodity: 12
        /// gets "USD x TC", and any other value, such as 1, gets "USD x Bushel". The second is
        /// always id 2, "MXP x TM".
        /// </summary>
        [OperationBehavior]
        public string ObtenerUnidadesBases(byte idCommodity)
        {
            string reporteUnidadBases = string.Empty;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                DataContractJsonSerializer serializerListado = new DataContractJsonSerializer(typeof(UnidadBase));
                UnidadBase unidadBase;
                // The constant 12 converts implicitly to byte, so the Equals(byte) overload is
                // chosen and the comparison is made by value.
                if (idCommodity.Equals(12))
                    unidadBase = new UnidadBase() { idUnidad = 1, unidad = "USD x TC" };
                else
                    unidadBase = new UnidadBase() { idUnidad = 1, unidad = "USD x Bushel" };
                serializerListado.WriteObject(memoryStream, unidadBase);
                unidadBase = new UnidadBase() { idUnidad = 2, unidad = "MXP x TM" };
                serializerListado.WriteObject(memoryStream, unidadBase);
                reporteUnidadBases = Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, Convert.ToInt32(memoryStream.Length));
            }
            return reporteUnidadBases;
        }
    }
}
