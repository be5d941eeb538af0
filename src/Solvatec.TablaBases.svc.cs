/*
 * Builds JSON text of base prices and spot or forward prices for one commodity, either by land to
 * each freight destination (idTipo 1) or by sea to Veracruz (any other idTipo). Both paths read
 * the newest imported origin bases and the newest freight and cost figures, then add them to each
 * origin base. They then add the futures price that TiempoReal returns for the row's contract,
 * after a year suffix is put on it. One BDConn and one exchange rate serve the whole call, and
 * InvBurshell converts between per-tonne and per-bushel amounts. Result rows are gathered as
 * strings in a DataTable, then each is written as a Bases object into one memory stream, whose
 * bytes become the returned string.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Runtime.Serialization.Json;
using System.Text;
using System.ServiceModel.Activation;
using System.Web;
using System.Web.Security;
using Velmelin;
using System.Net.Mail;

namespace JalroNor {
    public partial class Solvatec : ISolvatec {
        [OperationBehavior]
        public string ObtenerTablaBases(byte idCommodity, byte idTipo, byte idUnidad) {
            string json = string.Empty;
            // The static connection string is set before the BDConn is built. If no "Conexion"
            // entry is configured, the indexer returns null and reading ConnectionString throws.
            BDConn.setConnStr = System.Configuration.ConfigurationManager.ConnectionStrings["Conexion"].ConnectionString;
            BDConn cn = new BDConn(false);
            // The exchange rate is read once, before the table is built.
            decimal tipoCambio = TiempoReal.ObtenDolar();
            if (idTipo.Equals(1)) {
                DataTable dtTabla = new DataTable();
                dtTabla.Columns.Add("Commodity");
                dtTabla.Columns.Add("Origen");
                dtTabla.Columns.Add("Destino");
                dtTabla.Columns.Add("BasePuntoLLegada");
                dtTabla.Columns.Add("PrecioSpot");

                // InvBurshellTon is the divisor turning a per-tonne cost into a per-bushel
                // figure. A missing or zero value makes the divisions below throw, and the
                // call then fails.
                decimal InvBurshell = Convert.ToDecimal(cn.ExecuteElementQuery("SELECT InvBurshellTon from Commodity where idCommodity = " + idCommodity));
                decimal futuro = 0;
                string contrato = "";
                int mesNUm = 0;

                // The origin rows and the land freight rows each use their own newest file date,
                // so they can come from different imports.
                DateTime maxFecha = Convert.ToDateTime(cn.ExecuteElementQuery("SELECT MAX(fechaArchivo) FROM BasesOrigenImportadas WHERE idCommodity = " + idCommodity));
                // Commodity 12 has no land freight files of its own, so its date comes from
                // commodity 3's freight files.
                DateTime maxFechaFlete = Convert.ToDateTime(cn.ExecuteElementQuery("SELECT MAX(fechaArchivo) FROM BasesFletesTerrestresImportadas where idCommodity = " + (idCommodity.Equals(12) ? 3 : idCommodity)));

                // KY origins are left out of the land table. Dates are compared as yyyy-MM-dd
                // strings.
                DataTable dt = cn.ExecuteDataTableQuery("SELECT DISTINCT tipo, ciudad, abreviacion, baseOrigen, futuro, baseFuturo, tipoCambio, contrato, fechaArchivo, esReferencia, mes, fila FROM BasesOrigenImportadas WHERE idCommodity = " + idCommodity + " and abreviacion <> 'KY' AND fechaArchivo = '" + maxFecha.ToString("yyyy-MM-dd") + "' order by tipo, ciudad, esReferencia, mes");
                if (idCommodity.Equals(1)) { // si es maiz
                    // This is the newest file holding any Blanco rows. If it differs from the corn
                    // date, its KS Blanco rows are added so white corn is still listed.
                    DateTime fechaEa = Convert.ToDateTime(cn.ExecuteElementQuery("SELECT MAX(fechaArchivo) FROM BasesOrigenImportadas WHERE tipo = 'Blanco'"));
                    if (maxFecha != fechaEa) {
                        DataTable dtTablaEA = cn.ExecuteDataTableQuery("SELECT DISTINCT tipo, ciudad, abreviacion, baseOrigen, futuro, baseFuturo, tipoCambio, contrato, fechaArchivo, esReferencia, mes, fila FROM BasesOrigenImportadas WHERE idCommodity = 1 AND fechaArchivo = '" + fechaEa.ToString("yyyy-MM-dd") + "' AND tipo = 'Blanco' and abreviacion = 'KS' order by ciudad, esReferencia, mes");
                        foreach (DataRow row in dtTablaEA.Rows) {
                            // The values are copied into a fresh array because a DataRow that
                            // belongs to another table can't be added to dt directly. The 12 slots
                            // match the 12 selected columns.
                            object[] rowArray = new object[12];
                            for (int i = 0; i < row.ItemArray.Length; i++) rowArray[i] = row.ItemArray[i];
                            dt.Rows.Add(rowArray);
                        }
                    }
                }
                else if (idCommodity.Equals(3)) {
                    // The NE soy rows already in dt are read again and added as a copy labelled
                    // Kansas/KS. That copy then picks up KS freight and KS costs in the loop
                    // below.
                    DataTable dtTablaKansas = cn.ExecuteDataTableQuery("SELECT DISTINCT tipo, ciudad, abreviacion, baseOrigen, futuro, baseFuturo, tipoCambio, contrato, fechaArchivo, esReferencia, mes, fila FROM BasesOrigenImportadas WHERE idCommodity = 3 AND fechaArchivo = '" + maxFecha.ToString("yyyy-MM-dd") + "' AND abreviacion = 'NE' order by ciudad, esReferencia, mes");
                    foreach (DataRow row in dtTablaKansas.Rows) {
                        object[] rowArray = new object[12];
                        for (int i = 0; i < row.ItemArray.Length; i++) rowArray[i] = row.ItemArray[i];
                        rowArray[1] = "Kansas";
                        rowArray[2] = "KS";
                        dt.Rows.Add(rowArray);
                    }
                }
                foreach (DataRow dr in dt.Rows) {
                    DataTable tablaFlete = new DataTable();
                    // Blanco rows use every destination of the commodity with no origin filter.
                    // Commodity 12 uses commodity 3's destinations. All other rows use only the
                    // freight rows whose origin matches their own abbreviation.
                    if (dr["tipo"].ToString().Equals("Blanco")) {
                        tablaFlete = cn.ExecuteDataTableQuery("SELECT Destino, flete FROM BasesFletesTerrestresImportadas where idCommodity = " + idCommodity + " AND fechaArchivo = '" + maxFechaFlete.ToString("yyyy-MM-dd") + "' order by Destino");
                    }
                    else if (idCommodity.Equals(12)) tablaFlete = cn.ExecuteDataTableQuery("SELECT Destino, flete FROM BasesFletesTerrestresImportadas where idCommodity = 3 AND fechaArchivo = '" + maxFechaFlete.ToString("yyyy-MM-dd") + "' order by Destino");
                    else tablaFlete = cn.ExecuteDataTableQuery("SELECT Destino, flete FROM BasesFletesTerrestresImportadas where idCommodity = " + idCommodity + " AND origen = '" + dr["abreviacion"].ToString().Replace("'", "''") + "' AND fechaArchivo = '" + maxFechaFlete.ToString("yyyy-MM-dd") + "' order by Destino");
                    foreach (DataRow drFlete in tablaFlete.Rows) {
                        // The internment cost depends on the origin and destination pair. If no
                        // active row exists, it counts as zero.
                        DataRow drGastInt = cn.ExecuteDataRowQuery(string.Format("SELECT gastoInternacion from BasesGastoInternacion WHERE activo = 1 AND Origen = '{0}' AND centroConsumo = '{1}' AND idCommodity = {2}", dr["abreviacion"].ToString().Replace("'", "''"), drFlete["Destino"].ToString().Replace("'", "''"), idCommodity));
                        decimal gastoInt = 0;
                        if (drGastInt != null) {
                            // For commodity 12 the cost stays on the base's own scale. Other
                            // commodities multiply by 100, because their bases are held at 100
                            // times the output scale.
                            if (idCommodity.Equals(12)) gastoInt = Convert.ToDecimal(drGastInt["gastoInternacion"]) / InvBurshell;
                            else gastoInt = Convert.ToDecimal(drGastInt["gastoInternacion"]) * 100 / InvBurshell;
                        }
                        else gastoInt = 0;
                        string[] row = new string[5];
                        if (idCommodity.Equals(1)) row[0] = "MAIZ " + dr["tipo"].ToString().ToUpper();
                        else if (idCommodity.Equals(2)) row[0] = "TRIGO " + dr["tipo"].ToString().ToUpper();
                        else if (idCommodity.Equals(3)) row[0] = "SOYA";
                        else if (idCommodity.Equals(6)) row[0] = "SORGO";
                        else if (idCommodity.Equals(12)) row[0] = "PASTA DE SOYA " + dr["tipo"].ToString().ToUpper();
                        row[1] = dr["ciudad"].ToString();
                        // Reference rows get a suffix on the destination, built from ObtenMes of
                        // the row's mes, so that several months of the same destination can be
                        // told apart.
                        row[2] = (bool)dr["esReferencia"] ? drFlete["Destino"] + " (Ref:" + ObtenMes((byte)dr["mes"]) + ")" : drFlete["Destino"].ToString();


                        decimal fl;
                        // Example for a commodity other than 12 with unit 1: baseOrigen 50, flete
                        // 20, InvBurshell 40 and no cost give fl = 20/40*100 = 50, so the base is
                        // (50+50+0)/100 = 1.00. With another unit it is 1.00*40 = 40 times
                        // tipoCambio.
                        if (idCommodity.Equals(12)) { fl = Convert.ToDecimal(drFlete["flete"].ToString()) / InvBurshell * .848M; row[3] = idUnidad.Equals(1) ? string.Format("{0}", (decimal)dr["baseOrigen"] + fl + gastoInt) : string.Format("{0}", ((decimal)dr["baseOrigen"] + fl + gastoInt) * InvBurshell * tipoCambio); }
                        else { fl = Convert.ToDecimal(drFlete["flete"].ToString()) / InvBurshell * 100; if (idUnidad.Equals(1)) row[3] = string.Format("{0}", ((decimal)dr["baseOrigen"] + fl + gastoInt) / 100); else row[3] = string.Format("{0}", ((decimal)dr["baseOrigen"] + fl + gastoInt) * InvBurshell / 100 * tipoCambio); }
                        contrato = (string)dr["contrato"];
                        // mesNUm is the contract's month number. The year is added to the contract
                        // code from it.
                        mesNUm = Convert.ToInt32(cn.ExecuteElementQuery("SELECT mesNUm from Contrato WHERE contrato = '" + contrato.Replace("'", "''") + "' AND idCommodity = " + idCommodity));
                        // A contract whose month has already come, or is the current month, takes
                        // next year's two digits; a later month takes this year's. In month 7, a
                        // mesNUm of 3 gets next year and a mesNUm of 9 gets this year.
                        contrato = (mesNUm <= DateTime.Now.Month ? contrato + (DateTime.Now.AddYears(1).Year.ToString().Substring(2)) : contrato + (DateTime.Now.Year.ToString().Substring(2)));
                        // Only the first value of the returned array is used. For commodity 12,
                        // "SM" in the contract code is changed to "M" before the lookup.
                        futuro = TiempoReal.ObtenFuturo("Z" + (idCommodity.Equals(12) ? contrato.Replace("SM", "M") : contrato), true, 1)[0];
                        // Outside unit 1, the base is first divided by tipoCambio. The per-tonne
                        // future is added and the rate is applied again, so a tipoCambio of zero
                        // throws. Example for unit 1 with a commodity other than 12: base 1.00 and
                        // futuro 400 give (100+400)/100 = 5.00.
                        if (idCommodity.Equals(12)) row[4] = idUnidad.Equals(1) ? string.Format("{0}", (Convert.ToDecimal(row[3]) + futuro) * InvBurshell) : string.Format("{0}", ((Convert.ToDecimal(row[3]) / tipoCambio + futuro * InvBurshell) * tipoCambio));
                        else { if (idUnidad.Equals(1)) row[4] = string.Format("{0}", (Convert.ToDecimal(row[3]) * 100 + futuro) / 100); else row[4] = string.Format("{0}", (Convert.ToDecimal(row[3]) / tipoCambio + futuro / 100 * InvBurshell) * tipoCambio); }
                        // The destination names are changed before the sort, so the new names set
                        // the order. Any "(Ref:…)" suffix stays in place.
                        row[2] = row[2].Replace("Salinas Victoria", "Monterrey");
                        row[2] = row[2].Replace("Bojay (Tula)", "Tula");
                    
                        dtTabla.Rows.Add(row);
                    }
                }
                // The table is sorted by commodity label and then by destination text. ToTable
                // makes that order the row order that the serializer reads.
                dtTabla.DefaultView.Sort = "Commodity , Destino";
                dtTabla = dtTabla.DefaultView.ToTable();
                // Each Bases object is serialized into the same stream one after another, with no
                // separator or enclosing array.
                using (MemoryStream mem = new MemoryStream()) {
                    DataContractJsonSerializer dcs = new DataContractJsonSerializer(typeof(Bases));

                    foreach (DataRow dr in dtTabla.Rows) {
                        Bases b = new Bases() {
                            commodity = (string)dr["Commodity"],
                            origen = (string)dr["Origen"],
                            destino = (string)dr["Destino"],
                            puntoLlegada = Math.Round(Convert.ToDecimal(dr["BasePuntoLLegada"]), 2).ToString("n2"),
                            precioSpot_Forward = Math.Round(Convert.ToDecimal(dr["PrecioSpot"]), 2).ToString("n2")
                        };
                        dcs.WriteObject(mem, b);
                    }
                    // GetBuffer can be longer than the written data, so only mem.Length bytes are
                    // decoded. If no rows were written, json stays an empty string.
                    json = Encoding.UTF8.GetString(mem.GetBuffer(), 0, Convert.ToInt32(mem.Length));
                }
            }
            else {
                DataTable dtTabla = new DataTable();  //  Commodity, Origen, Destino, BasePuertoEntrada, PrecioSpot
                dtTabla.Columns.Add("Commodity");
                dtTabla.Columns.Add("Origen");
                dtTabla.Columns.Add("Destino");
                dtTabla.Columns.Add("BasePuertoEntrada");
                dtTabla.Columns.Add("PrecioSpot");

                decimal InvBurshell = Convert.ToDecimal(cn.ExecuteElementQuery("SELECT InvBurshellTon from Commodity where idCommodity = " + idCommodity));

                // One array is reused for every row. This works because Rows.Add keeps the values
                // in the new row, and every slot is set again on each pass.
                string[] row = new string[5];
                DataTable dt = new DataTable();  // origen
                if (idCommodity.Equals(1)) {  // si es maiz

                    // The newest file of this commodity.
                    DateTime maxFechaEU = Convert.ToDateTime(cn.ExecuteElementQuery("SELECT MAX(fechaArchivo) FROM BasesOrigenImportadas WHERE idCommodity = " + idCommodity));
                    // Corn takes white corn from KY and yellow corn from LA, both from the
                    // commodity's newest file.
                    dt = cn.ExecuteDataTableQuery("SELECT DISTINCT tipo, ciudad, abreviacion, baseOrigen, futuro, baseFuturo, tipoCambio, contrato, fechaArchivo, esReferencia, mes, fila FROM BasesOrigenImportadas WHERE idCommodity = " + idCommodity + " AND fechaArchivo = '" + maxFechaEU.ToString("yyyy-MM-dd") + "' AND ((tipo = 'Blanco' AND abreviacion = 'KY') OR (tipo = 'Amarillo' AND abreviacion = 'LA')) order by tipo, ciudad, esReferencia, mes");

                    DateTime maxFecha = Convert.ToDateTime(cn.ExecuteElementQuery("SELECT MAX(fechaArchivo) FROM BasesOrigenImportadas WHERE tipo = 'Blanco'"));
                    // If the newest Blanco file is a different date, its KY Blanco rows are
                    // appended, so white corn can appear from both dates.
                    if (maxFechaEU != maxFecha) {
                        DataTable dtTablaEA = cn.ExecuteDataTableQuery("SELECT DISTINCT tipo, ciudad, abreviacion, baseOrigen, futuro, baseFuturo, tipoCambio, contrato, fechaArchivo, esReferencia, mes, fila FROM BasesOrigenImportadas WHERE idCommodity = " + idCommodity + " AND fechaArchivo = '" + maxFecha.ToString("yyyy-MM-dd") + "' AND tipo = 'Blanco' AND abreviacion = 'KY' order by ciudad, esReferencia, mes");
                        foreach (DataRow row1 in dtTablaEA.Rows) {
                            object[] rowArray = new object[12];
                            for (int i = 0; i < row1.ItemArray.Length; i++) rowArray[i] = row1.ItemArray[i];
                            dt.Rows.Add(rowArray);
                        }
                    }
                }
                else if (idCommodity.Equals(12)) {
                    DateTime maxFechaEU = Convert.ToDateTime(cn.ExecuteElementQuery("SELECT MAX(fechaArchivo) FROM BasesOrigenImportadas WHERE idCommodity = " + idCommodity));
                    // Commodity 12 uses only KS origins. Every other commodity uses LA origins.
                    dt = cn.ExecuteDataTableQuery("SELECT DISTINCT tipo, ciudad, abreviacion, baseOrigen, futuro, baseFuturo, tipoCambio, contrato, fechaArchivo, esReferencia, mes, fila FROM BasesOrigenImportadas WHERE idCommodity = 12 AND fechaArchivo = '" + maxFechaEU.ToString("yyyy-MM-dd") + "' AND abreviacion = 'KS' order by tipo, ciudad, esReferencia, mes");
                }
                else {
                    DateTime maxFechaEU = Convert.ToDateTime(cn.ExecuteElementQuery("SELECT MAX(fechaArchivo) FROM BasesOrigenImportadas WHERE idCommodity = " + idCommodity));
                    dt = cn.ExecuteDataTableQuery("SELECT DISTINCT tipo, ciudad, abreviacion, baseOrigen, futuro, baseFuturo, tipoCambio, contrato, fechaArchivo, esReferencia, mes, fila FROM BasesOrigenImportadas WHERE idCommodity = " + idCommodity + " AND fechaArchivo = '" + maxFechaEU.ToString("yyyy-MM-dd") + "' AND abreviacion = 'LA' order by tipo, ciudad, esReferencia, mes");
                }

                foreach (DataRow dr in dt.Rows) {
                    decimal fleteEU = 0;
                    decimal fleteMaritimo = 0;
                    decimal futuro = 0;
                    string contrato = "";
                    int mesNUm = 0;
                    // This cost depends only on the commodity, so every row receives the same
                    // value.
                    DataRow drGastInt = cn.ExecuteDataRowQuery(string.Format("SELECT gastoInternacion from BasesMaritimasInternacion WHERE activo = 1 AND idCommodity = {0}", idCommodity));
                    decimal gastoInt = 0;
                    if (drGastInt != null) {
                        if (idCommodity.Equals(12)) gastoInt = Convert.ToDecimal(drGastInt["gastoInternacion"]) / InvBurshell;
                        else gastoInt = Convert.ToDecimal(drGastInt["gastoInternacion"]) * 100 / InvBurshell;
                    }
                    else gastoInt = 0;

                    if (idCommodity.Equals(1)) row[0] = "MAIZ " + dr["tipo"].ToString().ToUpper();
                    else if (idCommodity.Equals(2)) row[0] = "TRIGO " + dr["tipo"].ToString().ToUpper();
                    else if (idCommodity.Equals(3)) row[0] = "SOYA";
                    else if (idCommodity.Equals(6)) row[0] = "SORGO";
                    else if (idCommodity.Equals(12)) row[0] = "PASTA DE SOYA " + dr["tipo"].ToString().ToUpper();
                    row[1] = (bool)dr["esReferencia"] ? dr["ciudad"] + " (Ref:" + ObtenMes((byte)dr["mes"]) + ")" : dr["ciudad"].ToString();
                    // The barge freight for white corn and the US rail freight for commodity
                    // 12 are stored in fleteEU. Other commodities keep zero for this leg. Both
                    // legs are per tonne and are divided by InvBurshell for the per bushel
                    // output.
                    if (row[0].Equals("MAIZ BLANCO")) fleteEU = Convert.ToDecimal(cn.ExecuteElementQuery("SELECT flete FROM BasesFletesBarcazasImportadas where fechaArchivo = (SELECT MAX(fechaArchivo) FROM BasesFletesBarcazasImportadas)"));
                    else if (idCommodity.Equals(12)) fleteEU = Convert.ToDecimal(cn.ExecuteElementQuery("SELECT flete FROM BasesFletesTrenUSAImportadas where fechaArchivo = (SELECT MAX(fechaArchivo) FROM BasesFletesTrenUSAImportadas)"));
                    // Every sea row has Veracruz as its destination. Reference rows carry the
                    // month suffix both here and on the origin.
                    row[2] = (bool)dr["esReferencia"] ? "Veracruz (Ref:" + ObtenMes((byte)dr["mes"]) + ")" : "Veracruz";
                    // The maritime freight is the newest weekly figure, with no commodity filter,
                    // so it is shared by all commodities.
                    fleteMaritimo = Convert.ToDecimal(cn.ExecuteElementQuery("SELECT flete FROM BasesFletesMaritimosImportadas where fechaSemanal = (SELECT MAX(fechaSemanal) FROM BasesFletesMaritimosImportadas)"));
                    // In this path the freights are not scaled by 100, unlike in the land path.
                    // Example for a commodity other than 12 with unit 1: base 80, cost 20,
                    // InvBurshell 40, fleteEU 20 and sea freight 20 give 100/100 + 0.5 + 0.5 =
                    // 2.00. With another unit it is (100*40/100 + 20 + 20) = 80 times tipoCambio.
                    if (idCommodity.Equals(12)) { if (idUnidad.Equals(1)) row[3] = string.Format("{0}", (decimal)dr["baseOrigen"] + gastoInt + fleteEU / InvBurshell + fleteMaritimo / InvBurshell); else row[3] = string.Format("{0}", ((((decimal)dr["baseOrigen"]) + gastoInt) * InvBurshell + fleteEU + fleteMaritimo) * tipoCambio); }
                    else { if (idUnidad.Equals(1)) row[3] = string.Format("{0}", (((decimal)dr["baseOrigen"] + gastoInt) / 100 + fleteEU / InvBurshell + fleteMaritimo / InvBurshell)); else row[3] = string.Format("{0}", (((decimal)dr["baseOrigen"] + gastoInt) * InvBurshell / 100 + fleteEU + fleteMaritimo) * tipoCambio); }
                    contrato = (string)dr["contrato"];
                    mesNUm = Convert.ToInt32(cn.ExecuteElementQuery("SELECT mesNUm from Contrato WHERE contrato = '" + contrato.Replace("'", "''") + "' AND idCommodity = " + idCommodity));
                    contrato = (mesNUm <= DateTime.Now.Month ? contrato + (DateTime.Now.AddYears(1).Year.ToString().Substring(2)) : contrato + (DateTime.Now.Year.ToString().Substring(2)));
                    futuro = TiempoReal.ObtenFuturo("Z" + (idCommodity.Equals(12) ? contrato.Replace("SM", "M") : contrato), true, 1)[0];
                    if (idCommodity.Equals(12)) { if (idUnidad.Equals(1)) row[4] = string.Format("{0}", (Convert.ToDecimal(row[3]) + futuro) * InvBurshell); else row[4] = string.Format("{0}", (Convert.ToDecimal(row[3]) / tipoCambio + futuro * InvBurshell) * tipoCambio); }
                    else { if (idUnidad.Equals(1)) row[4] = string.Format("{0}", Convert.ToDecimal(row[3]) + futuro / 100); else row[4] = string.Format("{0}", (Convert.ToDecimal(row[3]) / tipoCambio + futuro / 100 * InvBurshell) * tipoCambio); }
                    dtTabla.Rows.Add(row);
                }
                // Unlike the land table, these rows are not sorted, so they keep the order of the
                // origin query followed by any appended Blanco rows.
                using (MemoryStream mem = new MemoryStream()) {
                    DataContractJsonSerializer dcs = new DataContractJsonSerializer(typeof(Bases));

                    foreach (DataRow dr in dtTabla.Rows) {
                        Bases b = new Bases() {
                            commodity = (string)dr["Commodity"],
                            origen = (string)dr["Origen"],
                            destino = (string)dr["Destino"],
                            puntoLlegada = Math.Round(Convert.ToDecimal(dr["BasePuertoEntrada"]), 2).ToString("n2"),
                            precioSpot_Forward = Math.Round(Convert.ToDecimal(dr["PrecioSpot"]), 2).ToString("n2")
                        };
                        dcs.WriteObject(mem, b);
                    }
                    // Only the written length of the buffer is decoded, as in the land path.
                    json = Encoding.UTF8.GetString(mem.GetBuffer(), 0, Convert.ToInt32(mem.Length));
                }
            }
            return json;
        }
    }
}
