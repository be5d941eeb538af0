// The stored procedures of the Solvatec database, run by the stand-in for SQL Server when an RPC
// names them: crosstab, written from its caller in the service (ObtenGrafica).
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    public static class Procedures
    {
        /// <summary>Runs the procedure named; output parameters go into returned. False on an error.</summary>
        public static bool Call(string name, Dictionary<string, object> parameters, Dictionary<string, object> returned, Session session, TokenWriter reply)
        {
            if (!name.Trim().Equals("crosstab", StringComparison.OrdinalIgnoreCase))
            {
                reply.Error("Could not find stored procedure '" + name + "'.");
                return false;
            }
            try
            {
                Crosstab(parameters, session, reply);
                returned["@ERROR1"] = "";
            }
            catch (SqliteException e)
            {
                returned["@ERROR1"] = e.Message;
            }
            return true;
        }

        /// <summary>
        /// A dynamic cross-tab: @select with one more column for each distinct value of the @pivot2
        /// expression over @table where @where holds, in the order of @order, placed before the
        /// select's FROM: @sumfunc with @variable replaced by CASE WHEN pivot = value THEN @variable END.
        /// </summary>
        private static void Crosstab(Dictionary<string, object> parameters, Session session, TokenWriter reply)
        {
            string select = (string)parameters["@select"], sumfunc = (string)parameters["@sumfunc"];
            string pivot = ((string)parameters["@pivot2"]).Replace("#", ""), variable = ((string)parameters["@variable"]).Trim();
            string values = "SELECT " + pivot + " FROM " + parameters["@table"] + " WHERE " + parameters["@where"] + " GROUP BY " + pivot + " ORDER BY min(" + parameters["@order"] + ")";

            List<Column> columns;
            long count;
            StringBuilder extra = new StringBuilder();
            foreach (object[] row in session.Read(Dialect.Translate(values, session)[0], parameters, out columns, out count))
            {
                string value = Convert.ToString(row[0]).Replace("'", "''");
                extra.Append(", " + sumfunc.Replace(variable, "CASE WHEN " + pivot + " = '" + value + "' THEN " + variable + " END") + " AS [" + row[0] + "]");
            }
            int from = select.IndexOf(" FROM ", StringComparison.OrdinalIgnoreCase);
            long rows = session.Query(Dialect.Translate(select.Insert(from, extra.ToString()), session)[0], parameters, reply);
            reply.DoneToken(TokenWriter.DoneInProc, TokenWriter.DoneMore | TokenWriter.DoneCount, rows);
        }
    }
}
