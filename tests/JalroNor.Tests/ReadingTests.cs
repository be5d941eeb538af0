/*
 * Tests the service's reading methods. Each test writes the rows it needs with
 * ServiceFixture.Execute and then compares the exact JSON string that comes back. Documents,
 * charts and commodities are filtered by today's date or by a chosen set, and the tests place rows
 * on both sides of that filter.
 */
using System;
using Xunit;

namespace JalroNor.Tests
{
    [Collection("Service")]
    public class ReadingTests
    {
        private readonly ISolvatec service;

        public ReadingTests(ServiceFixture fixture)
        {
            service = fixture.Service;
        }

        [Fact]
        public void ObtenDocumentosGivesOnlyTodaysDocuments()
        {
            ServiceFixture.Execute("DELETE FROM documentos");
            // An empty result is a JSON empty string ("\"\""), not a string with no characters.
            Assert.Equal("\"\"", service.ObtenDocumentos());

            // @p1 and @p4 each fill two columns. "Ayer" is one minute before today's midnight, so
            // it sits just outside today.
            ServiceFixture.Execute("INSERT INTO documentos (titulo, fechaPublicacion, rutaArchivo, fechaRegistro) VALUES (@p0, @p1, @p2, @p1), (@p3, @p4, @p5, @p4)",
                "Hoy", DateTime.Today.AddHours(7), "~/docs/hoy.pdf", "Ayer", DateTime.Today.AddMinutes(-1), "~/docs/ayer.pdf");
            string documentos = service.ObtenDocumentos();
            // The relative path is turned into an absolute http URL with every "/" escaped.
            // idDocumento may be any number the table assigns.
            Assert.Matches("^\\{\"idDocumento\":\\d+,\"ruta\":\"http:\\\\/\\\\/portal.example\\\\/docs\\\\/hoy.pdf\",\"titulo\":\"Hoy\"\\}$", documentos);
        }

        [Fact]
        public void ObtenListadoGraficasAndObtenItemsGraficaGiveTodaysChartsAndTheirPoints()
        {
            ServiceFixture.Execute("DELETE FROM Graficas");
            ServiceFixture.Execute("INSERT INTO Graficas (idGrafica, Nombre, fecha) VALUES (71, @p0, @p1), (72, @p2, @p3)", "Precios", DateTime.Today, "Vieja", DateTime.Today.AddDays(-1));
            ServiceFixture.Execute("INSERT INTO GraficaItems (idGrafica, valorX, valorY) VALUES (71, @p0, @p1), (71, @p2, @p3), (72, @p4, @p5)", "Ene", "10.5", "Feb", "11", "Mar", "9");

            // Chart 72 is dated yesterday, so only 71 is listed. Its points come back with valorY
            // still a string.
            Assert.Equal("{\"idGrafica\":71,\"titulo\":\"Precios\"}", service.ObtenListadoGraficas());
            Assert.Equal("{\"valorX\":\"Ene\",\"valorY\":\"10.5\"}{\"valorX\":\"Feb\",\"valorY\":\"11\"}", service.ObtenItemsGrafica(71));
        }

        [Fact]
        public void ObtenArbolNotificacionesGivesEachElementWithItsParent()
        {
            ServiceFixture.Execute("DELETE FROM ArbolNotificacion");
            ServiceFixture.Execute("INSERT INTO ArbolNotificacion (idElemento, idElementoPadre, Nombre) VALUES (1, NULL, @p0), (2, 1, @p1)", "Granos", "Maíz");

            // A NULL parent comes back as 0.
            Assert.Equal("{\"idElemento\":1,\"idElementoPadre\":0,\"nombre\":\"Granos\"}{\"idElemento\":2,\"idElementoPadre\":1,\"nombre\":\"Maíz\"}", service.ObtenArbolNotificaciones());
        }

        [Fact]
        public void ObtenAnalisisDiarioGivesTheCommoditysComment()
        {
            ServiceFixture.Execute("INSERT INTO CommoditiesComentarios (idCommodity, Comentario) VALUES (41, @p0), (42, @p1)", "Sube el maíz", "Baja el trigo");

            Assert.Equal("{\"analisis\":\"Baja el trigo\"}", service.ObtenAnalisisDiario(42));
        }

        [Fact]
        public void ObtenListadoNombresCommoditiesListsOnlyTheChosenCommoditiesAndSections()
        {
            // Commodity is replaced here, and ChartTests reseeds it in its own constructor.
            ServiceFixture.Execute("DELETE FROM Commodity");
            ServiceFixture.Execute("INSERT INTO Commodity (idCommodity, Nombre) VALUES (1, @p0), (3, @p1), (5, @p2), (12, @p3)", "Maíz", "Soya", "Avena", "Pasta de Soya");
            string expected = "{\"commodity\":\"Maíz\",\"idCommodity\":1}{\"commodity\":\"Soya\",\"idCommodity\":3}{\"commodity\":\"Pasta de Soya\",\"idCommodity\":12}";

            Assert.Equal(expected, service.ObtenListadoNombresCommodities("Variables"));
            Assert.Equal(expected, service.ObtenListadoNombresCommodities("Analisis Diario"));
            // Avena (5) is left out of both sections, and "Bases" gives the empty-string answer.
            Assert.Equal("\"\"", service.ObtenListadoNombresCommodities("Bases"));
        }

        [Fact]
        public void ObtenListadoAnalisisVariablesReadsTheVariableThatTheNameMapsTo()
        {
            // The same name maps to a different idVariable for each commodity. For 13,
            // "Inspecciones" reads 33; for 2, it reads 31, and "Inventarios" reads 112.
            ServiceFixture.Execute("INSERT INTO VariablesCommodities (idVariable, idCommodity, comentarios) VALUES (31, 13, @p0), (33, 13, @p1), (31, 2, @p2), (201, 2, @p3), (112, 2, @p4)", "Semanal", "Inspecciones cerdo", "Inspecciones trigo", "Ventas trigo", "Inventario trigo");

            Assert.Equal("{\"analisis\":\"Inspecciones cerdo\"}", service.ObtenListadoAnalisisVariables(13, "Inspecciones"));
            Assert.Equal("{\"analisis\":\"Inspecciones trigo\"}", service.ObtenListadoAnalisisVariables(2, "Inspecciones"));
            Assert.Equal("{\"analisis\":\"Inventario trigo\"}", service.ObtenListadoAnalisisVariables(2, "Inventarios"));
        }
    }
}
