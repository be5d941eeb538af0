/*
 * Builds a chart series of historical import bases for one commodity, origin and destination, and
 * returns it as JSON text. ObtenerGraficaBases sets the shared BDConn connection string and then
 * takes one of two paths based on idTipo, each reading up to about four years of rows from
 * BasesOrigenImportadas. For each row it adds the applicable freight and internment costs to the
 * scaled base. It then writes the point into a single MemoryStream. EscaparSql prepares text
 * values for quoted SQL literals, and the ObtenMes overloads convert between Spanish month names
 * and month numbers. The data contract classes at the end define JSON shapes keyed by their
 * property names.
 */
using System.ServiceModel.Activation;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using System.Web;

using Velmelin;
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Text;

namespace JalroNor
{
    public partial class Solvatec : ISolvatec
    {
        #region graficas iniciales

        #region BasesOrigenImportadas

        /// <summary>
        /// OperationBehavior is applied with its default settings; every failure inside the method
        /// is caught, so callers only ever see a string, which is empty when the outer try fails.
        /// </summary>
        [System.ServiceModel.OperationBehavior()]
        public string ObtenerGraficaBases(byte idCommodity, byte idTipo, string origen, string destino, string tipoPrecio)
        {
            // The connection string is assigned to a static BDConn member before the instance is
            // created, so every BDConn built afterwards in the process reads this same value.
            Velmelin.BDConn.setConnStr = ConfigurationManager.ConnectionStrings["Conexion"].ConnectionString;
            BDConn bdConn = new BDConn(false);

            string resultado = string.Empty;

            using (BDDataContext contexto = new BDDataContext())
            {
                try
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // A single serializer writes every point into the same stream, one after
                        // another, so the result is a run of JSON objects with no enclosing array
                        // or separators between them.
                        DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(GraficaBasesValor));

                        if (idTipo.Equals(1)) //Futuro
                        {
                            DataTable data = new DataTable();
                            // For commodity 3, an origin of "Kansas" is looked up as the city
                            // "Nebraska"; every other origin is used as given, with its single
                            // quotes doubled.
                            string nombreOrigen = EscaparSql((idCommodity.Equals(3) && origen.Equals("Kansas")) ? "Nebraska" : origen);
                            decimal fleteTerrestre = 0M;
                            string nombreDestino = string.Empty;
                            decimal base_ = 0M;
                            // Per-commodity multiplier applied to every base below; it is read
                            // once per call.
                            decimal InvBurshell = Convert.ToDecimal(bdConn.ExecuteElementQuery("SELECT InvBurshellTon FROM Commodity WHERE idCommodity = " + idCommodity));

                            // A destination containing "(ref" in any letter case selects the
                            // reference branch, which filters rows by row and month instead of
                            // esReferencia = 0.
                            if (!destino.ToLower().Contains("(ref"))
                            {
                                // The cutoff is January 1 of the year four years before the
                                // current one and is exclusive. For a current year Y, only files
                                // dated after Y-4-01-01 are returned, oldest first.
                                data = bdConn.ExecuteDataTableQuery("SELECT baseOrigen, baseFuturo, fechaArchivo, abreviacion FROM BasesOrigenImportadas where fechaArchivo > '" + (DateTime.Now.AddYears(-4).Year) + "-01-01' and idCommodity = " + idCommodity + " and ciudad = '" + nombreOrigen + "' and esReferencia = 0 order by fechaArchivo asc");
                                // Plain substring replacement, so any destination containing
                                // "Monterrey" or "Tula" is renamed before it is used in the
                                // freight and internment lookups.
                                nombreDestino = destino.Replace("Monterrey", "Salinas Victoria");
                                nombreDestino = nombreDestino.Replace("Tula", "Bojay (Tula)");
                            }
                            else
                            {
                                // "(Tula)" is removed first so that the first "(" found is the
                                // reference's. For example, "Monterrey (Ref: Marzo)" becomes "Ref:
                                // Marzo)", then "Marzo", which maps to month 3; any unrecognised
                                // name maps to 0.
                                string centroConsumo = destino.Replace("(Tula)", "");
                                byte mesDestino = ObtenMes(centroConsumo.Substring(centroConsumo.IndexOf("(") + 1).Replace(")", string.Empty).Replace("Ref:", string.Empty).Trim());
                                // The dates are listed newest first, so the value read is taken as
                                // the latest file date for this commodity and city.
                                DateTime fechaComparar = Convert.ToDateTime(bdConn.ExecuteElementQuery("SELECT fechaArchivo FROM BasesOrigenImportadas WHERE idCommodity = " + idCommodity + " AND ciudad = '" + nombreOrigen + "' ORDER BY fechaArchivo desc"));
                                // Finds which row the chosen month occupied in that latest file;
                                // that row number is then used to filter the whole history.
                                byte fila = Convert.ToByte(bdConn.ExecuteElementQuery("SELECT fila FROM BasesOrigenImportadas WHERE idCommodity = " + idCommodity + " AND ciudad = '" + nombreOrigen + "' AND fechaArchivo = '" + fechaComparar.ToString("yyyy-MM-dd") + "' AND mes = " + mesDestino));
                                data = bdConn.ExecuteDataTableQuery("SELECT baseOrigen, baseFuturo, fechaArchivo, abreviacion FROM BasesOrigenImportadas where fechaArchivo > '" + (DateTime.Now.AddYears(-4).Year) + "-01-01' and idCommodity = " + idCommodity + " and ciudad = '" + nombreOrigen + "' and fila = " + fila + " and mes = " + mesDestino + " order by fechaArchivo asc");
                                nombreDestino = destino.Replace("Monterrey", "Salinas Victoria");
                                nombreDestino = nombreDestino.Replace("Tula", "Bojay (Tula)");
                                // The reference text is cut off after the renames. For example,
                                // "Tula (Ref: Marzo)" becomes "Bojay (Tula) (Ref: Marzo)" and then
                                // "Bojay (Tula)".
                                nombreDestino = nombreDestino.Substring(0, nombreDestino.IndexOf("(Ref")).Trim();
                            }

                            decimal gastoInternacion;
                            try
                            { //Obtiene el gasto de internación
                                // Uses the first row's origin abbreviation for the whole series.
                                // If there are no rows, or the lookup fails, the catch sets the
                                // cost to 0.
                                gastoInternacion = Convert.ToDecimal(bdConn.ExecuteElementQuery("SELECT gastoInternacion FROM BasesGastoInternacion WHERE idCommodity = " + idCommodity + " AND origen = '" + EscaparSql(data.Rows[0]["abreviacion"].ToString()) + "' AND centroConsumo = '" + EscaparSql(nombreDestino) + "' AND activo = 1 ORDER BY fecha DESC"));
                            }
                            catch { gastoInternacion = 0; }

                            // Each row has its own try, so a row whose freight or values cannot be
                            // read is left out of the output and the loop continues.
                            for (var i = 0; i < data.Rows.Count; i++)
                            {
                                try
                                {
                                    // Every branch takes the latest freight on or before the row's
                                    // file date. Commodity 12 borrows commodity 3's freight scaled
                                    // by 0.848M. Kansas origins for commodities 1 and 3 filter by
                                    // destination without the row's abbreviation.
                                    if (idCommodity.Equals(12))
                                    {
                                        fleteTerrestre = Convert.ToDecimal(bdConn.ExecuteElementQuery("SELECT TOP(1) flete FROM BasesFletesTerrestresImportadas WHERE idCommodity = 3 AND destino = '" + EscaparSql(nombreDestino) + "' AND fechaArchivo <= '" + Convert.ToDateTime(data.Rows[i]["fechaArchivo"]).ToString("yyyy-MM-dd") + "' ORDER BY fechaArchivo DESC")) * 0.848M;
                                    }
                                    else if (idCommodity.Equals(1) && origen.Equals("Kansas"))
                                    {
                                        fleteTerrestre = Convert.ToDecimal(bdConn.ExecuteElementQuery("SELECT TOP(1) flete FROM BasesFletesTerrestresImportadas WHERE idCommodity = " + idCommodity + " and fechaArchivo <= '" + Convert.ToDateTime(data.Rows[i]["fechaArchivo"]).ToString("yyyy-MM-dd") + "' and destino = '" + EscaparSql(nombreDestino) + "' order by fechaarchivo desc"));
                                    }
                                    else if (idCommodity.Equals(3) && origen.Equals("Kansas"))
                                    {
                                        fleteTerrestre = Convert.ToDecimal(bdConn.ExecuteElementQuery("SELECT TOP(1) flete FROM BasesFletesTerrestresImportadas WHERE idCommodity = " + idCommodity + " and Origen = 'KS' and fechaArchivo <= '" + Convert.ToDateTime(data.Rows[i]["fechaArchivo"]).ToString("yyyy-MM-dd") + "' and destino = '" + EscaparSql(nombreDestino) + "' order by fechaarchivo desc"));
                                    }
                                    else
                                    {
                                        fleteTerrestre = Convert.ToDecimal(bdConn.ExecuteElementQuery("SELECT TOP(1) flete FROM BasesFletesTerrestresImportadas WHERE idCommodity = " + idCommodity + " and Origen = '" + EscaparSql(data.Rows[i]["abreviacion"].ToString()) + "' and fechaArchivo <= '" + Convert.ToDateTime(data.Rows[i]["fechaArchivo"]).ToString("yyyy-MM-dd") + "' and destino = '" + EscaparSql(nombreDestino) + "' order by fechaarchivo desc"));
                                    }

                                    // The comparison ignores case, so "Llegada" also selects
                                    // baseOrigen; any other value uses baseFuturo.
                                    if (tipoPrecio.ToLower().Equals("llegada"))
                                    {
                                        // Commodity 12 bases are multiplied as stored, while the
                                        // others are divided by 100 first. For example, a base of
                                        // 50 with a multiplier of 40 gives 20; adding freight of
                                        // 30 and internment of 10 gives 60.
                                        if (idCommodity.Equals(12)) { base_ = (Convert.ToDecimal(data.Rows[i]["baseOrigen"]) * InvBurshell); } else { base_ = (Convert.ToDecimal(data.Rows[i]["baseOrigen"]) / 100) * InvBurshell; }
                                        base_ = base_ + fleteTerrestre + gastoInternacion;
                                    }
                                    else
                                    {
                                        if (idCommodity.Equals(12)) { base_ = (Convert.ToDecimal(data.Rows[i]["baseFuturo"]) * InvBurshell); } else { base_ = (Convert.ToDecimal(data.Rows[i]["baseFuturo"]) / 100) * InvBurshell; }
                                        base_ = base_ + fleteTerrestre + gastoInternacion;
                                    }

                                    GraficaBasesValor graficaValor = new GraficaBasesValor();
                                    // The date becomes the X value and its year becomes the series
                                    // name, so points are grouped into one series per calendar
                                    // year.
                                    graficaValor.valorX = Convert.ToDateTime(data.Rows[i]["fechaArchivo"]).ToString("dd/MM/yyyy");
                                    // The "f2" format rounds to two decimals using the thread's
                                    // current culture, so the decimal separator follows that
                                    // culture.
                                    graficaValor.valorY = string.Format("{0:f2}", base_);
                                    graficaValor.serie = Convert.ToDateTime(data.Rows[i]["fechaArchivo"]).ToString("yyyy");

                                    serializer.WriteObject(ms, graficaValor);
                                }
                                catch { }
                            }
                        }
                        else //Spot
                        {
                            DataTable data = new DataTable();
                            decimal tarifa = 0M;
                            decimal gastoInternacion = 0M;
                            decimal base_ = 0M;
                            decimal InvBurshell = Convert.ToDecimal(bdConn.ExecuteElementQuery("SELECT InvBurshellTon FROM Commodity WHERE idCommodity = " + idCommodity));
                            // On this path only the origin is stripped of its reference suffix.
                            // For example, "Houston (Ref: Mayo)" is queried as "Houston", and no
                            // Kansas renaming is applied.
                            string nombreOrigen = EscaparSql((origen.Contains("(Ref")) ? origen.Substring(0, origen.IndexOf("(Ref")).Trim() : origen);

                            if (!destino.ToLower().Contains("(ref"))
                            {
                                data = bdConn.ExecuteDataTableQuery("SELECT baseOrigen, baseFuturo, fechaArchivo, abreviacion FROM BasesOrigenImportadas where fechaArchivo > '" + (DateTime.Now.AddYears(-4).Year) + "-01-01' and idCommodity = " + idCommodity + " and ciudad = '" + nombreOrigen + "' and esReferencia = 0 order by fechaArchivo asc");
                            }
                            else
                            {
                                // The month is parsed from the first "(" of the raw destination,
                                // without removing "(Tula)" beforehand as the other path does.
                                byte mesDestino = ObtenMes(destino.Substring(destino.IndexOf("(") + 1).Replace(")", string.Empty).Replace("Ref:", string.Empty).Trim());
                                DateTime fechaComparar = Convert.ToDateTime(bdConn.ExecuteElementQuery("SELECT fechaArchivo FROM BasesOrigenImportadas WHERE idCommodity = " + idCommodity + " AND ciudad = '" + nombreOrigen + "' ORDER BY fechaArchivo desc"));
                                byte fila = Convert.ToByte(bdConn.ExecuteElementQuery("SELECT fila FROM BasesOrigenImportadas WHERE idCommodity = " + idCommodity + "  AND ciudad = '" + nombreOrigen + "' AND fechaArchivo = '" + fechaComparar.ToString("yyyy-MM-dd") + "' AND mes = " + mesDestino));
                                data = bdConn.ExecuteDataTableQuery("SELECT baseOrigen, baseFuturo, fechaArchivo, abreviacion FROM BasesOrigenImportadas where fechaArchivo > '" + (DateTime.Now.AddYears(-4).Year) + "-01-01' and idCommodity = " + idCommodity + " and ciudad = '" + nombreOrigen + "' and fila = " + fila + " and mes = " + mesDestino + " order by fechaArchivo asc");

                            }

                            try
                            {
                                // Unlike the other path, this cost depends only on the commodity,
                                // taking its newest active entry; any failure sets it to 0.
                                gastoInternacion = Convert.ToDecimal(bdConn.ExecuteElementQuery("SELECT gastoInternacion FROM BasesMaritimasInternacion WHERE idCommodity = " + idCommodity + " and activo = 1 ORDER BY fecha DESC"));
                            }
                            catch { gastoInternacion = 0; }

                            // The rate lookup has its own catch that sets the rate to 0, so a
                            // missing rail or barge rate still emits the point. A failure in the
                            // second try drops the point instead.
                            for (var i = 0; i < data.Rows.Count; i++)
                            {
                                try
                                {
                                    if (idCommodity.Equals(12))
                                    {
                                        // Commodity 12 reads rail rates and all other commodities
                                        // read barge rates, in both cases filtered by the row's
                                        // origin abbreviation and taking the newest rate on or
                                        // before the row's file date.
                                        tarifa = Convert.ToDecimal(bdConn.ExecuteElementQuery("SELECT flete FROM BasesFletesTrenUSAImportadas WHERE Origen = '"+EscaparSql(data.Rows[i]["abreviacion"].ToString())+"' AND fechaArchivo <= '"+Convert.ToDateTime(data.Rows[i]["fechaArchivo"]).ToString("yyyy-MM-dd")+"' ORDER BY fechaArchivo DESC"));
                                    }
                                    else
                                    {
                                        tarifa = Convert.ToDecimal(bdConn.ExecuteElementQuery("SELECT flete FROM BasesFletesBarcazasImportadas WHERE Origen = '"+EscaparSql(data.Rows[i]["abreviacion"].ToString())+"' AND fechaArchivo <= '"+Convert.ToDateTime(data.Rows[i]["fechaArchivo"]).ToString("yyyy-MM-dd")+"' ORDER BY fechaArchivo DESC"));
                                    }
                                }
                                catch { tarifa = 0; }

                                try
                                {
                                    // Maritime freight is matched only by week date, not by
                                    // commodity or origin, taking the latest week on or before the
                                    // row's file date.
                                    decimal fleteMaritimo = Convert.ToDecimal(bdConn.ExecuteElementQuery("SELECT TOP(1) flete FROM BasesFletesMaritimosImportadas WHERE fechaSemanal <= '" + Convert.ToDateTime(data.Rows[i]["fechaArchivo"]).ToString("yyyy-MM-dd") + "' order by fechaSemanal desc"));

                                    if (tipoPrecio.ToLower().Equals("llegada"))
                                    {
                                        if (idCommodity.Equals(12)) { base_ = Convert.ToDecimal(data.Rows[i]["baseOrigen"]) * InvBurshell; } else { base_ = (Convert.ToDecimal(data.Rows[i]["baseOrigen"]) / 100) * InvBurshell; }
                                        // The spot total adds four terms: the scaled base,
                                        // maritime freight, internment cost and the rail or barge
                                        // rate.
                                        base_ = base_ + fleteMaritimo + gastoInternacion + tarifa;
                                    }
                                    else
                                    {
                                        if (idCommodity.Equals(12)) { base_ = Convert.ToDecimal(data.Rows[i]["baseFuturo"]) * InvBurshell; } else { base_ = (Convert.ToDecimal(data.Rows[i]["baseFuturo"]) / 100) * InvBurshell; }
                                        base_ = base_ + fleteMaritimo + gastoInternacion + tarifa;
                                    }

                                    GraficaBasesValor graficaValor = new GraficaBasesValor();
                                    graficaValor.valorX = Convert.ToDateTime(data.Rows[i]["fechaArchivo"]).ToString("dd/MM/yyyy");
                                    graficaValor.valorY = string.Format("{0:f2}", base_);
                                    graficaValor.serie = Convert.ToDateTime(data.Rows[i]["fechaArchivo"]).ToString("yyyy");

                                    serializer.WriteObject(ms, graficaValor);
                                }
                                catch { }
                            }
                        }
                        // GetBuffer can return a buffer larger than the data written, so only the
                        // first Length bytes are decoded. An empty stream gives an empty string.
                        resultado = Encoding.UTF8.GetString(ms.GetBuffer(), 0, Convert.ToInt32(ms.Length));
                    }
                }
                catch { }
                finally { contexto.Dispose(); }
            }
            return resultado;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, for example
        /// O'Neill becomes O''Neill. A null value is returned as null and concatenates as empty
        /// text.
        /// </summary>
        private static string EscaparSql(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Maps 1 to "Enero" through 12 to "Diciembre"; 0 or any value above 12 returns an empty
        /// string.
        /// </summary>
        public string ObtenMes(byte numeroMes)
        {
            string mes = string.Empty;

            switch (numeroMes)
            {
                case 1:
                    mes = "Enero";
                    break;
                case 2:
                    mes = "Febrero";
                    break;
                case 3:
                    mes = "Marzo";
                    break;
                case 4:
                    mes = "Abril";
                    break;
                case 5:
                    mes = "Mayo";
                    break;
                case 6:
                    mes = "Junio";
                    break;
                case 7:
                    mes = "Julio";
                    break;
                case 8:
                    mes = "Agosto";
                    break;
                case 9:
                    mes = "Septiembre";
                    break;
                case 10:
                    mes = "Octubre";
                    break;
                case 11:
                    mes = "Noviembre";
                    break;
                case 12:
                    mes = "Diciembre";
                    break;
            }
            return mes;
        }

        /// <summary>
        /// The match is exact and case-sensitive, so "marzo" or text with surrounding spaces
        /// returns 0. Callers then pass that 0 to the mes filter in their queries.
        /// </summary>
        public byte ObtenMes(string mes)
        {
            byte nMes = 0;

            switch (mes)
            {
                case "Enero":
                    nMes = 1;
                    break;
                case "Febrero":
                    nMes = 2;
                    break;
                case "Marzo":
                    nMes = 3;
                    break;
                case "Abril":
                    nMes = 4;
                    break;
                case "Mayo":
                    nMes = 5;
                    break;
                case "Junio":
                    nMes = 6;
                    break;
                case "Julio":
                    nMes = 7;
                    break;
                case "Agosto":
                    nMes = 8;
                    break;
                case "Septiembre":
                    nMes = 9;
                    break;
                case "Octubre":
                    nMes = 10;
                    break;
                case "Noviembre":
                    nMes = 11;
                    break;
                case "Diciembre":
                    nMes = 12;
                    break;
            }
            return nMes;
        }

        #endregion BasesOrigenImportadas


        #endregion
    }

	/// <summary>
	/// The DataContract and DataMember attributes serialise the properties under their exact names,
	/// so renaming a property changes the JSON key.
	/// </summary>
	[DataContract()]
    public class UsuarioAutentificado
    {
        [DataMember()]
        public int idUsuario {get; set;}
        [DataMember()]
        public string mensaje { get; set; }
    }

    /// <summary>
    /// Carries an id, a title and a path as three independent serialised members; nothing here
    /// validates their contents.
    /// </summary>
    [DataContract()]
    public class DocumentoDiario
    {
        [DataMember()]
        public int idDocumento { get; set; }
        [DataMember()]
        public string titulo { get; set; }
        [DataMember()]
        public string ruta { get; set; }
    }

    /// <summary>
    /// Pairs a numeric commodity id with its display text, and both are serialised under their
    /// property names.
    /// </summary>
    [DataContract()]
    public class CommodityNombre
    {
        [DataMember()]
        public int idCommodity { get; set; }
        [DataMember()]
        public string commodity { get; set; }
    }

    /// <summary>
    /// A contract with a single string member, serialised as an object with one key, not as a bare
    /// string.
    /// </summary>
    [DataContract()]
    public class VariableItem
    {
        [DataMember()]
        public string variable { get; set; }
    }

    /// <summary>
    /// Like VariableItem, this wraps one string so that it travels as a JSON object with the key
    /// analisis.
    /// </summary>
    [DataContract()]
    public class AnalisisVariable
    {
        [DataMember()]
        public string analisis { get; set; }
    }
}
