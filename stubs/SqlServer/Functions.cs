// The Solvatec database's own functions, written from their callers in the service, as SQLite
// functions of the stand-in for SQL Server.
using System;
using System.Globalization;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    public static class Functions
    {
        private static readonly string[] Months = { "ENE", "FEB", "MAR", "ABR", "MAY", "JUN", "JUL", "AGO", "SEP", "OCT", "NOV", "DIC" };

        public static void Register(SqliteConnection connection)
        {
            connection.CreateFunction("RetRange2", (object semana, object año) => RetRange2(Convert.ToInt32(semana, CultureInfo.InvariantCulture), Convert.ToInt32(año, CultureInfo.InvariantCulture)));
            connection.CreateFunction("ObtenPromedioMovil", (long idVariable, long añoAnterior, long añoSiguiente, long idCommodity, string fecha) =>
                PromedioMovil(connection, idVariable, idCommodity, new DateTime((int)añoAnterior, 9, 1), fecha));
            connection.CreateFunction("ObtenPromedioMovil2", (long idVariable, long añoAnterior, long añoSiguiente, long idCommodity, string fecha) =>
                PromedioMovil(connection, idVariable, idCommodity, new DateTime((int)añoAnterior, 6, 1), fecha));
        }

        /// <summary>
        /// The label of week semana of año, SQL Server's week (from Sunday, week 1 holding 1 January):
        /// its first and last day within the year, e.g. RetRange2(1, 2001) = "01 ENE-06 ENE".
        /// </summary>
        public static string RetRange2(int semana, int año)
        {
            DateTime first = new DateTime(año, 1, 1), last = new DateTime(año, 12, 31);
            DateTime start = first.AddDays((semana - 1) * 7 - (int)first.DayOfWeek);
            DateTime end = start.AddDays(6);
            if (start < first) start = first;
            if (end > last) end = last;
            return Label(start) + "-" + Label(end);
        }

        private static string Label(DateTime day)
        {
            return day.Day.ToString("00") + " " + Months[day.Month - 1];
        }

        /// <summary>
        /// The moving average of a variable's weekly values (each date's min(v1)): the mean of the last
        /// N of them up to and including fecha, from the start of the marketing year; N is the
        /// commodity's PromedioMovil, every week so far when it has none. Null where there is no value.
        /// </summary>
        private static object PromedioMovil(SqliteConnection connection, long idVariable, long idCommodity, DateTime inicio, string fecha)
        {
            using (SqliteCommand command = new SqliteCommand(
                "SELECT avg(v) FROM (SELECT min(v1) AS v FROM valores WHERE idVariable = $variable AND idCommodity = $commodity AND fechaCaptura >= $inicio AND fechaCaptura <= $fecha "
                + "GROUP BY fechaCaptura ORDER BY fechaCaptura DESC LIMIT coalesce((SELECT PromedioMovil FROM Commodity WHERE idCommodity = $commodity), -1))", connection))
            {
                command.Parameters.AddWithValue("$variable", idVariable);
                command.Parameters.AddWithValue("$commodity", idCommodity);
                command.Parameters.AddWithValue("$inicio", inicio.ToString(Dialect.DateTimeFormat, CultureInfo.InvariantCulture));
                command.Parameters.AddWithValue("$fecha", fecha);
                object value = command.ExecuteScalar();
                return value is DBNull ? null : value;
            }
        }
    }
}
