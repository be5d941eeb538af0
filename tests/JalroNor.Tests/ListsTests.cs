/*
 * Checks list answers that these tests seed nothing for. The expected values come from the service
 * or from the database's initial script, not from rows written here.
 */
using Xunit;

namespace JalroNor.Tests
{
    [Collection("Service")]
    public class ListsTests
    {
        private readonly ISolvatec service;

        public ListsTests(ServiceFixture fixture)
        {
            service = fixture.Service;
        }

        [Fact]
        public void ObtenerTipoBasesAnswersThroughTheHost()
        {
            Assert.Equal("{\"idTipo\":1,\"tipo\":\"Ferrocarril\"}{\"idTipo\":2,\"tipo\":\"Maritimo\"}", service.ObtenerTipoBases());
        }

        [Fact]
        public void ObtenListadoVariablesDependsOnTheCommodity()
        {
            // Commodity 7 has no variables, yet the answer is still one object with an empty name
            // rather than an empty string.
            Assert.Equal("{\"variable\":\"Avance de Cosecha\"}{\"variable\":\"Oferta y Demanda\"}{\"variable\":\"Inspecciones\"}{\"variable\":\"Ventas de Exportación\"}", service.ObtenListadoVariables(6));
            Assert.Equal("{\"variable\":\"Oferta y Demanda\"}{\"variable\":\"Ventas de Exportación\"}", service.ObtenListadoVariables(12));
            Assert.Equal("{\"variable\":\"\"}", service.ObtenListadoVariables(7));
        }

        [Fact]
        public void ObtenerUnidadesBasesNamesTheUnitsOfTheCommodity()
        {
            // The first unit's text changes with the commodity, while the second is the same for
            // both.
            Assert.Equal("{\"idUnidad\":1,\"unidad\":\"USD x TC\"}{\"idUnidad\":2,\"unidad\":\"MXP x TM\"}", service.ObtenerUnidadesBases(12));
            Assert.Equal("{\"idUnidad\":1,\"unidad\":\"USD x Bushel\"}{\"idUnidad\":2,\"unidad\":\"MXP x TM\"}", service.ObtenerUnidadesBases(3));
        }

        [Fact]
        public void ObtenerCommoditiesBasesListsTheFiveCommodities()
        {
            Assert.Equal("{\"commodity\":\"Maíz\",\"idCommodity\":1}{\"commodity\":\"Trigo\",\"idCommodity\":2}{\"commodity\":\"Soya\",\"idCommodity\":3}"
                + "{\"commodity\":\"Sorgo\",\"idCommodity\":6}{\"commodity\":\"Pasta de Soya\",\"idCommodity\":12}", service.ObtenerCommoditiesBases());
        }
    }
}
