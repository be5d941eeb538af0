using System;
using System.Data;
using System.Data.SqlClient;
using Xunit;

namespace JalroNor.Tests
{
    /// <summary>The rules of SQL Server's that the jobs rest on, as the stand-in keeps them.</summary>
    [Collection("Service")]
    public class StandInTests
    {
        [Fact]
        public void DatesFollowSqlServersWeeksAndLanguage()
        {
            DataRow row = ServiceFixture.Query("SET LANGUAGE spanish  SELECT datepart(ww, @p0) AS sabado, datepart(ww, @p1) AS domingo, datename(mm, @p1) AS mes, "
                + "dbo.RetRange2(datename(ww, @p1), 2001) AS rango", new DateTime(2026, 1, 3), new DateTime(2026, 1, 4)).Rows[0];

            Assert.Equal(1, row["sabado"]);
            Assert.Equal(2, row["domingo"]);
            Assert.Equal("Enero", row["mes"]);
            Assert.Equal("07 ENE-13 ENE", row["rango"]);
            Assert.Equal("January", ServiceFixture.Query("SELECT datename(mm, @p0)", new DateTime(2026, 1, 4)).Rows[0][0]);
        }

        [Fact]
        public void ADayLiteralMeansThatDaysMidnight()
        {
            ServiceFixture.Execute("DELETE FROM Graficas");
            ServiceFixture.Execute("INSERT INTO Graficas (Nombre, fecha) VALUES (@p0, @p1)", "Medianoche", new DateTime(2025, 5, 1));

            Assert.Equal("Medianoche", ServiceFixture.Query("SELECT TOP (1) Nombre FROM dbo.Graficas WHERE fecha = '2025-05-01'").Rows[0][0]);
        }

        [Fact]
        public void ErrorsReachTheClientAsSqlExceptions()
        {
            Assert.Throws<SqlException>(() => ServiceFixture.Query("SELECT nada FROM Graficas"));
            Assert.Throws<SqlException>(() =>
            {
                using (SqlConnection connection = new SqlConnection(ServiceFixture.ConnectionString))
                using (SqlCommand command = new SqlCommand("noexiste", connection) { CommandType = CommandType.StoredProcedure })
                {
                    connection.Open();
                    command.ExecuteNonQuery();
                }
            });
        }
    }
}
