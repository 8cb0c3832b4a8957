using System;
using System.Data.SqlClient;
using System.Xml.Linq;
using System.Configuration;
using System.Diagnostics;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.Seguridad.Servicios.Proxies;
namespace MELVATIA.Seguridad.AdministraErrores
{
    /// <summary>
    /// Sends caught errors to the central error service and turns them into a message for the user.
    /// If that send fails, the error goes to the event log and, optionally, a daily XML file.
    /// </summary>
    public class MelvatiaAdministradorErrores
    {
        private IMensaje Imensaje;
        /// <summary>
        /// Serializes the load, append and save of the daily XML file.
        /// </summary>
        private static readonly object bloqueoXml = new object();
        private readonly static string sourceEventLog = "MELVATIA_Seguridad";

        /// <summary>
        /// Returns the exception for the caller to throw. It gives back the original exception when
        /// there is no entity or Bitacora, and wraps the service's description otherwise. If the
        /// send fails, it throws instead of returning.
        /// </summary>
        public static Exception RegistrarErrorLanzarExcepcion(IEntidad Ientidad, IMensaje Imensaje, Exception ex, string clase)
        {
            // Built before the try so the catch block can still use its code in the fallback
            // record.
            MelvatiaErrorEnvio melvatiaError = new MelvatiaErrorEnvio(ex, Imensaje.Codigo);
            try
            {
                if (Ientidad == null || Ientidad.Bitacora == null)
                {
                    // With no Bitacora there is nothing to identify the system or user, so nothing
                    // is logged.
                    return ex;
                }
                else
                {
                    IError error = ContenedorTipos.ObtenerInstancia<IError>();

                    error.Error = melvatiaError;
                    error.Sistema = Ientidad.Bitacora.Aplicacion;
                    error.Entidad = Ientidad.Bitacora.Entidad;
                    error.Recurso = Ientidad.Recurso;
                    error.Usuario = Ientidad.Bitacora.Usuario;

                    error.NombreClase = clase;
                    // TargetSite is null for an exception that was never thrown; the method name
                    // is then empty.
                    error.NombreMetodo = Convert.ToString(ex.TargetSite);
                    error.TipoError = melvatiaError.codigo;

                    using (MelvatiaPxyError proxyError = new MelvatiaPxyError())
                    {

                        Imensaje.Descripcion = proxyError.Administrar(error);
                        Imensaje.Codigo = melvatiaError.codigo;
                    }

                    return new MelvatiaExcepcion(Imensaje.Descripcion);
                }

            }
            catch (Exception exg)
            {
                // Resource 1 is used when the entity carries no resource.
                int idRecurso = 1;
                // If Ientidad or Bitacora was null, control never reaches here from the early
                // return. A failure inside the catch itself still escapes to the caller.
                if (Ientidad.Recurso != null)
                {
                    idRecurso = Convert.ToInt32(Ientidad.Recurso);
                }

                // Parameter Imensaje is replaced by a new fallback message, so the caller's
                // object is left unchanged here.
                Imensaje = guardaXml(
                    melvatiaError, Ientidad.Bitacora.Aplicacion,
                   Ientidad.Bitacora.Entidad, idRecurso,
                   Ientidad.Bitacora.Usuario,
                   clase, Convert.ToString(ex.TargetSite), melvatiaError.codigo);
                throw new MelvatiaExcepcion(Imensaje);
            }
        }



        /// <summary>
        /// Same flow as RegistrarErrorLanzarExcepcion, but it always returns a message and never
        /// throws from the fallback path.
        /// </summary>
        public static IMensaje RegistrarError(IEntidad Ientidad, IMensaje Imensaje, Exception ex, string clase)
        {
            MelvatiaErrorEnvio melvatiaError = new MelvatiaErrorEnvio(ex, Imensaje.Codigo);
            try
            {
                if (Ientidad == null || Ientidad.Bitacora == null)
                {
                    // Without Bitacora, the error is not logged at all and the user gets a generic
                    // message.
                    Imensaje.Descripcion = "Ha ocurrido un error interno. Por favor intente más tarde o comuníquese con el administrador del sistema";
                    Imensaje.Codigo = melvatiaError.codigo;
                    return Imensaje;

                }
                else
                {
                   MelvatiaError error = new MelvatiaError();

                    error.Error = melvatiaError;
                    error.Sistema = Ientidad.Bitacora.Aplicacion;
                    error.Entidad = Ientidad.Bitacora.Entidad;
                    error.Recurso = Ientidad.Recurso;
                    error.Usuario = Ientidad.Bitacora.Usuario;

                    error.NombreClase = clase;
                    error.NombreMetodo = Convert.ToString(ex.TargetSite);
                    error.TipoError = melvatiaError.codigo;

                    using (MelvatiaPxyError proxyError = new MelvatiaPxyError())
                    {

                        // The service returns the user-facing description that replaces the
                        // caller's text.
                        Imensaje.Descripcion  = proxyError.Administrar(error);
                        Imensaje.Codigo = melvatiaError.codigo;
                    }

                    return Imensaje;
                }

            }
            catch (Exception exg)
            {
                int idRecurso = 1;
                if (Ientidad.Recurso != null)
                {
                    idRecurso = Convert.ToInt32(Ientidad.Recurso);
                }

                Imensaje = guardaXml(
                    melvatiaError, Ientidad.Bitacora.Aplicacion,
                   Ientidad.Bitacora.Entidad, idRecurso,
                   Ientidad.Bitacora.Usuario,
                   clase, Convert.ToString(ex.TargetSite), melvatiaError.codigo);
                return Imensaje;
            }
        }

        /// <summary>
        /// Returns the text of the Detail child, or empty when it is absent. Null or empty input
        /// gets a generic message. Malformed XML throws from Parse.
        /// </summary>
        private static string ObtenerDescripcionRespuesta(string sDatos)
        {
            string myDatos = string.Empty;
            if (sDatos != null && !sDatos.Equals(""))
            {
                XElement datosE = XElement.Parse(sDatos);
                XElement a = datosE.Element("Detalle");
                if (a != null)
                {
                    myDatos = a.Value;
                }
            }
            else
            {
                return "Ha ocurrido un error inesperado.Por favor intente más tarde.";
            }
            return myDatos;

        }

        /// <summary>
        /// For SQL errors the server error number replaces the default. Every other exception gets
        /// the default.
        /// </summary>
        public static int ObtenerCodigoError(Exception ex, int codigoPorDefecto)
        {

            if (!(ex is SqlException))
            {

                return codigoPorDefecto;
            }
            else
            {
                SqlException sqlException = (SqlException)ex;
                codigoPorDefecto = sqlException.Number;
                return codigoPorDefecto;
            }

        }

        static private IMensaje guardaXml(MelvatiaErrorEnvio melvatiaError, string melvatiaSistema, int melvatiaEntidad, int melvatiaRecurso,
            int? melvatiaUsuario, string melvatiaNombreClase, string melvatiaNombreMetodo, TiposMensaje melvatiaTipoError)
        {
            // The user message is derived from the error type before any logging, so a logging
            // failure below still leaves it set. Each call gets its own message.
            IMensaje ImensajeRetorno = ContenedorTipos.ObtenerInstancia<IMensaje>();
            ImensajeRetorno.Descripcion = ImensajeRetorno.parseoErrorCodigo(melvatiaTipoError, 0, 0, 0);
            ImensajeRetorno.Codigo = melvatiaTipoError;

            string permisoXmlError = ConfigurationManager.AppSettings["PermisoGuardaXmlError"];
            DateTime fechaActual = DateTime.Now;
            string RutaError = ConfigurationManager.AppSettings["RutaError"] ?? "Error\\";
            // Day and month are not zero-padded, for example 5 March 2024 gives
            // LogErrors_5_3_2024.xml.
            string TabErrorXml = RutaError + "LogErrors_" + fechaActual.Day +
                "_" + fechaActual.Month + "_" +
                fechaActual.Year + ".xml";

            XElement myElement = new XElement("Error",

                                       new XElement("Cod_Sistema", melvatiaSistema),
                                       new XElement("Cod_Entidad", melvatiaEntidad),
                                       new XElement("Cod_Recurso", melvatiaRecurso),
                                       new XElement("Fecha_Registro", fechaActual.ToString()),
                                       new XElement("Nom_Usuario", melvatiaUsuario),
                                       new XElement("Des_Fuente", melvatiaError.Source),
                                       new XElement("Des_Seguimiento", melvatiaError.StackTrace),
                                       new XElement("Des_Datos_Entrada", melvatiaError.dataXml),
                                       new XElement("Des_Mensaje_Error", melvatiaError.Message),
                // se indica el método donde se produce la excepción
                                       new XElement("Nombre_Metodo", melvatiaNombreMetodo),
                                       new XElement("Nombre_Clase", melvatiaNombreClase),
                                       new XElement("Cod_Error_Interno", melvatiaTipoError)
                                   );
            // The config value overrides the built-in event source name.
            string sourceLogEvent = ConfigurationManager.AppSettings["SourceEventLog"] ?? sourceEventLog;
            // The event log is written first and always. The XML file is written only when the
            // setting is exactly "true" or "True".
            RegistrarEventLog(myElement.ToString(), sourceLogEvent);

            if ("true".Equals(permisoXmlError) || "True".Equals(permisoXmlError))
            {
                lock (bloqueoXml)
                {
                    XDocument myDoc = cargarXDocument(TabErrorXml);
                    myDoc.Root.Add(myElement);
                    myDoc.Save(TabErrorXml);
                }
            }
            return ImensajeRetorno;
        }

        /// <summary>
        /// Any load failure, whether the file is missing or corrupt, replaces it with an empty
        /// MelvatiaErrors document on disk.
        /// </summary>
        private static XDocument cargarXDocument(string name)
        {
            try
            {
                return XDocument.Load(name);

            }
            catch (Exception)
            {
                XDocument myDoc = new XDocument(
                    new XDeclaration("1.0", "utf-8", "yes"),
                    new XElement("MelvatiaErrors"));
                myDoc.Save(name);
                return myDoc;
            }
        }

        /// <summary>
        /// Creating a source needs administrative rights. Every failure is swallowed so logging
        /// cannot raise a second error.
        /// </summary>
        private static void RegistrarEventLog(string mensaje, string source)
        {
            try
            {
                if (!EventLog.SourceExists(source))
                {
                    EventLog.CreateEventSource(source, "Application");
                }
                // Escribe la entrada en el registro de sucesos.
                EventLog.WriteEntry(source, mensaje);
            }
            catch
            {
            }
        }
    }
}
