/*
 * Checks the basis tables and charts that the service computes from imported origin bases,
 * freight, import costs and futures quotes, and also checks the quote readers of TiempoReal. xUnit
 * builds the class anew for each test. Before every test, the constructor empties the ten tables
 * and seeds commodities 1, 3 and 12, with InvBurshellTon 40, 40 and 2, plus a USDMXN quote of 20.
 * The helpers then insert the rows a test needs, and the test compares the service's answer, a run
 * of JSON objects, with strings built by Row and Point.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Xunit;

namespace JalroNor.Tests
{
    [Collection("Service")]
    public class BasesTests
    {
        /// <summary>
        /// Set three days back, so the rows dated here form the newest file in most tests, and rows
        /// dated a week before it form an older file that must be left out.
        /// </summary>
        private static readonly DateTime Archivo = DateTime.Today.AddDays(-3);
        /// <summary>
        /// Contract symbols end in this year's last digit, and the chart tests date their points in
        /// the year before.
        /// </summary>
        private static readonly int Year = DateTime.Now.Year;
        private readonly ISolvatec service;

        public BasesTests(ServiceFixture fixture)
        {
            service = fixture.Service;
            foreach (string table in new[] { "Commodity", "Contrato", "TiempoReal", "BasesOrigenImportadas", "BasesFletesTerrestresImportadas", "BasesFletesBarcazasImportadas",
                "BasesFletesMaritimosImportadas", "BasesFletesTrenUSAImportadas", "BasesGastoInternacion", "BasesMaritimasInternacion" })
                ServiceFixture.Execute("DELETE FROM " + table);
            ServiceFixture.Execute("INSERT INTO Commodity (idCommodity, Nombre, InvBurshellTon) VALUES (1, @p0, 40), (3, @p1, 40), (12, @p2, 2)", "Maíz", "Soya", "Pasta de Soya");
            Quote("USDMXN", 20m, 19m);
        }

        private static void Origen(int idCommodity, string tipo, string ciudad, string abreviacion, decimal baseOrigen, decimal baseFuturo, string contrato, DateTime fecha, bool esReferencia = false, int mes = 1, int fila = 1)
        {
            // The file date fills both fechaArchivo and fechaCaptura. A row with esReferencia true
            // and its mes is what the Ref rows and series read: in the first test below, mes 5
            // gives Ref:Mayo.
            ServiceFixture.Execute("INSERT INTO BasesOrigenImportadas (idCommodity, tipo, ciudad, abreviacion, baseOrigen, baseFuturo, contrato, fechaArchivo, fechaCaptura, esReferencia, mes, fila) "
                + "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p7, @p8, @p9, @p10)", idCommodity, tipo, ciudad, abreviacion, baseOrigen, baseFuturo, contrato, fecha, esReferencia, (byte)mes, (byte)fila);
        }

        private static void Flete(string table, int? idCommodity, string origen, string destino, decimal flete, DateTime fecha)
        {
            ServiceFixture.Execute("INSERT INTO " + table + " (idCommodity, Origen, Destino, flete, fechaArchivo, fechaCaptura) VALUES (@p0, @p1, @p2, @p3, @p4, @p4)", idCommodity, origen, destino, flete, fecha);
        }

        private static void Flete(int idCommodity, string origen, string destino, decimal flete, DateTime fecha)
        {
            Flete("BasesFletesTerrestresImportadas", idCommodity, origen, destino, flete, fecha);
        }

        private static void Gasto(int idCommodity, string origen, string centroConsumo, decimal gasto)
        {
            ServiceFixture.Execute("INSERT INTO BasesGastoInternacion (idCommodity, Origen, centroConsumo, gastoInternacion, fecha, activo) VALUES (@p0, @p1, @p2, @p3, @p4, 1)", idCommodity, origen, centroConsumo, gasto, Archivo);
        }

        private static void Maritimo(decimal flete, DateTime fechaSemanal)
        {
            ServiceFixture.Execute("INSERT INTO BasesFletesMaritimosImportadas (flete, fechaSemanal) VALUES (@p0, @p1)", flete, fechaSemanal);
        }

        private static void Quote(string simbolo, decimal? ultimo, decimal previo)
        {
            ServiceFixture.Execute("INSERT INTO TiempoReal (Simbolo, Ultimo, Previo, Cambio, Cambio_Porcentual) VALUES (@p0, @p1, @p2, NULL, NULL)", simbolo, ultimo, previo);
        }

        /// <summary>A contract whose month has passed (next year's futures) or is still to come (this year's), and the quote of its symbol.</summary>
        private static void Contract(int idCommodity, string contrato, bool passed, decimal? ultimo, decimal previo = 0m)
        {
            // MesNum is this month for a passed contract and next month for one still to come. The
            // quote symbol is Z, then the contract with SM shortened to M, then the futures year's
            // last digit. For example, a passed SMF contract in a year ending in 5 is stored as
            // ZMF6.
            ServiceFixture.Execute("INSERT INTO Contrato (idCommodity, Contrato, MesNum) VALUES (@p0, @p1, @p2)", idCommodity, contrato, passed ? DateTime.Now.Month : DateTime.Now.Month + 1);
            Quote("Z" + contrato.Replace("SM", "M") + (passed ? Year + 1 : Year) % 10, ultimo, previo);
        }

        private static string Row(string commodity, string origen, string destino, string llegada, string spot)
        {
            // Keys come out in alphabetical order, so destino precedes origen even though the
            // arguments take origen first. The figures stay strings, with a thousands comma as in
            // 8,800.00.
            return "{\"commodity\":\"" + commodity + "\",\"destino\":\"" + destino + "\",\"origen\":\"" + origen + "\",\"precioSpot_Forward\":\"" + spot + "\",\"puntoLlegada\":\"" + llegada + "\"}";
        }

        private static string Point(DateTime fecha, string valor)
        {
            // The format writes literal slashes, and each is then turned into \/ to match the
            // escaped slashes in the service's JSON. The serie is the point's year.
            return "{\"serie\":\"" + fecha.Year + "\",\"valorX\":\"" + fecha.ToString("dd\\/MM\\/yyyy").Replace("/", "\\/") + "\",\"valorY\":\"" + valor + "\"}";
        }

        [Fact]
        public void ObtenerTablaBasesGivesTheLandRoutesOfTheNewestFile()
        {
            // The reference row (month 5, fila 2) yields the Ref:Mayo rows. The 999 row and the
            // Tula freight of 8, both a week older, must not count.
            Origen(3, "Soya", "Nebraska", "NE", 40m, 0m, "SF", Archivo);
            Origen(3, "Soya", "Nebraska", "NE", 60m, 0m, "SN", Archivo, true, 5, 2);
            Origen(3, "Soya", "Nebraska", "NE", 999m, 0m, "SF", Archivo.AddDays(-7));
            Flete(3, "NE", "Salinas Victoria", 20m, Archivo);
            Flete(3, "NE", "Bojay (Tula)", 8m, Archivo.AddDays(-7));
            Flete(3, "KS", "Bojay (Tula)", 40m, Archivo);
            Gasto(3, "NE", "Salinas Victoria", 4m);
            Contract(3, "SF", true, 1000m);
            // SN has no last price, so its previous 1200 is used. The Mayo row is (60 + 20 / 40 *
            // 100 + 4 * 100 / 40) / 100 = 1.20, and 1.20 + 1200 / 100 = 13.20.
            Contract(3, "SN", false, null, 1200m);

            // Nebraska to Monterrey: (40 + 20 / 40 * 100 + 4 * 100 / 40) / 100 = 1.00 per bushel, and 1.00 + 1000 / 100 = 11.00;
            // Kansas, Nebraska's rows again, to Tula with no import cost: (40 + 40 / 40 * 100) / 100 = 1.40.
            Assert.Equal(Row("SOYA", "Nebraska", "Monterrey", "1.00", "11.00") + Row("SOYA", "Nebraska", "Monterrey (Ref:Mayo)", "1.20", "13.20")
                + Row("SOYA", "Kansas", "Tula", "1.40", "11.40") + Row("SOYA", "Kansas", "Tula (Ref:Mayo)", "1.60", "13.60"), service.ObtenerTablaBases(3, 1, 1));
            // Per tonne: 1.00 * 40 * 20 = 800 pesos, and (800 / 20 + 1000 / 100 * 40) * 20 = 8,800.
            Assert.StartsWith(Row("SOYA", "Nebraska", "Monterrey", "800.00", "8,800.00"), service.ObtenerTablaBases(3, 1, 2));
            // A commodity with no file at all fails, rather than answering as an empty table.
            Assert.Throws<FaultException>(() => service.ObtenerTablaBases(2, 1, 1));
        }

        [Fact]
        public void ObtenerTablaBasesAddsWhiteCornFromItsOwnNewestFile()
        {
            // White corn comes from its own file, a week older than yellow corn's. As expected
            // here, white Monterrey takes the XX freight, (30 + 40 / 40 * 100) / 100 = 1.30, and
            // white Tula takes the IL freight, (30 + 20 / 40 * 100) / 100 = 0.80.
            Origen(1, "Amarillo", "Illinois", "IL", 10m, 0m, "CH", Archivo);
            Origen(1, "Blanco", "Kansas", "KS", 30m, 0m, "CH", Archivo.AddDays(-7));
            Flete(1, "IL", "Bojay (Tula)", 20m, Archivo);
            Flete(1, "XX", "Salinas Victoria", 40m, Archivo);
            Contract(1, "CH", true, 400m);

            Assert.Equal(Row("MAIZ AMARILLO", "Illinois", "Tula", "0.60", "4.60") + Row("MAIZ BLANCO", "Kansas", "Monterrey", "1.30", "5.30")
                + Row("MAIZ BLANCO", "Kansas", "Tula", "0.80", "4.80"), service.ObtenerTablaBases(1, 1, 1));
        }

        [Fact]
        public void ObtenerTablaBasesGivesCommodity12WithTheFreightOfCommodity3()
        {
            Origen(12, "Alto", "Kansas", "KS", 0.4m, 0m, "SMF", Archivo);
            Flete(3, "NE", "Salinas Victoria", 25m, Archivo);
            Gasto(12, "KS", "Salinas Victoria", 3m);
            // SMF is stored as ZMF plus the year digit, and that is the row that must give the
            // 300.
            Contract(12, "SMF", true, 300m);

            // 0.4 + 25 / 2 * 0.848 + 3 / 2 = 12.5 per short ton, and (12.5 + 300) * 2 = 625.
            Assert.Equal(Row("PASTA DE SOYA ALTO", "Kansas", "Monterrey", "12.50", "625.00"), service.ObtenerTablaBases(12, 1, 1));
        }

        [Fact]
        public void ObtenerTablaBasesGivesTheSeaRouteToVeracruz()
        {
            Origen(1, "Blanco", "Kentucky", "KY", 30m, 0m, "CN", Archivo);
            Origen(1, "Amarillo", "Louisiana", "LA", 20m, 0m, "CN", Archivo, true, 7, 2);
            // Soya's only file is a week older than Archivo, and commodity 12's is a day newer.
            // The barge freight of 99 and the sea freight of 50 are a week older and must not
            // count.
            Origen(3, "Soya", "Louisiana", "LA", 20m, 0m, "SN", Archivo.AddDays(-7));
            Origen(12, "Alto", "Kansas", "KS", 1m, 0m, "SMF", Archivo.AddDays(1));
            ServiceFixture.Execute("INSERT INTO BasesMaritimasInternacion (idCommodity, gastoInternacion, fecha, activo) VALUES (1, 8, @p0, 1)", Archivo);
            ServiceFixture.Execute("INSERT INTO BasesFletesBarcazasImportadas (Origen, Destino, flete, fechaArchivo, fechaCaptura) VALUES ('KY', 'NOLA', 12, @p0, @p0), ('KY', 'NOLA', 99, @p1, @p1)", Archivo, Archivo.AddDays(-7));
            Maritimo(16m, Archivo);
            Maritimo(50m, Archivo.AddDays(-7));
            Contract(1, "CN", false, 500m);
            Contract(3, "SN", false, 500m);

            // Per tonne: ((20 + 8 * 100 / 40) * 40 / 100 + 0 + 16) * 20 = 640, and (640 / 20 + 500 / 100 * 40) * 20 = 4,640;
            // white corn adds the barge: ((30 + 20) * 40 / 100 + 12 + 16) * 20 = 960.
            Assert.Equal(Row("MAIZ AMARILLO", "Louisiana (Ref:Julio)", "Veracruz (Ref:Julio)", "640.00", "4,640.00") + Row("MAIZ BLANCO", "Kentucky", "Veracruz", "960.00", "4,960.00"),
                service.ObtenerTablaBases(1, 2, 2));
            // Per bushel: (30 + 20) / 100 + 12 / 40 + 16 / 40 = 1.20, and 1.20 + 500 / 100 = 6.20.
            Assert.EndsWith(Row("MAIZ BLANCO", "Kentucky", "Veracruz", "1.20", "6.20"), service.ObtenerTablaBases(1, 2, 1));
            // Each commodity takes its own newest file, though commodity 12's is newer: 20 / 100 + 16 / 40 = 0.60, and 0.60 + 500 / 100 = 5.60.
            Assert.Equal(Row("SOYA", "Louisiana", "Veracruz", "0.60", "5.60"), service.ObtenerTablaBases(3, 2, 1));
        }

        [Fact]
        public void ObtenerGraficaBasesChartsTheFuturesBasisAtArrival()
        {
            DateTime primero = new DateTime(Year - 1, 3, 1), segundo = new DateTime(Year - 1, 9, 1);
            Origen(3, "Soya", "Nebraska", "NE", 40m, 10m, "SF", primero);
            Origen(3, "Soya", "Nebraska", "NE", 60m, 20m, "SF", segundo);
            // Left out of the plain series are the month-5 reference row and the row from five
            // years back, whose 500s would show in any point they entered.
            Origen(3, "Soya", "Nebraska", "NE", 500m, 500m, "SF", segundo, true, 5, 2);
            Origen(3, "Soya", "Nebraska", "NE", 500m, 500m, "SF", new DateTime(Year - 5, 3, 1));
            // The first point takes the freight of 20, dated the day before it, and the second
            // takes 28, dated the day after the first. The second futures point is therefore 20 /
            // 100 * 40 + 28 + 4 = 40.
            Flete(3, "NE", "Salinas Victoria", 20m, primero.AddDays(-1));
            Flete(3, "NE", "Salinas Victoria", 28m, primero.AddDays(1));
            Gasto(3, "NE", "Salinas Victoria", 4m);

            // 40 / 100 * 40 + 20 + 4 = 40, then 60 / 100 * 40 + 28 + 4 = 56; the futures basis: 10 / 100 * 40 + 20 + 4 = 28.
            Assert.Equal(Point(primero, "40.00") + Point(segundo, "56.00"), service.ObtenerGraficaBases(3, 1, "Nebraska", "Monterrey", "llegada"));
            Assert.Equal(Point(primero, "28.00") + Point(segundo, "40.00"), service.ObtenerGraficaBases(3, 1, "Nebraska", "Monterrey", "futuro"));
        }

        [Fact]
        public void ObtenerGraficaBasesFollowsTheReferenceRowOfKansas()
        {
            DateTime primero = new DateTime(Year - 1, 3, 1), segundo = new DateTime(Year - 1, 9, 1);
            // The Ref: Mayo series, written with a space, reads only the month-5 reference rows,
            // and the month-7 and plain SF rows must not show. The second point is 60 / 100 * 40 +
            // 12 = 36, still with the KS freight dated primero.
            Origen(3, "Soya", "Nebraska", "NE", 40m, 10m, "SN", primero, true, 5, 2);
            Origen(3, "Soya", "Nebraska", "NE", 60m, 20m, "SN", segundo, true, 5, 2);
            Origen(3, "Soya", "Nebraska", "NE", 500m, 500m, "SU", segundo, true, 7, 3);
            Origen(3, "Soya", "Nebraska", "NE", 500m, 500m, "SF", segundo);
            Flete(3, "NE", "Bojay (Tula)", 99m, primero);
            Flete(3, "KS", "Bojay (Tula)", 12m, primero);

            // Kansas reads Nebraska's rows and the freight from KS; no import cost: 40 / 100 * 40 + 12 = 28.
            Assert.Equal(Point(primero, "28.00") + Point(segundo, "36.00"), service.ObtenerGraficaBases(3, 1, "Kansas", "Tula (Ref: Mayo)", "llegada"));
        }

        [Fact]
        public void ObtenerGraficaBasesChartsTheSpotBasisBySea()
        {
            DateTime primero = new DateTime(Year - 1, 3, 1), segundo = new DateTime(Year - 1, 9, 1);
            Origen(1, "Amarillo", "Louisiana", "LA", 40m, 10m, "CN", primero);
            Origen(1, "Amarillo", "Louisiana", "LA", 60m, 20m, "CN", segundo);
            // Both points take the import cost of 8, dated segundo, not the 99 dated primero. The
            // barge freights of 5 and 7 follow the points' dates, and the sea freight dated after
            // segundo is left out. The second futures point is therefore 20 / 100 * 40 + 16 + 8 +
            // 7 = 39.
            ServiceFixture.Execute("INSERT INTO BasesMaritimasInternacion (idCommodity, gastoInternacion, fecha, activo) VALUES (1, 8, @p0, 1), (1, 99, @p1, 1)", segundo, primero);
            ServiceFixture.Execute("INSERT INTO BasesFletesBarcazasImportadas (Origen, Destino, flete, fechaArchivo, fechaCaptura) VALUES ('LA', 'NOLA', 5, @p0, @p0), ('LA', 'NOLA', 7, @p1, @p1)", primero, segundo);
            Maritimo(16m, primero);
            Maritimo(30m, segundo.AddDays(1));

            // 40 / 100 * 40 + 16 + 8 + 5 = 45, then 60 / 100 * 40 + 16 + 8 + 7 = 55; the futures basis: 10 / 100 * 40 + 16 + 8 + 5 = 33.
            Assert.Equal(Point(primero, "45.00") + Point(segundo, "55.00"), service.ObtenerGraficaBases(1, 2, "Louisiana", "Veracruz", "llegada"));
            Assert.Equal(Point(primero, "33.00") + Point(segundo, "39.00"), service.ObtenerGraficaBases(1, 2, "Louisiana", "Veracruz", "futuro"));
        }

        [Fact]
        public void ObtenerGraficaBasesChartsTheSpotReferenceOfCommodity12ByRailWithoutImportCost()
        {
            DateTime primero = new DateTime(Year - 1, 3, 1);
            Origen(12, "Alto", "Kansas", "KS", 4m, 1m, "SMF", primero, true, 3, 4);
            // This month-8 reference row does not enter the Ref:Marzo point, which reads the
            // month-3 row.
            Origen(12, "Alto", "Kansas", "KS", 9m, 9m, "SMF", primero, true, 8, 5);
            ServiceFixture.Execute("INSERT INTO BasesFletesTrenUSAImportadas (Origen, flete, fechaArchivo) VALUES ('KS', 6, @p0)", primero);
            Maritimo(10m, primero);

            // 4 * 2 + 10 + 0 + 6 = 24.
            Assert.Equal(Point(primero, "24.00"), service.ObtenerGraficaBases(12, 2, "Kansas (Ref:Marzo)", "Veracruz (Ref:Marzo)", "llegada"));
        }

        [Fact]
        public void TiempoRealReadsQuotesFuturesAndOptions()
        {
            // TiempoReal reads through this static connection string, so it must point at the
            // fixture's database first.
            Velmelin.BDConn.setConnStr = ServiceFixture.ConnectionString;
            Quote("ZSF7", null, 1200m);
            Quote("ZSN7", 1010.5m, 1000m);
            Quote("ZSF7 P1050", 12.25m, 11m);
            Quote("ZSF7 C1100", null, 9m);

            // ZSF7 has no last price, so its previous 1200 fills the first two places and the last
            // two are zero. The call names ZSF27 and reads the row stored as ZSF7.
            Assert.Equal(new[] { 1200m, 1200m, 0m, 0m }, TiempoReal.ObtenFuturo("ZSF27", true, 1));
            Assert.Equal(1010.5m, TiempoReal.ObtenFuturo("ZSN27", true, 1)[0]);
            Assert.Equal(20m, TiempoReal.ObtenDolar());
            // Option keys are the P or C followed by the strike without its first digit, so P1050
            // gives P050. C1100, with no last price, gives its previous 9.
            Assert.Equal(new Dictionary<string, decimal> { { "P050", 12.25m }, { "C100", 9m } }, TiempoReal.ObtenOpcion("SF27", "3"));
        }
    }
}
