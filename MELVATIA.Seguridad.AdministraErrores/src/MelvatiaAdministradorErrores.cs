/*
 * Records an exception against the error service and turns it into a user-facing message or
 * exception. Both public entry points copy the entity's log context (application, entity,
 * resource, user) plus class, method and code into an error record and send it through
 * MelvatiaPxyError. If that send throws, the fallback guardaXml writes the same data to the
 * Windows event log and, when enabled in settings, to a daily XML file. ObtenerCodigoError
 * supplies SQL Server error numbers as codes.
 */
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
    /// All public members are static. The per-call message is passed in by the caller or built
    /// inside guardaXml.
    /// </summary>
    public class MelvatiaAdministradorErrores
    {
        private IMensaje mensaje;
        /// <summary>
        /// Serializes the load, append and save of the daily XML file.
        /// </summary>
        private static readonly object bloqueoXml = new object();
        /// <summary>
        /// Event source used only when the SourceEventLog app setting is absent.
        /// </summary>
        private readonly static string sourceEventLog = "MELVATIA_Seguridad";

        /// <summary>
        /// Returns, and does not throw, the exception to raise, so the caller must throw the result
        /// itself. Only the fallback path throws.
        /// </summary>
        public static Exception RegistrarErrorLanzarExcepcion(IEntidad entidad, IMensaje mensaje, Exception ex, string clase)
        {
            // Evaluated outside the try, so a null mensaje ends in a NullReferenceException that
            // reaches the caller.
            MelvatiaErrorEnvio melvatiaError = new MelvatiaErrorEnvio(ex, mensaje.Codigo);
            try
            {
                if (entidad == null || entidad.Bitacora == null)
                {
                    // Without log context nothing is recorded, and the original exception comes
                    // back unchanged.
                    return ex;
                }
                else
                {
                    // The record type is resolved from the dependency container here.
                    // RegistrarError instead creates MelvatiaError directly.
                    IError error = ContenedorTipos.ObtenerInstancia<IError>();

                    error.Error = melvatiaError;
                    error.Sistema = entidad.Bitacora.Aplicacion;
                    error.Entidad = entidad.Bitacora.Entidad;
                    error.Recurso = entidad.Recurso;
                    error.Usuario = entidad.Bitacora.Usuario;

                    error.NombreClase = clase;
                    // TargetSite is null for an exception that was never thrown; the method name
                    // is then empty.
                    error.NombreMetodo = Convert.ToString(ex.TargetSite);
                    error.TipoError = melvatiaError.codigo;

                    using (MelvatiaPxyError proxyError = new MelvatiaPxyError())
                    {

                        // The text returned by the error service becomes the caller's message
                        // description. The caller's mensaje object is changed in place.
                        mensaje.Descripcion = proxyError.Administrar(error);
                        mensaje.Codigo = melvatiaError.codigo;
                    }

                    return new MelvatiaExcepcion(mensaje.Descripcion);
                }

            }
            catch (Exception exg)
            {
                // Falls back to resource 1 when the entity has no resource. A Recurso that
                // Convert.ToInt32 cannot convert throws here and escapes the catch.
                int idRecurso = 1;
                // If entidad or Bitacora was null, control never reaches here from the early
                // return. A failure inside the catch itself still escapes to the caller.
                if (entidad.Recurso != null)
                {
                    idRecurso = Convert.ToInt32(entidad.Recurso);
                }

                // Parameter mensaje is replaced by a new fallback message, so the caller's
                // object is left unchanged here.
                mensaje = guardaXml(
                    melvatiaError, entidad.Bitacora.Aplicacion,
                   entidad.Bitacora.Entidad, idRecurso,
                   entidad.Bitacora.Usuario,
                   clase, Convert.ToString(ex.TargetSite), melvatiaError.codigo);
                throw new MelvatiaExcepcion(mensaje);
            }
        }



        /// <summary>
        /// Always returns a message rather than throwing on the service or fallback paths, unlike
        /// RegistrarErrorLanzarExcepcion. The returned object is the caller's mensaje, except on
        /// the fallback path.
        /// </summary>
        public static IMensaje RegistrarError(IEntidad entidad, IMensaje mensaje, Exception ex, string clase)
        {
            MelvatiaErrorEnvio melvatiaError = new MelvatiaErrorEnvio(ex, mensaje.Codigo);
            try
            {
                if (entidad == null || entidad.Bitacora == null)
                {
                    // Without log context the caller's message gets the fixed Spanish
                    // internal-error text and the error code, and nothing is logged.
                    mensaje.Descripcion = "Ha ocurrido un error interno. Por favor intente más tarde o comuníquese con el administrador del sistema";
                    mensaje.Codigo = melvatiaError.codigo;
                    return mensaje;

                }
                else
                {
                   MelvatiaError error = new MelvatiaError();

                    error.Error = melvatiaError;
                    error.Sistema = entidad.Bitacora.Aplicacion;
                    error.Entidad = entidad.Bitacora.Entidad;
                    error.Recurso = entidad.Recurso;
                    error.Usuario = entidad.Bitacora.Usuario;

                    error.NombreClase = clase;
                    error.NombreMetodo = Convert.ToString(ex.TargetSite);
                    error.TipoError = melvatiaError.codigo;

                    using (MelvatiaPxyError proxyError = new MelvatiaPxyError())
                    {

                        mensaje.Descripcion  = proxyError.Administrar(error);
                        mensaje.Codigo = melvatiaError.codigo;
                    }

                    return mensaje;
                }

            }
            catch (Exception exg)
            {
                int idRecurso = 1;
                if (entidad.Recurso != null)
                {
                    // Same default-to-1 rule as the throwing variant. A failing conversion or
                    // guardaXml call escapes this catch.
                    idRecurso = Convert.ToInt32(entidad.Recurso);
                }

                mensaje = guardaXml(
                    melvatiaError, entidad.Bitacora.Aplicacion,
                   entidad.Bitacora.Entidad, idRecurso,
                   entidad.Bitacora.Usuario,
                   clase, Convert.ToString(ex.TargetSite), melvatiaError.codigo);
                return mensaje;
            }
        }

        /// <summary>
        /// Returns the text of the Detalle child of the XML root, or an empty string when no
        /// Detalle exists. Null or empty input gives a fixed Spanish text instead. Malformed XML
        /// makes XElement.Parse throw. For "&lt;R&gt;&lt;Detalle&gt;x&lt;/Detalle&gt;&lt;/R&gt;"
        /// the result is "x".
        /// </summary>
        private static string ObtenerDescripcionRespuesta(string sDatos)
        {
            string descripcion = string.Empty;
            if (sDatos != null && !sDatos.Equals(""))
            {
                XElement datosE = XElement.Parse(sDatos);
                XElement detalle = datosE.Element("Detalle");
                if (detalle != null)
                {
                    descripcion = detalle.Value;
                }
            }
            else
            {
                return "Ha ocurrido un error inesperado.Por favor intente más tarde.";
            }
            return descripcion;

        }

        /// <summary>
        /// SqlException yields its Number. Every other exception type, including subclasses of
        /// other exceptions, yields the supplied default.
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
                return sqlException.Number;
            }

        }

        static private IMensaje guardaXml(MelvatiaErrorEnvio melvatiaError, string melvatiaSistema, int melvatiaEntidad, int melvatiaRecurso,
            int? melvatiaUsuario, string melvatiaNombreClase, string melvatiaNombreMetodo, TiposMensaje melvatiaTipoError)
        {
            // The user message is derived from the error type before any logging, so a logging
            // failure below still leaves it set. Each call gets its own message.
            IMensaje mensajeRetorno = ContenedorTipos.ObtenerInstancia<IMensaje>();
            mensajeRetorno.Descripcion = mensajeRetorno.parseoErrorCodigo(melvatiaTipoError, 0, 0, 0);
            mensajeRetorno.Codigo = melvatiaTipoError;

            // Any value other than exactly "true" or "True", including a missing setting, skips
            // the XML file. The event-log entry is still written.
            string permisoXmlError = ConfigurationManager.AppSettings["PermisoGuardaXmlError"];
            DateTime fechaActual = DateTime.Now;
            string RutaError = ConfigurationManager.AppSettings["RutaError"] ?? "Error\\";
            // One file per day. Day, month and year are joined unpadded with underscores after
            // RutaError, which should end in a path separator because plain concatenation is used.
            string archivoErrorXml = RutaError + "LogErrors_" + fechaActual.Day +
                "_" + fechaActual.Month + "_" +
                fechaActual.Year + ".xml";

            // Fecha_Registro uses the current culture's default date format.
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
            string fuenteEventos = ConfigurationManager.AppSettings["SourceEventLog"] ?? sourceEventLog;
            // Written before the XML step, so the event-log entry exists even if the file write
            // later fails.
            RegistrarEventLog(myElement.ToString(), fuenteEventos);

            if ("true".Equals(permisoXmlError) || "True".Equals(permisoXmlError))
            {
                // The static lock keeps threads in this process from interleaving load, append and
                // save on the same file. Other processes are not covered.
                lock (bloqueoXml)
                {
                    XDocument myDoc = cargarXDocument(archivoErrorXml);
                    // The document is re-read and fully rewritten on every error, so the cost
                    // grows with the day's entry count. A save failure propagates out of
                    // guardaXml.
                    myDoc.Root.Add(myElement);
                    myDoc.Save(archivoErrorXml);
                }
            }
            return mensajeRetorno;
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
                // The empty document is saved immediately. The caller then appends and saves
                // again. If the directory does not exist, this save throws to the caller.
                myDoc.Save(name);
                return myDoc;
            }
        }

        /// <summary>
        /// Creates the source under the Application log on first use, then writes the entry. Every
        /// failure, such as missing rights to create a source, is swallowed, so event logging never
        /// interrupts error handling.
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
