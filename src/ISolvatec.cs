/*
 * Declares the WCF service contract that Program opens through ServiceHost. Every operation takes
 * plain arguments and returns one string, so each client call is a single request and reply. The
 * operations cover sign-in and registration of a user with a device id and push token, and
 * commodity listings, analyses and charts. They also cover notification settings per mobile
 * client, and the bases tables and charts.
 */
using System.ServiceModel;

namespace JalroNor
{
    [ServiceContract]
    public interface ISolvatec
    {
        [OperationContract]
        string AutentificarUsuario(string correo, string clave, string idDispositivo, string poshToken);

        [OperationContract]
        string ObtenDocumentos();

        [OperationContract]
        string ObtenListadoNombresCommodities(string seccion);

        [OperationContract]
        string ObtenListadoVariables(int idCommodity);

        [OperationContract]
        string ObtenListadoAnalisisVariables(int idCommodity, string variable);

        [OperationContract]
        string ObtenGrafica(int idCommodity, string renglonVariable, int idVariable);

        [OperationContract]
        string RegistrarUsuario(string correo, string clave, string razonSocial, string rfc, string estado,
        string municipio, string colonia, string direccion, string correoFactura, string idDispositivo, string pushToken);

        [OperationContract]
        string ObtenAnalisisDiario(int idCommodity);

        [OperationContract]
        string ObtenListadoGraficas();

        [OperationContract]
        string ObtenItemsGrafica(int idGrafica);

        [OperationContract]
        string ObtenArbolNotificaciones();

        [OperationContract]
        string GuardarConfiguracionNotificaciones(int idClienteMovil, string idElementos);

        [OperationContract]
        string ObtenerConfiguracionNotificaciones(int idClienteMovil);

        [OperationContract]
        string ObtenerCommoditiesBases();

        [OperationContract]
        string ObtenerTipoBases();

        /// <summary>
        /// The bases operations take their ids as byte, so only values 0 to 255 can be passed,
        /// unlike the int ids of the commodity operations.
        /// </summary>
        [OperationContract]
        string ObtenerUnidadesBases(byte idCommodity);

        [OperationContract]
        string ObtenerTablaBases(byte idCommodity, byte idTipo, byte idUnidad);

        [OperationContract]
        string ObtenerGraficaBases(byte idCommodity, byte idTipo, string origen, string destino, string tipoPrecio);
    }
}
