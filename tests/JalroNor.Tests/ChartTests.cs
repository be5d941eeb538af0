/*
 * Tests the charts that ObtenGrafica returns. xUnit builds a new ChartTests for every test, so the
 * constructor clears valores and Commodity before each one and reseeds commodities 1, 2 and 13.
 * Each test writes its rows through Valor and compares the service's answer with a chain of JSON
 * points built by Point. All dates are relative to Year, so the expected labels are computed
 * rather than fixed: FirstWeekOfThisYear works out the label, and Rango reads it from
 * RangosFechas.
 */
using System;
using System.Globalization;
using Xunit;

namespace JalroNor.Tests
{
    [Collection("Service")]
    public class ChartTests
    {
        /// <summary>
        /// Read once, when the type is initialized, and used by every test and helper in the class.
        /// </summary>
        private static readonly int Year = DateTime.Now.Year;
        private readonly ISolvatec service;

        public ChartTests(ServiceFixture fixture)
        {
            service = fixture.Service;
            // The order matters: valores is emptied first, so no row from an earlier test in the
            // shared database reaches these charts. Commodity 1 gets PromedioMovil 2, the window
            // that the moving-average series relies on.
            ServiceFixture.Execute("DELETE FROM valores");
            ServiceFixture.Execute("DELETE FROM Commodity");
            ServiceFixture.Execute("INSERT INTO Commodity (idCommodity, Nombre, PromedioMovil) VALUES (1, @p0, 2), (2, @p1, NULL), (13, @p2, NULL)", "Maíz", "Trigo", "Cerdo");
        }

        /// <summary>
        /// Every row gets v2 and v3 as 0. Any optional value left null is stored as NULL because
        /// Command turns null into DBNull.
        /// </summary>
        private static void Valor(int idCommodity, int idVariable, string variable, DateTime fecha, decimal? v1, decimal? v4 = null, decimal? v5 = null, string h4 = null)
        {
            ServiceFixture.Execute("INSERT INTO valores (idCommodity, idVariable, variable, fechaCaptura, v1, v2, v3, v4, v5, h4) VALUES (@p0, @p1, @p2, @p3, @p4, 0, 0, @p5, @p6, @p7)",
                idCommodity, idVariable, variable, fecha, v1, v4, v5, h4);
        }

        private static string Point(string encabezado, object serie, string valor)
        {
            // Builds one point in the service's serialized form. "/" is written as "\/" in
            // encabezado and serie but not in valor, so a serie of "A/B" becomes "A\/B". An empty
            // valor stands for a column with no data.
            return "{\"encabezado\":\"" + encabezado.Replace("/", "\\/") + "\",\"serie\":\"" + serie.ToString().Replace("/", "\\/") + "\",\"valor\":\"" + valor + "\"}";
        }

        /// <summary>The label that RETRANGE2 gives week 1 of the current year: 1 January to its Saturday.</summary>
        private static string FirstWeekOfThisYear()
        {
            DateTime first = new DateTime(Year, 1, 1);
            // DayOfWeek runs from Sunday = 0 to Saturday = 6, so adding 6 minus it reaches the
            // first Saturday. When 1 January is a Wednesday (3), three days are added and the
            // label is "01 ENE-04 ENE". When it is a Saturday, nothing is added and the label is
            // "01 ENE-01 ENE".
            return "01 ENE-" + first.AddDays(6 - (int)first.DayOfWeek).Day.ToString("00") + " ENE";
        }

        private static string Rango(DateTime fecha)
        {
            // Takes the label of the date's SQL Server week number (datepart ww) and trims any
            // padding from the stored text.
            return ((string)ServiceFixture.Query("SELECT rango FROM RangosFechas WHERE idSemana = datepart(ww, @p0)", fecha).Rows[0][0]).Trim();
        }

        [Fact]
        public void ObtenGraficaCrossTabsTheNewestYearsByWeek()
        {
            // The row of Year - 2 uses a different variable name and must not appear. Both
            // remaining points carry this year's week-1 label, newest year first.
            Valor(1, 1, "Avance", new DateTime(Year, 1, 1), 5.5m);
            Valor(1, 1, "Avance", new DateTime(Year - 1, 1, 1), 10.5m);
            Valor(1, 1, "Otra", new DateTime(Year - 2, 1, 1), 3m);

            Assert.Equal(Point(FirstWeekOfThisYear(), Year, "5.5") + Point(FirstWeekOfThisYear(), Year - 1, "10.5"), service.ObtenGrafica(1, "Avance", 1));
        }

        [Fact]
        public void ObtenGraficaLeavesOutColumnsWhoseTotalIsZero()
        {
            Valor(1, 1, "Avance", new DateTime(Year, 1, 1), 2m);
            // This row belongs to another variable, so its week's column totals zero for "Avance"
            // and is left out.
            Valor(1, 1, "Otra", new DateTime(Year, 1, 20), 3m);

            Assert.Equal(Point(FirstWeekOfThisYear(), Year, "2"), service.ObtenGrafica(1, "Avance", 1));
        }

        [Fact]
        public void ObtenGraficaGivesTheCropConditionOfSixYearsByWeek()
        {
            Valor(1, 4, "Condicion", new DateTime(Year, 1, 1), null, 30m, 12m);
            Valor(1, 4, "Condicion", new DateTime(Year - 2, 1, 1), null, 15m, 5m);

            // Condition is v4 + v5: 30 + 12 = 42 and 15 + 5 = 20. All six years from Year down
            // appear, with an empty valor where a year has no data.
            string expected = "";
            for (int year = Year; year > Year - 6; year--)
                expected += Point("01 ENE-06 ENE", year, year == Year ? "42" : year == Year - 2 ? "20" : "");
            Assert.Equal(expected, service.ObtenGrafica(1, "Condicion", 4));
        }

        [Fact]
        public void ObtenGraficaGivesSupplyAndDemandByMonth()
        {
            Valor(13, 5, "Produccion", new DateTime(Year, 2, 10), 100m);
            Valor(13, 5, "Produccion", new DateTime(Year - 1, 3, 10), 90m);
            Valor(13, 34, "Inventario", new DateTime(Year, 2, 1), 8m);
            Valor(13, 34, "Inventario", new DateTime(Year - 1, 7, 1), 4m);
            Valor(13, 33, "Inspecciones", new DateTime(Year, 1, 5), 3m);
            Valor(13, 33, "Inspecciones", new DateTime(Year, 4, 1), 7m);

            // Only months that have data appear, and each of the two years lists both months. The
            // Produccion rows belong to another variable and are absent.
            Assert.Equal(Point("Febrero", Year, "8") + Point("Julio", Year, "") + Point("Febrero", Year - 1, "") + Point("Julio", Year - 1, "4"),
                service.ObtenGrafica(13, "Inventario", 34));
            // Abril comes before Enero, which matches the alphabetical order of the month names
            // rather than the calendar. Year - 1 appears with empty values even though it has no
            // Inspecciones rows.
            Assert.Equal(Point("Abril", Year, "7") + Point("Enero", Year, "3") + Point("Abril", Year - 1, "") + Point("Enero", Year - 1, ""),
                service.ObtenGrafica(13, "Inspecciones", 33));
        }

        [Fact]
        public void ObtenGraficaGivesTheCropCycleFromMay()
        {
            // The cycle is the year, a slash and the last two digits of the next year. The h4 text
            // adds " proyectado", but the serie shows the cycle without it.
            string ciclo = Year + "/" + (Year + 1) % 100;
            Valor(1, 5, "Oferta", new DateTime(Year, 6, 1), null, 50m, null, ciclo + " proyectado");
            Valor(1, 5, "Oferta", new DateTime(Year + 1, 2, 1), null, 60m, null, ciclo + " proyectado");

            // June of Year and February of Year + 1 fall in one cycle that starts in May, so Junio
            // comes before Febrero.
            Assert.Equal(Point("Junio", ciclo, "50") + Point("Febrero", ciclo, "60"), service.ObtenGrafica(1, "Oferta", 5));
        }

        [Fact]
        public void ObtenGraficaGivesWeeklyChartsByMarketingYearFromAugust()
        {
            DateTime agosto = new DateTime(Year - 1, 8, 20), enero = new DateTime(Year, 1, 1);
            Valor(1, 31, "Semanal", agosto, 4m);
            Valor(1, 31, "Semanal", enero, 6m);
            Valor(1, 32, "Semanal", enero, 9m);

            // 20 August of Year - 1 and 1 January of Year both belong to this marketing year. Four
            // periods are expected, newest first from Year-(Year + 1), each with the August week
            // before the January week.
            string periodo = (Year - 1) + "-" + Year;
            Assert.Equal(Point(Rango(agosto), Year + "-" + (Year + 1), "") + Point("01 ENE-06 ENE", Year + "-" + (Year + 1), "")
                + Point(Rango(agosto), periodo, "4") + Point("01 ENE-06 ENE", periodo, "6")
                + Point(Rango(agosto), (Year - 2) + "-" + (Year - 1), "") + Point("01 ENE-06 ENE", (Year - 2) + "-" + (Year - 1), "")
                + Point(Rango(agosto), (Year - 3) + "-" + (Year - 2), "") + Point("01 ENE-06 ENE", (Year - 3) + "-" + (Year - 2), ""),
                service.ObtenGrafica(1, "Semanal", 31));
            // Variable 32 forms a chart of its own, so this assertion only checks that its point
            // is present.
            Assert.Contains(Point("01 ENE-06 ENE", periodo, "9"), service.ObtenGrafica(1, "Semanal", 32));
        }

        [Fact]
        public void ObtenGraficaGivesExportsWithTheirSumAndMovingAverage()
        {
            // The season starts in September, so before September the season in progress began
            // last year.
            int anterior = DateTime.Now.Month >= 9 ? Year : Year - 1;
            DateTime[] fechas = { new DateTime(anterior, 9, 3), new DateTime(anterior, 9, 10), new DateTime(anterior + 1, 1, 7) };
            for (int i = 0; i < fechas.Length; i++)
            {
                Valor(1, 202, "Ventas", fechas[i], 1 + 2 * i);
                // Variable 202 gets 1, 3 and 5. Variable 204 skips the middle date and gets 10 and
                // 30.
                if (i != 1) Valor(1, 204, "Ventas", fechas[i], 10 * (i + 1));
            }

            string expected = "";
            // The sum treats a missing value as 0, so 3 + nothing = 3. The moving average uses
            // commodity 1's window of 2: 1, then (1+3)/2 = 2, then (3+5)/2 = 4.
            string[][] series = { new[] { "Año Actual", "1", "3", "5" }, new[] { "Año Siguiente", "10", "", "30" }, new[] { "Actual Mas Año Siguiente", "11", "3", "35" }, new[] { "Promedio Movil", "1", "2", "4" } };
            foreach (string[] serie in series)
                for (int i = 0; i < fechas.Length; i++)
                    expected += Point(fechas[i].ToString(CultureInfo.CurrentCulture), "Ventas Netas " + serie[0], serie[i + 1]);
            Assert.Equal(expected, service.ObtenGrafica(1, "Ventas", 202));
        }

        [Fact]
        public void ObtenGraficaGivesTheAccumulatedExportsOfCommodity2FromJune()
        {
            // This season starts in June and runs through May of the next year.
            int anterior = DateTime.Now.Month >= 6 ? Year : Year - 1;
            DateTime junio = new DateTime(anterior, 6, 4), mayo = new DateTime(anterior + 1, 5, 6);
            Valor(2, 201, "Acumulado", junio, 7m);
            Valor(2, 201, "Acumulado", mayo, 8m);
            // 3 June of anterior + 1 belongs to the next season, so the 100 is expected nowhere.
            Valor(2, 201, "Acumulado", new DateTime(anterior + 1, 6, 3), 100m);
            Valor(2, 205, "Acumulado", junio, 1m);
            Valor(2, 205, "Acumulado", mayo, 2m);

            Assert.Equal(Point(junio.ToString(), "Acumulado Año Actual", "7") + Point(mayo.ToString(), "Acumulado Año Actual", "8")
                + Point(junio.ToString(), "Acumulado Año Siguiente", "1") + Point(mayo.ToString(), "Acumulado Año Siguiente", "2")
                + Point(junio.ToString(), "Acumulado Actual Mas Año Siguiente", "8") + Point(mayo.ToString(), "Acumulado Actual Mas Año Siguiente", "10"),
                service.ObtenGrafica(2, "Acumulado", 201));
        }
    }
}
