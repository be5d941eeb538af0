/*
 * Exposes service operations that answer with JSON text built by DataContractJsonSerializer: a
 * login that checks a salted PBKDF2 password and caps each client at two other active devices,
 * plus lookups of today's documents, a fixed set of commodity names, per-commodity variable names
 * and the stored comment for one commodity variable. Each database-backed operation opens its own
 * BDDataContext, writes one or more objects into a MemoryStream and decodes the written bytes as
 * UTF-8. When an exception is raised inside a try block before the JSON is assigned, the empty
 * catch leaves the result as the empty string it started with.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Activation;

namespace JalroNor
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class Solvatec : ISolvatec
    {
        #region UsuarioAutentificado
        /// <summary>
        /// Returns a UsuarioAutentificado as JSON: idUsuario 0 with a message for unknown
        /// credentials or a device-limit refusal, and the client's id for a valid login or an
        /// expired account, so callers must read mensaje and not only idUsuario.
        /// </summary>
        [OperationBehavior]

        public string AutentificarUsuario(string correo, string clave, string idDispositivo, string poshToken)
        {
            // Stays empty if anything throws, for example a stored clave that is not valid Base64
            // or a failed SubmitChanges.
            string jsonUsuarioAutentificado = string.Empty;
            
            using (BDDataContext _dc = new BDDataContext()){
                try{
                    // The database narrows the rows by correo, then AsEnumerable moves the
                    // password check into memory, since ClaveValida cannot be turned into SQL; if
                    // several rows share the correo, the first whose hash matches wins.
                    ClientesMovil cliente = _dc.ClientesMovils.Where(c => c.correo.Equals(correo)).AsEnumerable().Where(c => ClaveValida(clave, c.clave)).FirstOrDefault();

                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(UsuarioAutentificado));

                        UsuarioAutentificado usuario;

                        #region Existe Cliente
                        if (cliente != null)
                        {
                            #region Esta Vigente
                            // Compared with local server time, so an account stays valid up to and
                            // including the exact vigencia moment.
                            if (cliente.vigencia >= DateTime.Now)
                            {
                                // Only active device rows count toward the limit; inactive ones
                                // are ignored entirely.
                                List<DispositivosCliente> listaDispositivos = _dc.DispositivosClientes.Where(d => d.idClienteMovil.Equals(cliente.idClienteMovil) && d.activo.Equals(true)).ToList();

                                // Devices other than the one logging in must number fewer than
                                // two: with active devices A and B, a login from A sees one other
                                // and passes, while a login from C sees two and is refused.
                                if (listaDispositivos.Where(d => !d.idDispositivo.Equals(idDispositivo)).ToList().Count < 2)
                                {
                                    // A device is registered only on its first successful login;
                                    // an already known device is not re-inserted and its stored
                                    // token is not updated here.
                                    if (listaDispositivos.Where(d => d.idDispositivo.Equals(idDispositivo)).ToList().Count < 1)
                                    {
                                        DispositivosCliente newDispositivo = new DispositivosCliente()
                                        {
                                            idClienteMovil = cliente.idClienteMovil,
                                            idDispositivo = idDispositivo,
                                            tokenNotificacion = poshToken,
                                            activo = true
                                        };

                                        _dc.DispositivosClientes.InsertOnSubmit(newDispositivo);
                                        // The new device row is committed before the response is
                                        // built, so it counts toward the limit on later logins
                                        // even if serialization then fails.
                                        _dc.SubmitChanges();
                                    }

                                    usuario = new UsuarioAutentificado
                                    {
                                        idUsuario = cliente.idClienteMovil,
                                        mensaje = "Usuario Valido"
                                    };
                                }
                                else
                                    usuario = new UsuarioAutentificado
                                    {
                                        idUsuario = 0, 
                                        mensaje = "El usuario ya tiene asignados 2 dispositivos."
                                    };

                            }
                            else
                                usuario = new UsuarioAutentificado
                                {
                                    idUsuario = cliente.idClienteMovil,
                                    mensaje = "La cuenta ha expirado, favor de renovarlo"
                                };
                            #endregion
                        }
                        #endregion

                        #region NO existe Cliente
                        else{
                                usuario = new UsuarioAutentificado
                                {
                                    idUsuario = 0,
                                    mensaje = "El correo y/o la contraseña son incorrectos, Favor de verificar la información."
                                };
                        }
                        #endregion

                        serializer.WriteObject(memoryStream, usuario);
                        // GetBuffer exposes the whole internal buffer, which can be longer than
                        // the data written, so only Length bytes are decoded.
                        jsonUsuarioAutentificado = Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, Convert.ToInt32(memoryStream.Length));
                    }
                    
                }catch{ }
                finally { _dc.Dispose(); }
            }

            return jsonUsuarioAutentificado;
        }

        /// <summary>
        /// The stored form of a password: a random 16-byte salt and 20 bytes of PBKDF2 (HMAC-SHA256)
        /// over the password, in Base64 (48 characters, within clave's 50).
        /// </summary>
        private static string CifraClave(string clave, byte[] sal = null)
        {
            // A fresh random salt is drawn only when hashing a new password; verification passes
            // the stored salt back in so the same salt and password reproduce the same string.
            if (sal == null)
            {
                sal = new byte[16];
                using (RandomNumberGenerator aleatorio = RandomNumberGenerator.Create()) aleatorio.GetBytes(sal);
            }
            // 100000 iterations of HMAC-SHA256; the 20 derived bytes follow the salt, so the first
            // 16 bytes of the decoded string are always the salt.
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(clave, sal, 100000, HashAlgorithmName.SHA256))
                return Convert.ToBase64String(sal.Concat(pbkdf2.GetBytes(20)).ToArray());
        }

        /// <summary>
        /// Checks a plain password against the stored string by rehashing it with the stored salt
        /// and comparing the two Base64 strings.
        /// </summary>
        private static bool ClaveValida(string clave, string guardada)
        {
            // Decodes the 48-character value to 36 bytes, takes bytes 0 to 15 as salt, recomputes
            // and compares; a wrong password changes the last 20 bytes, so the strings differ.
            return CifraClave(clave, Convert.FromBase64String(guardada).Take(16).ToArray()).Equals(guardada);
        }
        #endregion

        #region DocumentosDiarios
        /// <summary>
        /// Returns the documents published from the start of today onward, including any dated
        /// later, as DocumentoDiario objects.
        /// </summary>
        [OperationBehavior]

        public string ObtenDocumentos()
        {
            string jsonDocumentos = string.Empty;

            using (BDDataContext _dc = new BDDataContext())
            {
                try{
                    // Builds today's date at midnight from the local clock, so a document
                    // published at 00:00 today is included and one from yesterday at 23:59 is not.
                    List<documento> documentos = _dc.documentos.Where(d => d.fechaPublicacion >= new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day)).ToList();

                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        if (documentos.Count > 0)
                        {
                            foreach (documento d in documentos)
                            {
                                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(DocumentoDiario));

                                // Each "~" in the stored path is replaced with a fixed site prefix
                                // to form the returned ruta.
                                DocumentoDiario documento = new DocumentoDiario
                                {
                                    idDocumento = d.idDocumento,
                                    titulo = d.titulo,
                                    ruta = d.rutaArchivo.Replace("~", "http://portal.example")
                                };

                                // Each object is written straight after the previous one with no
                                // separator or enclosing brackets, so two documents produce two
                                // JSON objects back-to-back in one string.
                                serializer.WriteObject(memoryStream, documento);
                            }

                            jsonDocumentos = Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, Convert.ToInt32(memoryStream.Length));
                        }
                        else
                        {
                            // With no documents the result is the serialized empty string, the two
                            // characters "", not an empty text.
                            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(string));
                            serializer.WriteObject(memoryStream, string.Empty);
                            jsonDocumentos = Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, Convert.ToInt32(memoryStream.Length));
                        }
                    }
                }
                catch { }
                finally { _dc.Dispose(); }
            }

            return jsonDocumentos;
        }
        #endregion

        #region ListadosParaAnalisisDiario
        /// <summary>
        /// Returns names for commodity ids 1, 2, 3, 6 and 12 as CommodityNombre objects written
        /// back-to-back, and only for the sections "Variables" and "Analisis Diario".
        /// </summary>
        [OperationBehavior]

        public string ObtenListadoNombresCommodities(string seccion)
        {
            string jsonListadoCommodities = string.Empty;
            
            using (BDDataContext _dc = new BDDataContext())
            {
                try
                {
                    // Matching is exact and case-sensitive; a null seccion throws here, and the
                    // catch then yields the empty string.
                    if (seccion.Equals("Variables") || seccion.Equals("Analisis Diario"))
                    {
                        // Only these five ids are read from the database; ids missing from the
                        // table are simply absent from the output.
                        List<int> idCommoditiesValidos = new List<int> { 1, 2, 3, 6, 12 };
                        List<Commodity> commodities = _dc.Commodities.Where(c => idCommoditiesValidos.Contains(c.idCommodity)).ToList();

                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            if (commodities.Count > 0)
                            {
                                foreach (Commodity c in commodities)
                                {
                                    DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(CommodityNombre));

                                    CommodityNombre commodity = new CommodityNombre
                                    {
                                        idCommodity = c.idCommodity,
                                        commodity = c.Nombre
                                    };

                                    serializer.WriteObject(memoryStream, commodity);
                                }

                                jsonListadoCommodities = Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, Convert.ToInt32(memoryStream.Length));
                            }
                            else
                            {
                                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(string));
                                serializer.WriteObject(memoryStream, string.Empty);
                                jsonListadoCommodities = Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, Convert.ToInt32(memoryStream.Length));
                            }
                        }
                    }
                    else { 
                        // Any other section gets the serialized empty string "" rather than an
                        // empty list.
                        using (MemoryStream memoryStream = new MemoryStream()){
                            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(string));
                            serializer.WriteObject(memoryStream, string.Empty);
                            jsonListadoCommodities = Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, Convert.ToInt32(memoryStream.Length));
                        }
                    }
                }
                catch { }
                finally { _dc.Dispose(); }
            }

            return jsonListadoCommodities;
        }

        /// <summary>
        /// Returns the variable names offered for a commodity without touching the database; the
        /// names match cases handled by ObtenListadoAnalisisVariables.
        /// </summary>
        [OperationBehavior]

        public string ObtenListadoVariables(int idCommodity)
        {
            string jsonListadoVariables = string.Empty;

            // Id 12 is left out on purpose here because it has its own shorter list in the branch
            // below.
            List<int> idCommoditiesValidos = new List<int> { 1, 2, 3, 6 };

            using (MemoryStream memoryStream = new MemoryStream())
            {
                #region Listados Variables
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(VariableItem));

                // Ids 1, 2, 3 and 6 get four names, id 12 gets two ("Oferta y Demanda" and "Ventas
                // de Exportación"), and any other id gets one item with an empty name.
                if (idCommoditiesValidos.Contains(idCommodity))
                {
                    VariableItem variable = new VariableItem{ variable = "Avance de Cosecha" };
                    serializer.WriteObject(memoryStream, variable);

                    variable = new VariableItem{ variable = "Oferta y Demanda" };
                    serializer.WriteObject(memoryStream, variable);

                    variable = new VariableItem{ variable = "Inspecciones" };
                    serializer.WriteObject(memoryStream, variable);

                    variable = new VariableItem{ variable = "Ventas de Exportación" };
                    serializer.WriteObject(memoryStream, variable);

                    jsonListadoVariables = Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, Convert.ToInt32(memoryStream.Length));
                }else if (idCommodity.Equals(12))
                {
                    VariableItem variable = new VariableItem{ variable = "Oferta y Demanda" };
                    serializer.WriteObject(memoryStream, variable);

                    variable = new VariableItem{ variable = "Ventas de Exportación" };
                    serializer.WriteObject(memoryStream, variable);

                    jsonListadoVariables = Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, Convert.ToInt32(memoryStream.Length));
                }
                else{
                    // An unknown commodity still yields a single VariableItem, so callers receive
                    // one object with an empty variable rather than "".
                    VariableItem variable = new VariableItem{ variable = string.Empty };
                    serializer.WriteObject(memoryStream, variable);
                    jsonListadoVariables = Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, Convert.ToInt32(memoryStream.Length));
                }
                #endregion
            }
            
            return jsonListadoVariables;
        }

        /// <summary>
        /// Returns the comentarios text of the first VariablesCommodities row for the commodity
        /// whose idVariable falls in the range chosen from the variable name.
        /// </summary>
        [OperationBehavior]

        public string ObtenListadoAnalisisVariables(int idCommodity, string variable)
        {
            string jsonListadoAnalisisVariables = string.Empty;
            
            using (BDDataContext _dc = new BDDataContext())
            {
                try
                {
                    int variableNumeroMinimo;
                    int variableNumeroMaximo;

                    // Each name maps to an inclusive idVariable range; most ranges hold one id,
                    // and some depend on the commodity.
                    switch (variable){
                        case "Avance de Cosecha":
                            variableNumeroMinimo = 1;
                            variableNumeroMaximo = 1;
                            break;
                        case "Almacenado":
                            variableNumeroMinimo = 34;
                            variableNumeroMaximo = 34;
                            break;
                        case "Oferta y Demanda":
                            variableNumeroMinimo = 5;
                            variableNumeroMaximo = 5;
                            break;
                        case "Inspecciones":
                            // Commodity 13 reads id 33 for inspections; every other commodity
                            // reads 31.
                            if (idCommodity.Equals(13))
                            {
                                variableNumeroMinimo = 33;
                                variableNumeroMaximo = 33;
                            }else
                            {
                                variableNumeroMinimo = 31;
                                variableNumeroMaximo = 31;
                            }
                            break;
                        case "Ventas de Exportación":
                            if (idCommodity.Equals(13))
                            {
                                variableNumeroMinimo = 35;
                                variableNumeroMaximo = 35;
                            }else
                            {
                                variableNumeroMinimo = 201;
                                variableNumeroMaximo = 201;
                            }
                            break;
                        // For "Inventarios", commodity 10 searches ids 101 to 104 and any other
                        // commodity searches 111 to 119; the first matching row's text is used.
                        case "Inventarios":
                            if (idCommodity.Equals(10))
                            {
                                variableNumeroMinimo = 101;
                                variableNumeroMaximo = 104;
                            }else
                            {
                                variableNumeroMinimo = 111;
                                variableNumeroMaximo = 119;
                            }
                            break;
                        // An unknown name gives the range 0 to 0, which matches only rows whose
                        // idVariable is 0.
                        default:
                            variableNumeroMinimo = 0;
                            variableNumeroMaximo = 0;
                            break;
                    }

                    using (MemoryStream memoryStream = new MemoryStream()){
                        // When no row matches, analisis is null and the JSON carries a null
                        // analisis instead of failing.
                        string analisis = _dc.VariablesCommodities.Where(a => a.idVariable >= variableNumeroMinimo && a.idVariable <= variableNumeroMaximo && a.idCommodity.Equals(idCommodity)).Select(a => a.comentarios).FirstOrDefault();
                        DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(AnalisisVariable));
                        AnalisisVariable listado = new AnalisisVariable{ analisis = analisis };
                        serializer.WriteObject(memoryStream, listado);

                        // As elsewhere, only the written Length bytes of the buffer are decoded;
                        // an exception before this line leaves the result empty.
                        jsonListadoAnalisisVariables = Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, Convert.ToInt32(memoryStream.Length));
                    }
                        
                    
                }
                catch { }
                finally { _dc.Dispose(); }
            }

            return jsonListadoAnalisisVariables;
        }
        #endregion
    }
}
