/*
 * Reads quotes by symbol from the TiempoReal table: a futures price set, the USDMXN rate, and
 * option prices keyed by a code cut from each option symbol. Futures and options rewrite the
 * contract into a quote symbol the same way. Each method opens its own connection, swallows query
 * errors, returns whatever was filled before a failure, and uses Previo when Ultimo is empty.
 */
namespace JalroNor
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class TiempoReal
    {
        public static decimal[] ObtenFuturo(string contrato, bool precioCuartos, int factorDivision)
        {
            Velmelin.BDConn conn = new Velmelin.BDConn(false);
            // Slot order is last (or previous), previous, change, percent change; slots not
            // reached stay zero.
            decimal[] precios = new decimal[4];
            String simboloCotizacion = contrato.Replace("SM", "M");
            // Turns SM into M, then drops the second-to-last character, e.g. XSMH25 becomes XMH25
            // then XMH5; this runs outside the try, so a contract shorter than two characters
            // throws to the caller.
            simboloCotizacion = simboloCotizacion.Substring(0, simboloCotizacion.Length - 2) + simboloCotizacion.Substring(simboloCotizacion.Length - 1);
            try
            {
                System.Data.DataRow dataRowQuery = conn.ExecuteDataRowQuery("SELECT Ultimo, Cambio, Cambio_Porcentual, Previo FROM TiempoReal WHERE Simbolo = '" + simboloCotizacion.Replace("'", "''") + "'");
                // A database null prints as an empty string, so a missing Ultimo falls back to
                // Previo.
                precios[0] = dataRowQuery["Ultimo"].ToString().Equals(String.Empty) ? (Decimal)dataRowQuery["Previo"]
                                                                                     : (Decimal)dataRowQuery["Ultimo"];
                
                precios[1] = (Decimal)dataRowQuery["Previo"];

                precios[2] = dataRowQuery["Cambio"].ToString().Equals(String.Empty) ? new Decimal() : (Decimal)dataRowQuery["Cambio"];

                precios[3] = dataRowQuery["Cambio_Porcentual"].ToString().Equals(String.Empty) ? new Decimal() 
                            : (Decimal)dataRowQuery["Cambio_Porcentual"];

            }
            catch
            {
            }
            return precios;
        }

        public static decimal ObtenDolar()
        {
            Velmelin.BDConn conn = new Velmelin.BDConn(false);
            // Stays zero when the row is missing or a cast fails, because the catch discards the
            // error.
            decimal dolar = 0M;
            try
            {
                System.Data.DataRow dataRowQuery = conn.ExecuteDataRowQuery("SELECT Ultimo, Cambio, Cambio_Porcentual, Previo FROM TiempoReal WHERE Simbolo = 'USDMXN'");
                dolar = dataRowQuery["Ultimo"].ToString().Equals(String.Empty) ? (Decimal)dataRowQuery["Previo"] : (Decimal)dataRowQuery["Ultimo"];
            }
            catch
            {
            }
            return dolar;
        }

        public static Dictionary<string, decimal> ObtenOpcion(string contrato, string idCommodity)
        {
            Velmelin.BDConn conn = new Velmelin.BDConn(false);
            Dictionary<string, Decimal> opciones = new Dictionary<string, Decimal>();
            DataTable dataTableQuery = new DataTable();
            string simboloCotizacion = contrato.Replace("SM", "M");
            simboloCotizacion = simboloCotizacion.Substring(0, simboloCotizacion.Length - 2) + simboloCotizacion.Substring(simboloCotizacion.Length - 1);
            try
            {
                string simbolo = simboloCotizacion.Replace("'", "''");
                // Matches symbols made of Z, the rewritten symbol, a space and then P or C.
                string cadena = "SELECT Simbolo, Ultimo, Cambio, Cambio_Porcentual, Previo FROM TiempoReal WHERE Simbolo LIKE 'Z" + simbolo + " P%' OR  Simbolo LIKE 'Z" + simbolo + " C%'";
                dataTableQuery = conn.ExecuteDataTableQuery(cadena);
                for (int i = 0; i < dataTableQuery.Rows.Count; i++)
                {
                    DataRow dataRow = dataTableQuery.Rows[i];
                    string simboloOpcion = dataRow["Simbolo"].ToString();
                    // The key starts at the first space, so index 0 holds that space.
                    string key = simboloOpcion.Substring(simboloOpcion.IndexOf(" "));

                    decimal precio = dataRow["Ultimo"].ToString().Equals(String.Empty) ? Convert.ToDecimal(dataRow["Previo"]) :
                                                                                      Convert.ToDecimal(dataRow["Ultimo"]);

                    // Keeps index 1 and everything from index 3 on, e.g. " Pa120" becomes "P120".
                    key = key.Substring(1, 1) + key.Substring(3);

                    // A repeated key keeps the option already added.
                    if (!opciones.ContainsKey(key)) opciones.Add(key, precio);
                }
            }
            catch
            {
            }
            // If a row fails, the keys added before it are still returned.
            return opciones;
        }
    }
}
