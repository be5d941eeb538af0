/*
 * Builds chart data for commodity and variable pairs out of the valores data and returns it as
 * JSON text, and also registers mobile clients and reads a commodity's daily analysis.
 * ObtenGrafica picks one of several builders by idVariable and idCommodity, or runs the crosstab
 * stored procedure itself. Every path yields a DataSet whose table named "Query" has a "Periodo"
 * label in column 0 and one column per month, week range or capture date. ObtenGrafica then drops
 * the columns that total zero and writes one serialized RegistroGrafica per remaining cell into a
 * single UTF-8 string. Each builder sets the static Velmelin.BDConn.setConnStr from the "Conexion"
 * connection string before it creates its connection, while RegistrarUsuario and
 * ObtenAnalisisDiario work through BDDataContext and answer with a serialized number or object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;


namespace JalroNor
{
    public partial class Solvatec : ISolvatec
    {
        /// <summary>
        /// Returns the chart cells for one commodity and variable as JSON records. renglonVariable
        /// matters only to the builders and to the fallback query that filter on the Variable
        /// column.
        /// </summary>
        [System.ServiceModel.OperationBehavior]
        public string ObtenGrafica(int idCommodity, string renglonVariable, int idVariable)
        {
            // groupby and pivot are used only by the stored procedure fallback; groupby is passed
            // there as @order.
            string groupby = " datepart(ww,fechaCaptura) ";
            // Embeds the current year as four digits, e.g. in 2024 the text ends in ",2024)".
            string pivot = " dbo.RETRANGE2(datename(ww,#fechaCaptura)," + DateTime.Now.ToString("yyyy") + ")";
            DataSet queryResult = null;
            // The tests run in this order, so commodity 13 with variable 33 reaches the
            // inspections builder, and commodity 13 with 5, 34 or 35 reaches the pork builder
            // before the general idVariable 5 test below. Otherwise variables 4, 5, 31, 32 and the
            // export variables go to their builders, and every other pair falls through to the
            // stored procedure.
            if (idVariable.Equals(33) && idCommodity.Equals(13))
            {
                queryResult = GeneraOfertayDemandaPuercoInspecciones(idCommodity, idVariable, renglonVariable);
            }
            else
            {
                if ((idVariable.Equals(5) || idVariable.Equals(33) || idVariable.Equals(34) || idVariable.Equals(35)) && idCommodity.Equals(13))
                {
                    queryResult = GeneraOfertayDemandaPuerco(idCommodity, idVariable, renglonVariable);
                }
                else
                {
                    if (idVariable == 4)
                    {
                        queryResult = GeneraCondicionCultivo(idCommodity, idVariable);
                    }
                    else
                    {
                        if (idVariable == 5)
                        {
                            queryResult = GeneraOfertayDemanda(idCommodity, idVariable, renglonVariable);
                        }
                        else
                        {
                            if (idVariable == 31)
                            {
                                queryResult = GraficaSemanal(idCommodity, idVariable);
                            }
                            else
                            {
                                // Export variables; ExportacionesMexico chooses its series label
                                // and companion variable from idVariable.
                                if ((idVariable == 202) || (idVariable == 201) || (idVariable == 204) || (idVariable == 205) || (idVariable == 300) || (idVariable == 301) || (idVariable == 302))
                                {
                                    queryResult = ExportacionesMexico(idCommodity, idVariable);
                                }
                                else
                                {
                                    if (idVariable == 32)
                                    {
                                        queryResult = GraficaSemanal(idCommodity, idVariable);
                                    }
                                    else
                                    {
                                        // Fallback: the crosstab procedure receives the pieces of
                                        // a pivot query as parameters rather than a finished
                                        // statement. It fills table "Query", the same table name
                                        // every builder uses and the code below reads.
                                        System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["Conexion"].ConnectionString);

                                        // Row source for the pivot: at most the five latest years
                                        // with data for this commodity, variable and Variable
                                        // text, newest first, labelled Periodo.
                                        string query = "SELECT top 5 datename(yy,vValores.fechaCaptura) as Periodo FROM  vValores   ";

                                        // The Variable text goes through EscaparSql because it
                                        // sits inside single quotes in the SQL text; the two ids
                                        // are ints and are inserted as digits.
                                        query += " where idCommodity=" +
                                            idCommodity + " and idVariable=" + idVariable +
                                            " and Variable='" + EscaparSql(renglonVariable) + "'";

                                        query += " group by datename(yy,vValores.fechaCaptura) order by datename(yy,vValores.fechaCaptura) desc ";

                                        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("crosstab ", con);

                                        cmd.CommandType = System.Data.CommandType.StoredProcedure;

                                        cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@select", query));

                                        // Each cell aggregates v1 with sum, and @where below keeps
                                        // rows with v1 equal to zero out of those sums.
                                        cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@sumfunc", " sum(v1) "));

                                        cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@pivot2", pivot));

                                        cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@table", " vValores "));
                                        cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@variable", " v1"));
                                        cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@where", " v1<>0"));
                                        cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@order", groupby));

                                        // Output parameter of 2000 characters; its value is not
                                        // read after the fill.
                                        System.Data.SqlClient.SqlParameter param1 = new System.Data.SqlClient.SqlParameter("@ERROR1", System.Data.SqlDbType.Char, 2000);
                                        param1.Direction = System.Data.ParameterDirection.Output;

                                        cmd.Parameters.Add(param1);

                                        System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter();
                                        da.SelectCommand = cmd;
                                        queryResult = new System.Data.DataSet();
                                        // Fill opens and closes the connection itself when it is
                                        // closed, so con is never opened explicitly here.
                                        da.Fill(queryResult, "Query");
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // One running total per column, indexed like the columns; slot 0 belongs to Periodo
            // and stays unused.
            decimal[] totales = new decimal[queryResult.Tables["Query"].Columns.Count];
            // Names are captured before any removal because Columns.Remove shifts later columns.
            // With Periodo, Ene, Feb, Mar and Feb totalling 0, Mar moves from index 3 to 2, but
            // columnas[3] still names Mar.
            string[] columnas = queryResult.Tables["Query"].Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();

            foreach (DataRow r in queryResult.Tables["Query"].Rows)
            {

                // Starts at 1 to leave the Periodo label untouched.
                for (int i = 1; i < queryResult.Tables["Query"].Columns.Count; i++)
                {
                    // Empty cells count as zero; every other cell must convert to decimal, or
                    // Convert.ToDecimal throws and the whole call fails.
                    if (r[i] == DBNull.Value) r[i] = 0M;
                    else
                        r[i] = Convert.ToDecimal(r[i]);
                    totales[i] += Convert.ToDecimal(r[i]);
                    // Zeros are turned back into DBNull after being counted, so below they are
                    // serialized with an empty valor instead of "0".
                    if (Convert.ToDecimal(r[i]) == 0)
                        r[i] = DBNull.Value;
                }

            }

            //quitamos las columnas cuyos totales sean igual a 0
            for (int i = 1; i < totales.Length; i++)
            {
                // A column is dropped when its values sum to exactly zero over all periods, e.g. a
                // month with no data in any year; a column whose positive and negative values
                // cancel out is dropped as well.
                if (totales[i] == 0) queryResult.Tables["Query"].Columns.Remove(columnas[i]);
            }

            // Commits the conversions and removals so every row is back in the Unchanged state
            // before serialization.
            queryResult.AcceptChanges();

            string json = string.Empty;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(RegistroGrafica));

                // Emits one record per remaining cell, row by row. A row "2023" with Ene = 10 and
                // Feb empty yields two records: encabezado Ene, valor "10", serie "2023", and
                // encabezado Feb, empty valor, serie "2023".
                foreach (DataRow r in queryResult.Tables["Query"].Rows)
                {
                    for (int i = 1; i < queryResult.Tables["Query"].Columns.Count; i++)
                    {
                        RegistroGrafica regGrafica = new RegistroGrafica
                        {
                            encabezado = queryResult.Tables["Query"].Columns[i].ColumnName,
                            valor = r[i] == DBNull.Value ? string.Empty : r[i].ToString(),
                            serie = r[0].ToString()

                        };

                        // Each WriteObject appends a complete JSON object to the same stream, so
                        // the result is the records one after another with no enclosing array or
                        // separator.
                        serializer.WriteObject(memoryStream, regGrafica);
                    }

                }
                // GetBuffer returns the stream's whole internal buffer, which can be longer than
                // the data written, so only the first Length bytes are decoded.
                json = Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, Convert.ToInt32(memoryStream.Length));
            }
            return json;
        }

        /// <summary>
        /// Monthly rows per year. The row labels are the five latest years that have data for
        /// commodity 13 and variable 5, whatever idCommodity and idVariable were passed; the passed
        /// values filter only the cell query.
        /// </summary>
        private DataSet GeneraOfertayDemandaPuercoInspecciones(int idCommodity, int idVariable, string variable)
        {
            Velmelin.BDConn.setConnStr = System.Configuration.ConfigurationManager.ConnectionStrings["Conexion"].ConnectionString;
            Velmelin.BDConn conn = new Velmelin.BDConn(false);
            DataTable ciclos = conn.ExecuteDataTableQuery("select  top 5 datename(yy,fechaCaptura) as ciclo from valores  where idCommodity=13 and idVariable=5 group by datename(yy,fechaCaptura)  order by datename(yy,fechaCaptura) desc");
            // Month columns come from Meses, with idMes 1 selected in the second part of the
            // union, so its column is added in whatever position that row comes back.
            DataTable meses = conn.ExecuteDataTableQuery("select idMes,rtrim(Mes) as Mes from Meses where idMes>1 union all select idMes,rtrim(Mes) as Mes from Meses where idMes=1 ");
            DataSet resultado = new DataSet();
            resultado.Tables.Add("Query");
            resultado.Tables["Query"].Columns.Add("Periodo");
            foreach (DataRow m in meses.Rows)
            {
                // Column names are the trimmed month names, and the cell query must produce
                // exactly these names.
                resultado.Tables["Query"].Columns.Add(m["Mes"].ToString());
            }
            DataRow newRow;

            // One row per year in ciclos, newest first.
            for (int i = 0; i < ciclos.Rows.Count; i++)//ciclo comercial
            {
                newRow = resultado.Tables["Query"].NewRow();
                newRow["Periodo"] = ciclos.Rows[i]["ciclo"];
                // SET LANGUAGE spanish makes datename(mm,...) return Spanish month names in this
                // batch, and those names serve as column keys. The year filter is a LIKE on the
                // year text, and max(v1) is taken per capture date, ordered by month.
                string query = "SET LANGUAGE spanish  select max(v1) as total,datename(mm,fechaCaptura) as fecha,datepart(yy,fechaCaptura) as año from valores where datename(yy,fechaCaptura)  like '%" + ciclos.Rows[i]["ciclo"] + "%' and idCommodity=" + idCommodity +
                         " and idVariable=" + idVariable + " and variable='" + EscaparSql(variable) +
                        "'   group by fechaCaptura order by datepart(mm,fechaCaptura) ";
                DataTable dt = conn.ExecuteDataTableQuery(query);
                foreach (DataRow row in dt.Rows)
                {
                    // Indexing by a name that is not a column throws ArgumentException. When
                    // several capture dates fall in one month each overwrites the cell, so the
                    // last one in the result stays.
                    newRow[row["fecha"].ToString()] = row["total"];
                }
                resultado.Tables["Query"].Rows.Add(newRow);
                resultado.Tables["Query"].AcceptChanges();
            }


            return resultado;
        }

        /// <summary>
        /// Same layout and queries as the inspections builder, except that the month columns follow
        /// idMes order from idMes 1 upward.
        /// </summary>
        private DataSet GeneraOfertayDemandaPuerco(int idCommodity, int idVariable, string variable)
        {
            Velmelin.BDConn.setConnStr = System.Configuration.ConfigurationManager.ConnectionStrings["Conexion"].ConnectionString;
            Velmelin.BDConn conn = new Velmelin.BDConn(false);
            DataTable ciclos = conn.ExecuteDataTableQuery("select  top 5 datename(yy,fechaCaptura) as ciclo from valores  where idCommodity=13 and idVariable=5 group by datename(yy,fechaCaptura)  order by datename(yy,fechaCaptura) desc");
            DataTable meses = conn.ExecuteDataTableQuery("select idMes,rtrim(Mes) as Mes from Meses order by idMes");
            DataSet resultado = new DataSet();
            resultado.Tables.Add("Query");
            resultado.Tables["Query"].Columns.Add("Periodo");
            foreach (DataRow m in meses.Rows)
            {
                resultado.Tables["Query"].Columns.Add(m["Mes"].ToString());
            }
            DataRow newRow;

            for (int i = 0; i < ciclos.Rows.Count; i++)//ciclo comercial
            {
                newRow = resultado.Tables["Query"].NewRow();
                newRow["Periodo"] = ciclos.Rows[i]["ciclo"];
                string query = "SET LANGUAGE spanish  select max(v1) as total,datename(mm,fechaCaptura) as fecha,datepart(yy,fechaCaptura) as año from valores where datename(yy,fechaCaptura)  like '%" + ciclos.Rows[i]["ciclo"] + "%' and idCommodity=" + idCommodity +
                         " and idVariable=" + idVariable + " and variable='" + EscaparSql(variable) +
                        "'   group by fechaCaptura order by datepart(mm,fechaCaptura) ";
                DataTable dt = conn.ExecuteDataTableQuery(query);
                foreach (DataRow row in dt.Rows)
                {
                    newRow[row["fecha"].ToString()] = row["total"];
                }
                resultado.Tables["Query"].Rows.Add(newRow);
                resultado.Tables["Query"].AcceptChanges();
            }


            return resultado;
        }

        /// <summary>
        /// Crop condition by week range: one column per RangosFechas row and one row for each of
        /// the last six calendar years, e.g. in 2024 the years 2024 down to 2019.
        /// </summary>
        private DataSet GeneraCondicionCultivo(int idCommodity, int idVariable)
        {
            Velmelin.BDConn.setConnStr = System.Configuration.ConfigurationManager.ConnectionStrings["Conexion"].ConnectionString;
            Velmelin.BDConn conn = new Velmelin.BDConn(false);
            DataTable semanas = conn.ExecuteDataTableQuery("select idSemana,Rtrim(UPPER(rango)) as Rango from RangosFechas");
            DataSet resultado = new DataSet();
            resultado.Tables.Add("Query");
            resultado.Tables["Query"].Columns.Add("Periodo");
            foreach (DataRow sem in semanas.Rows)
            {
                resultado.Tables["Query"].Columns.Add(sem["Rango"].ToString());
            }


            for (int i = DateTime.Now.Year; i > DateTime.Now.Year - 6; i--)
            {

                // Each cell is max(v5)+max(v4) per capture date, and the sum is NULL when either
                // maximum is NULL. The label from dbo.RetRange2 is the column key, so it must
                // equal one of the trimmed upper-case Rango values or the assignment below throws.
                string query = "select max(v5)+max(v4) as total,dbo.RetRange2(datepart(ww,fechaCaptura),2001) as fecha,datepart(yy,fechaCaptura) as año from valores where datepart(yy,fechaCaptura)=" + i + " and idCommodity=" + idCommodity +
                         " and idVariable=" + idVariable + " group by fechaCaptura";
                DataTable dt = conn.ExecuteDataTableQuery(query);
                DataRow newRow = resultado.Tables["Query"].NewRow();
                // The year goes into a column added without a type, so it is stored as text.
                newRow["Periodo"] = i;
                foreach (DataRow row in dt.Rows)
                {

                    newRow[row["fecha"].ToString()] = row["total"];


                }

                resultado.Tables["Query"].Rows.Add(newRow);
                resultado.Tables["Query"].AcceptChanges();
            }


            return resultado;
        }




        /// <summary>
        /// Supply and demand by marketing cycle. The row labels are the five largest
        /// SUBSTRING(h4,0,8) values for commodity 1 and variable 5, which in SQL Server are the
        /// first seven characters of h4, regardless of the idCommodity passed.
        /// </summary>
        private DataSet GeneraOfertayDemanda(int idCommodity, int idVariable, string variable)
        {
            Velmelin.BDConn.setConnStr = System.Configuration.ConfigurationManager.ConnectionStrings["Conexion"].ConnectionString;
            Velmelin.BDConn conn = new Velmelin.BDConn(false);
            DataTable ciclos = conn.ExecuteDataTableQuery("select  top 5 substring(h4,0,8) as ciclo from valores  where idCommodity=1 and idVariable=5 " +
                                                            " group by substring(h4,0,8) order by substring(h4,0,8) desc");

            // Month columns follow Meses.orden.
            DataTable meses = conn.ExecuteDataTableQuery("select idMes,rtrim(Mes) as Mes from Meses order by orden");
            DataSet resultado = new DataSet();
            resultado.Tables.Add("Query");
            resultado.Tables["Query"].Columns.Add("Periodo");
            foreach (DataRow m in meses.Rows)
            {
                resultado.Tables["Query"].Columns.Add(m["Mes"].ToString());
            }
            DataRow newRow;

            for (int i = 0; i < ciclos.Rows.Count; i++)//ciclo comercial
            {
                newRow = resultado.Tables["Query"].NewRow();
                newRow["Periodo"] = ciclos.Rows[i]["ciclo"];
                // The cycle is matched by LIKE on h4, and max(v4) is taken per capture date; this
                // pass covers May to December.
                string query = "SET LANGUAGE spanish  select max(v4) as total,datename(mm,fechaCaptura) as fecha,datepart(yy,fechaCaptura) as año from valores where datepart(mm,fechaCaptura)>4 and h4 like '%" + ciclos.Rows[i]["ciclo"] + "%' and idCommodity=" + idCommodity +
                         " and idVariable=" + idVariable + " and variable='" + EscaparSql(variable) +
                        "'   group by fechaCaptura";
                DataTable dt = conn.ExecuteDataTableQuery(query);
                foreach (DataRow row in dt.Rows)
                {
                    newRow[row["fecha"].ToString()] = row["total"];
                }
                // The second pass covers January to April. The two month ranges do not overlap, so
                // neither pass overwrites the other's cells.
                query = "SET LANGUAGE spanish  select max(v4) as total,datename(mm,fechaCaptura) as fecha,datepart(yy,fechaCaptura) as año from valores where datepart(mm,fechaCaptura)<5 and h4 like '%" + ciclos.Rows[i]["ciclo"] + "%' and idCommodity=" + idCommodity +
                         " and idVariable=" + idVariable + " and variable='" + EscaparSql(variable) +
                        "'   group by fechaCaptura";
                dt = conn.ExecuteDataTableQuery(query);
                foreach (DataRow row in dt.Rows)
                {
                    newRow[row["fecha"].ToString()] = row["total"];
                }

                resultado.Tables["Query"].Rows.Add(newRow);
                resultado.Tables["Query"].AcceptChanges();
            }


            return resultado;
        }

        /// <summary>
        /// Weekly chart by season, running from week range 32 through week range 31 of the next
        /// year. Columns list RangosFechas rows with idSemana above 31 first, then the rest, and
        /// there is one row for the season starting in the current year and for each of the three
        /// before it.
        /// </summary>
        private DataSet GraficaSemanal(int idCommodity, int idVariable)
        {
            Velmelin.BDConn.setConnStr = System.Configuration.ConfigurationManager.ConnectionStrings["Conexion"].ConnectionString;
            Velmelin.BDConn conn = new Velmelin.BDConn(false);
            DataSet dsResult = new DataSet();
            dsResult.Tables.Add("Query");
            dsResult.Tables["Query"].Columns.Add("Periodo");
            DataTable semanas = conn.ExecuteDataTableQuery("select idSemana,Rtrim(UPPER(rango)) as Rango from RangosFechas where idSEmana>31");
            DataTable semanas2 = conn.ExecuteDataTableQuery("select idSemana,Rtrim(UPPER(rango)) as Rango from RangosFechas where idSEmana<=31");

            foreach (DataRow sem in semanas.Rows)
            {
                dsResult.Tables["Query"].Columns.Add(sem["Rango"].ToString());
            }
            foreach (DataRow sem in semanas2.Rows)
            {
                dsResult.Tables["Query"].Columns.Add(sem["Rango"].ToString());
            }


            for (int i = DateTime.Now.Year; i >= DateTime.Now.Year - 3; i--)
            {
                // First part of season i: capture dates from August onward in year i, averaging v1
                // per date.
                string query = "select  avg(v1) as total,dbo.RetRange2(datepart(ww,fechaCaptura),2001) as fecha,datepart(yy,fechaCaptura) as año from valores where datepart(yy,fechaCaptura)=" + i + " AND datepart(mm,fechaCaptura)>=8 and idCommodity=" + idCommodity +
                         " and idVariable=" + idVariable + " group by fechaCaptura order by FechaCaptura asc";
                DataTable dt = conn.ExecuteDataTableQuery(query);
                // Second part: capture dates before August in year i + 1. For the season starting
                // this year those dates lie in next year, so those cells stay empty when no such
                // rows exist.
                query = "select avg(v1) as total,dbo.RetRange2(datepart(ww,fechaCaptura),2001) as fecha,datepart(yy,fechaCaptura) as año from valores where datepart(yy,fechaCaptura)=" + (i + 1) + " AND datepart(mm,fechaCaptura)<8 and idCommodity=" + idCommodity +
                         " and idVariable=" + idVariable + " group by fechaCaptura order by FechaCaptura desc";
                DataTable dt2 = conn.ExecuteDataTableQuery(query);
                // Neither table has a primary key, so Merge appends the rows of dt2 after those of
                // dt.
                dt.Merge(dt2);
                DataRow newRow = dsResult.Tables["Query"].NewRow();
                // Label such as "2023-2024" for i = 2023.
                newRow["Periodo"] = i + "-" + (i + 1);
                foreach (DataRow row in dt.Rows)
                {
                    // The empty catch skips any row whose label matches no column, along with any
                    // other failure while setting the cell.
                    try
                    {
                        newRow[row["fecha"].ToString()] = row["total"];
                    }
                    catch
                    {
                    }
                }

                dsResult.Tables["Query"].Rows.Add(newRow);
                dsResult.Tables["Query"].AcceptChanges();
            }


            return dsResult;
        }

        /// <summary>
        /// Export series for one marketing year: rows for the variable itself, its companion
        /// variable, their per-date sum and, except for idVariable 201, a moving average, with one
        /// column per capture date of the variable itself.
        /// </summary>
        private DataSet ExportacionesMexico(int idCommodity, int idVariable)
        {
            Velmelin.BDConn.setConnStr = System.Configuration.ConfigurationManager.ConnectionStrings["Conexion"].ConnectionString;
            // These defaults stay for every idVariable other than 201, 300 and 301.
            string idVariableSiguiente = "204";
            string serie = "Ventas Netas ";
            if (idVariable == 201)
            {
                serie = "Acumulado ";
                idVariableSiguiente = "205";
            }
            else
            {
                if (idVariable == 300)
                {
                    serie = "Ventas Netas a Mexico ";
                    idVariableSiguiente = "302";
                }
                else
                {
                    if (idVariable == 301)
                    {
                        serie = "Acumulado a Mexico";
                        idVariableSiguiente = "303";
                    }
                }
            }
            // The marketing year is named by the year it ends in: commodity 2 rolls over from
            // June, every other commodity from September. In October 2024 a commodity other than 2
            // gets añoActual 2025, so the range is September to December 2024 plus January to
            // August 2025; in March 2024 it is September 2023 to August 2024.
            int añoActual = DateTime.Now.Year;
            if (!(idCommodity == 2) && DateTime.Now.Month >= 9) añoActual++;
            if (idCommodity == 2 && DateTime.Now.Month >= 6) añoActual++;
            int añoAnterior = añoActual - 1;
            int añoSiguiente = añoActual;
            Velmelin.BDConn conn = new Velmelin.BDConn(false);
            string query;
            DataTable dtActual;
            DataTable dtSiguiente;
            //Obtenemos el año actual
            if (!(idCommodity == 2))//Todo lo que no es alfalfa
            {
                // Placeholders: {0} variable, {1} the earlier year, {2} the later year, {3}
                // commodity. min(v1) is taken per capture date, and the union is ordered by date.
                query = "select fechaCaptura,min(v1) as v1 from valores where idVariable={0} and datepart(yy,fechaCaptura)= {1} and idCommodity={3} and datepart(mm,fechaCaptura)>= 9 group by fechaCaptura " +
                    " union all select fechaCaptura,min(v1) as v1 from valores where idVariable={0} and datepart(yy,fechaCaptura)= {2} and idCommodity={3} and datepart(mm,fechaCaptura)< 9 group by fechaCaptura order by fechaCaptura asc";
                query = string.Format(query, idVariable, añoAnterior, añoSiguiente, idCommodity);
                dtActual = conn.ExecuteDataTableQuery(query);

                //Obtenemos el año siguiente


                query = "select fechaCaptura,min(v1) as v1 from valores where idVariable={0} and datepart(yy,fechaCaptura)= {1} and idCommodity={3} and datepart(mm,fechaCaptura)>= 9 group by fechacaptura " +
                      " union all select fechaCaptura,min(v1) as v1 from valores where idVariable={0} and datepart(yy,fechaCaptura)= {2} and idCommodity={3} and datepart(mm,fechaCaptura)< 9 group by fechacaptura order by fechaCaptura asc";
                // Same range and filters for the companion variable.
                query = string.Format(query, idVariableSiguiente, añoAnterior, añoSiguiente, idCommodity);
                dtSiguiente = conn.ExecuteDataTableQuery(query);
            }
            else//CASO ALFALFA
            {
                // Commodity 2 uses the same queries, with the split at June instead of September.
                query = "select fechaCaptura,min(v1) as v1 from valores where idVariable={0} and datepart(yy,fechaCaptura)= {1} and idCommodity={3} and datepart(mm,fechaCaptura)>= 6 group by fechaCaptura " +
                    " union all select fechaCaptura,min(v1) as v1 from valores where idVariable={0} and datepart(yy,fechaCaptura)= {2} and idCommodity={3} and datepart(mm,fechaCaptura)< 6 group by fechaCaptura order by fechaCaptura asc";
                query = string.Format(query, idVariable, añoAnterior, añoSiguiente, idCommodity);
                dtActual = conn.ExecuteDataTableQuery(query);


                query = "select fechaCaptura,min(v1) as v1 from valores where idVariable={0} and datepart(yy,fechaCaptura)= {1} and idCommodity={3} and datepart(mm,fechaCaptura)>= 6 group by fechacaptura " +
                      " union all select fechaCaptura,min(v1) as v1 from valores where idVariable={0} and datepart(yy,fechaCaptura)= {2} and idCommodity={3} and datepart(mm,fechaCaptura)< 6 group by fechacaptura order by fechaCaptura asc";
                query = string.Format(query, idVariableSiguiente, añoAnterior, añoSiguiente, idCommodity);
                dtSiguiente = conn.ExecuteDataTableQuery(query);
            }

            //Obtenemos la suma
            DataTable dtTotal = dtActual.Copy();
            // The sum starts from a copy of the variable's own rows and adds the companion's v1 on
            // a matching fechaCaptura, e.g. 100 and 40 on the same date give 140. Companion dates
            // absent from dtActual are not added.
            for (int i = 0; i < dtTotal.Rows.Count; i++)
            {
                foreach (DataRow siguiente in dtSiguiente.Rows)
                    if (siguiente["fechaCaptura"].Equals(dtTotal.Rows[i]["fechaCaptura"]))
                        dtTotal.Rows[i]["v1"] = Convert.ToDecimal(dtTotal.Rows[i]["v1"]) + Convert.ToDecimal(siguiente["v1"]);
            }
            //Obtenemos el promedio movil
            if (!(idCommodity == 2))//TODO LO QUE NO ES ALFALFA
            {
                // The moving average per capture date comes from dbo.ObtenPromedioMovil, given the
                // same four values as the queries above plus the date; commodity 2 uses
                // dbo.ObtenPromedioMovil2.
                query = "select fechaCaptura,dbo.ObtenPromedioMovil({0},{1},{2},{3},fechaCaptura) as v1 " +
                    "from valores where idVariable={0} and idCommodity={3}  and datepart(yy,fechaCaptura)= {1}  and datepart(mm,fechaCaptura)>= 9 group by fechaCaptura " +
                 "union all select fechaCaptura,dbo.ObtenPromedioMovil({0},{1},{2},{3},fechaCaptura) as v1 " +
                 "from valores where idVariable={0}  and idCommodity={3}  and datepart(yy,fechaCaptura)= {2}  and datepart(mm,fechaCaptura)<9 group by fechaCaptura";
                query = string.Format(query, idVariable, añoAnterior, añoSiguiente, idCommodity);
            }
            else
            {//CASO ALFALFA
                query = "select fechaCaptura,dbo.ObtenPromedioMovil2({0},{1},{2},{3},fechaCaptura) as v1 " +
                   "from valores where idVariable={0} and idCommodity={3}  and datepart(yy,fechaCaptura)= {1}  and datepart(mm,fechaCaptura)>= 6 group by fechaCaptura " +
                "union all select fechaCaptura,dbo.ObtenPromedioMovil2({0},{1},{2},{3},fechaCaptura) as v1 " +
                "from valores where idVariable={0}  and idCommodity={3}  and datepart(yy,fechaCaptura)= {2}  and datepart(mm,fechaCaptura)<6 group by fechaCaptura";
                query = string.Format(query, idVariable, añoAnterior, añoSiguiente, idCommodity);
            }
            DataTable dtPromedio = conn.ExecuteDataTableQuery(query);


            DataSet resultado = new DataSet();
            resultado.Tables.Add("Query");
            resultado.Tables["Query"].Columns.Add("Periodo");
            // Columns are the capture dates of dtActual as text. Grouping by fechaCaptura and the
            // non-overlapping month ranges keep them distinct, which Columns.Add needs, since a
            // repeated name throws DuplicateNameException.
            foreach (DataRow row in dtActual.Rows)
            {
                resultado.Tables["Query"].Columns.Add(row["fechaCaptura"].ToString());
            }

            DataRow newRow = resultado.Tables["Query"].NewRow();
            newRow["Periodo"] = serie + "Año Actual";
            foreach (DataRow row in dtActual.Rows)
            {
                newRow[row["fechaCaptura"].ToString()] = row["v1"];
            }
            resultado.Tables["Query"].Rows.Add(newRow);

            newRow = resultado.Tables["Query"].NewRow();
            newRow["Periodo"] = serie + "Año Siguiente";
            // The companion and moving-average rows are keyed by these same date texts. A date
            // found only in dtSiguiente or dtPromedio names no column, and the indexer throws
            // ArgumentException.
            foreach (DataRow row in dtSiguiente.Rows)
            {
                newRow[row["fechaCaptura"].ToString()] = row["v1"];
            }
            resultado.Tables["Query"].Rows.Add(newRow);
            newRow = resultado.Tables["Query"].NewRow();
            newRow["Periodo"] = serie + "Actual Mas Año Siguiente";
            foreach (DataRow row in dtTotal.Rows)
            {
                newRow[row["fechaCaptura"].ToString()] = row["v1"];
            }
            resultado.Tables["Query"].Rows.Add(newRow);
            // The moving-average row is left out for idVariable 201 only.
            if (idVariable != 201)
            {
                newRow = resultado.Tables["Query"].NewRow();
                newRow["Periodo"] = serie + "Promedio Movil";
                foreach (DataRow row in dtPromedio.Rows)
                {
                    newRow[row["fechaCaptura"].ToString()] = row["v1"];
                }

                resultado.Tables["Query"].Rows.Add(newRow);
            }

            resultado.Tables["Query"].AcceptChanges();

            return resultado;
        }

        /// <summary>
        /// Registers a mobile client and its first device in one transaction and returns the new
        /// client's id as JSON, or 0 when a client with the same correo already exists.
        /// </summary>
        [System.ServiceModel.OperationBehavior]
        public string RegistrarUsuario(string correo, string clave, string razonSocial, string rfc, string estado,
        string municipio, string colonia, string direccion, string correoFactura, string idDispositivo, string pushToken)
        {
            string response = string.Empty;
            using (BDDataContext conn = new BDDataContext())
            {
                try
                {
                    conn.Connection.Open();
                    // Assigning the transaction to the DataContext makes SubmitChanges run inside
                    // it, so the client and device inserts commit or roll back together.
                    conn.Transaction = conn.Connection.BeginTransaction();

                    // Looks for an exact match on correo.
                    ClientesMovil cliente = conn.ClientesMovils.Where(c => c.correo.Equals(correo)).FirstOrDefault();

                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(int));


                        if (cliente == null)
                        {
                            // The stored clave is the result of CifraClave, not the value
                            // received, and vigencia is set one year from now.
                            cliente = new ClientesMovil()
                            {
                                correo = correo,
                                clave = CifraClave(clave),
                                razonSocial = razonSocial,
                                rfc = rfc,
                                estado = estado,
                                municipio = municipio,
                                colonia = colonia,
                                direccion = direccion,
                                correoFacturacion = correoFactura,
                                vigencia = DateTime.Now.AddYears(1),
                                activo = true
                            };
                            conn.ClientesMovils.InsertOnSubmit(cliente);
                            // Submitted before the device row is built, so the device copies
                            // cliente.idClienteMovil as it stands after the client is saved.
                            conn.SubmitChanges();
                            
                            DispositivosCliente dispositivoCliente = new DispositivosCliente() 
                            {
                                idClienteMovil = cliente.idClienteMovil,
                                tokenNotificacion = pushToken,
                                idDispositivo = idDispositivo,
                                activo = true
                            };
                            conn.DispositivosClientes.InsertOnSubmit(dispositivoCliente);
                            conn.SubmitChanges();
                            
                            serializer.WriteObject(memoryStream, cliente.idClienteMovil);
                        }
                        else
                        {
                            // For an existing correo nothing is inserted, and the JSON number 0 is
                            // returned.
                            serializer.WriteObject(memoryStream, 0);
                        }
                        response = Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, Convert.ToInt32(memoryStream.Length));
                    }
                    conn.SubmitChanges();
                    conn.Transaction.Commit();
                }
                catch
                {
                    // Any exception rolls back the transaction. response keeps whatever was
                    // written before the failure, which is empty if the failure came before
                    // serialization.
                    if (conn.Transaction != null) conn.Transaction.Rollback();
                }
                finally
                {
                    conn.Dispose();
                }

            }
            return response;
        }

        /// <summary>
        /// Returns the first comment stored for the commodity inside a serialized
        /// CommodityAnalisisDiario. analisis is null when there is none, and any exception is
        /// swallowed, so the result is then an empty string.
        /// </summary>
        [System.ServiceModel.OperationBehavior]
        public string ObtenAnalisisDiario(int idCommodity)
        {
            string respuesta = string.Empty;

            using (BDDataContext conn = new BDDataContext())
            {
                try
                {
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        string analisis = conn.CommoditiesComentarios.Where(c => c.idCommodity.Equals(idCommodity))
                            .Select(c => c.Comentario).FirstOrDefault();

                        DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(CommodityAnalisisDiario));

                        CommodityAnalisisDiario comentario = new CommodityAnalisisDiario()
                        {
                            analisis = analisis
                        };

                        serializer.WriteObject(memoryStream, comentario);
                        respuesta = Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, Convert.ToInt32(memoryStream.Length));
                    }
                }
                catch
                {
                }
                finally
                {
                    conn.Dispose();
                }
            }

            return respuesta;
        }
    }
}
