// The SQL Server type of each result column, as the stand-in for SQL Server answers it.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SqlServer
{
    public static class Types
    {
        private static readonly string[] Aggregates = { "avg", "sum", "min", "max" };

        /// <summary>
        /// From the column's declared type where it has one (SQLite gives its storage classes, in
        /// capitals, where it has none), else from its values: integers that fit in Int as Int,
        /// else BigInt; REAL, and the numbers that avg, sum, min and max give, as Decimal; text as
        /// NVARCHAR. A column with no value is typed from its expression as SQL Server would: avg,
        /// sum, min and max as Decimal, datepart and count as Int, anything else as NVARCHAR.
        /// </summary>
        public static Column Of(string name, string declared, string expression, List<object[]> rows, int i)
        {
            string function = Regex.Match(expression ?? "", @"^\w+(?=\s*\()").Value.ToLowerInvariant();
            bool aggregate = Array.IndexOf(Aggregates, function) >= 0;
            Column column = new Column { Name = name, Type = ByValues(rows, i, aggregate) };
            if (rows.TrueForAll(row => row[i] is DBNull))
                column.Type = aggregate ? SqlType.Decimal : function == "datepart" || function == "count" ? SqlType.Int : SqlType.NVarChar;
            string type = declared ?? "";
            int parenthesis = type.IndexOf('(');
            if (parenthesis >= 0) type = type.Substring(0, parenthesis);
            if (type != "INTEGER" && type != "REAL" && type != "TEXT" && type != "BLOB")
            {
                switch (type.Trim().ToLowerInvariant())
                {
                    case "tinyint": column.Type = SqlType.TinyInt; break;
                    case "smallint": column.Type = SqlType.SmallInt; break;
                    case "int": column.Type = SqlType.Int; break;
                    case "bigint": column.Type = SqlType.BigInt; break;
                    case "bit": column.Type = SqlType.Bit; break;
                    case "decimal": column.Type = SqlType.Decimal; break;
                    case "datetime": column.Type = SqlType.DateTime; break;
                    case "text": column.Type = SqlType.NVarCharMax; break;
                    case "char": case "varchar":
                        if (column.Type != SqlType.NVarCharMax) column.Type = SqlType.NVarChar;
                        break;
                }
            }
            if (column.Type == SqlType.Decimal)
                foreach (object[] row in rows)
                    if (!(row[i] is DBNull))
                        column.Scale = Math.Max(column.Scale, (byte)((decimal.GetBits(Dialect.ToDecimal(row[i]))[3] >> 16) & 0xFF));
            return column;
        }

        private static SqlType ByValues(List<object[]> rows, int i, bool aggregate)
        {
            bool real = false, integer = false, big = false;
            foreach (object[] row in rows)
            {
                object value = row[i];
                if (value is string)
                    return rows.Exists(other => other[i] is string && ((string)other[i]).Length > 4000) ? SqlType.NVarCharMax : SqlType.NVarChar;
                if (value is double) real = true;
                if (value is long)
                {
                    integer = true;
                    big |= (long)value > int.MaxValue || (long)value < int.MinValue;
                }
            }
            if (real || (integer && aggregate)) return SqlType.Decimal;
            if (integer) return big ? SqlType.BigInt : SqlType.Int;
            return SqlType.NVarChar;
        }
    }
}
