/*
 * Static helpers for the data-access layer: HTML-to-text cleanup and truncation, small HTML and
 * name formatting, JSON array assembly, Windows event log writes, and audit logging.
 * RegistrarTransaccion and AdministrarExcepcionAccesoDatos each resolve IAdMELVATIASeguridad from
 * ContenedorTipos on every call. When no name is passed, they fall back to
 * ObtenerClaseMetodoLlamada, and they report errors through RegistrarError as an IMelvatiaError
 * built from the exception's first stack frame and a serialized entity.
 * AdministrarExcepcionAccesoDatos relies on ObtenerCodigoError to turn an exception message into a
 * Tiposmensaje, which decides whether the error is logged or only described.
 */
namespace MELVATIA.SIAP.AccesoDatos.Utilitarios
{
    #region Using

    using MELVATIA.Seguridad.Entidades;
    using MELVATIA.Seguridad.Entidades.Interfaces;
    using MELVATIA.Seguridad.ManejadorDependencias;
    using MELVATIA.SIAP.AccesoDatos.Interfaces;
    using MELVATIA.SIAP.Entidades;
    using static MELVATIA.SIAP.Entidades.SIAMensaje;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Reflection;
    using System.Text.RegularExpressions;

    #endregion Using

    public class Utilitario
    {
        /// <summary>
        /// Strips HTML in a fixed order: first whole script and style blocks with their content,
        /// then any remaining tags, then blank lines, then &amp;nbsp; entities. For example,
        /// "&lt;p&gt;a&amp;nbsp;b&lt;/p&gt;" becomes "a b". A null input makes Regex.Replace throw
        /// ArgumentNullException.
        /// </summary>
        public static string ObtenerTextoHtml(string htmlString)
        {
            //To remove extra content and HTML tags
            string patronEtiquetas = @"<.*?>";
            // Singleline lets the lazy groups cross line breaks, so multi-line script or style
            // bodies go too. This runs before the generic tag pass, which would otherwise leave
            // the script text behind.
            Regex regexScriptEstilo = new Regex(@"(\<script(.+?)\</script\>)|(\<style(.+?)\</style\>)", RegexOptions.Singleline | RegexOptions.IgnoreCase);

            htmlString = regexScriptEstilo.Replace(htmlString, string.Empty);
            // Without Singleline the dot does not match a newline, so this pass removes only tags
            // that sit on a single line.
            htmlString = Regex.Replace(htmlString, patronEtiquetas, string.Empty);
            // Multiline makes ^ and $ match at each line, so lines holding only white space are
            // dropped along with the line breaks after them.
            htmlString = Regex.Replace(htmlString, @"^\s+$[\r\n]*", string.Empty, RegexOptions.Multiline);

            //to remove &nbps
            htmlString = htmlString.Replace("&nbsp;", " ");

            return htmlString;
        }

        public static string ObtenerTextoPresentacion(string texto)
        {
            // Texts over 200 characters are cut to 200 and given "...", so a 250-character text
            // comes back as 203 characters. Text of exactly 200 characters is returned unchanged,
            // and null throws NullReferenceException.
            if (texto.Length > 200)
            {
                return texto.Substring(0, 200) + "...";
            }
            else
            {
                return texto;
            }
        }

        /*INICIO - CODIGO PARA LA BITACORA - Se deja preparado en caso de requerirlo*/

        private static bool UsarSeguridad = false;

        /// <summary>
        /// Records an audit transaction through IAdMELVATIASeguridad, replacing the bitacora user
        /// and entity with values from configuration. Any exception inside the try is not rethrown
        /// but logged through RegistrarError. Exceptions raised while building or sending that
        /// error record are not caught here.
        /// </summary>
        public static void RegistrarTransaccion(IEntidad iEntidadServicio, MelvatiaTransaccion.ACCIONES accion, string operacion = null, string entidadSerializada = null)
        {
            // Resolved outside the try, so a container failure reaches the caller instead of the
            // error log.
            IAdMELVATIASeguridad adMELVATIASeguridad = ContenedorTipos.ObtenerInstancia<IAdMELVATIASeguridad>();

            // With no operation name given, the caller's class and method are recorded instead.
            operacion = (operacion == null || operacion.Length == 0) ? ObtenerClaseMetodoLlamada() : operacion;

            try
            {
                IRecurso iRecurso = ContenedorTipos.ObtenerInstancia<IRecurso>();

                iRecurso.CodigoRecurso = iEntidadServicio?.Recurso;

                IEntidad iEntidad = ContenedorTipos.ObtenerInstancia<IEntidad>();
                iEntidad.Bitacora = iEntidadServicio.Bitacora;
                if (iEntidad.Bitacora == null)
                {
                    iEntidad.Bitacora = ContenedorTipos.ObtenerInstancia<IBitacora>();
                }
                // Convert.ToInt32 returns 0 when the setting is missing. Non-numeric text throws
                // FormatException, which lands in the catch below.
                iEntidad.Bitacora.Usuario = Convert.ToInt32(ConfigurationManager.AppSettings["CodigoUsuarioProcesos"]);
                iEntidad.Bitacora.Entidad = Convert.ToInt32(ConfigurationManager.AppSettings["CodigoSistema"]);

                // When no serialized payload is supplied, the service entity serializes itself.
                // Both paths pass the text through ObtenerTextoTagsCorrectos before it is stored.
                if (string.IsNullOrEmpty(entidadSerializada))
                {
                    adMELVATIASeguridad.RegistrarTransaccion(iEntidad, (int)accion, operacion, iRecurso, Entidades.Utilitario.Utilitario.ObtenerTextoTagsCorrectos(iEntidadServicio.Serializar()));
                }
                else
                {
                    adMELVATIASeguridad.RegistrarTransaccion(iEntidad, (int)accion, operacion, iRecurso, Entidades.Utilitario.Utilitario.ObtenerTextoTagsCorrectos(entidadSerializada));
                }
            }
            catch (Exception ex)
            {
                // Applies the same payload rule as the try block, so the error record carries the
                // data that was being logged.
                if (string.IsNullOrEmpty(entidadSerializada))
                {
                    entidadSerializada = Entidades.Utilitario.Utilitario.ObtenerTextoTagsCorrectos(iEntidadServicio.Serializar());
                }

                IMensaje iMensaje = ContenedorTipos.ObtenerInstancia<IMensaje>();
                iMensaje.Codigo = TiposMensaje.ERROR_INTERNO_SERVIDOR;
                // Frame 0 of a trace built from the exception is the method where it was thrown,
                // which gives the class and method names recorded below.
                StackTrace stackTrace = new StackTrace(ex);

                SIAP.Entidades.Interfaces.IMelvatiaError iError = ContenedorTipos.ObtenerInstancia<SIAP.Entidades.Interfaces.IMelvatiaError>();
                iError.Error = new MelvatiaErrorEnvio(ex, iMensaje.Codigo);
                // This reads the CodigoEntidad setting, a different key from the CodigoSistema
                // setting used for the transaction's Entidad.
                iError.Entidad = Convert.ToInt32(ConfigurationManager.AppSettings["CodigoEntidad"]);
                iError.Usuario = iEntidadServicio.Bitacora?.Usuario;
                /* DATOS DEL RECURSO */
                iError.Recurso = iEntidadServicio.Recurso;
                iError.NombreClase = stackTrace.GetFrame(0).GetMethod().ReflectedType.FullName;
                iError.NombreMetodo = stackTrace.GetFrame(0).GetMethod().Name;
                /* DATOS DEL ERROR */
                iError.TipoError = iMensaje.Codigo;
                iError.Error.Source = ex.Source;
                iError.Error.StackTrace = ex.StackTrace;
                iError.Error.Message = ex.Message;
                iError.Error.dataXml = entidadSerializada;
                adMELVATIASeguridad.RegistrarError(iError);
            }
        }

        private static string ObtenerClaseMetodoLlamada()
        {
            // Skipping two frames drops this method and its direct caller (RegistrarTransaccion or
            // AdministrarExcepcionAccesoDatos), so frame 0 is whoever called those. For example, a
            // call from Foo.Bar yields "Namespace.Foo.Bar". JIT inlining can shift which frame
            // that is.
            StackTrace stackTrace = new StackTrace(2);
            MethodBase methodBase = stackTrace.GetFrame(0).GetMethod();

            if (methodBase != null)
            {
                // The class that declares the calling method, then the method.
                return methodBase.ReflectedType + "." + methodBase.Name;
            }

            return string.Empty;
        }

        /// <summary>
        /// Turns a data-access exception into an IMensajeSia instead of throwing. Codes below 8000,
        /// or the generic SQL code, are logged in full and described from the numeric code. Any
        /// other code of 8000 or above is only described, with EXCEPCION_SIA, and is not logged. An
        /// empty class name falls back to the calling method.
        /// </summary>
        public static SIAP.Entidades.Interfaces.IMensajeSia AdministrarExcepcionAccesoDatos(Exception ex, IEntidad entidad, string clase = null)
        {
            IAdMELVATIASeguridad adMELVATIASeguridad = ContenedorTipos.ObtenerInstancia<IAdMELVATIASeguridad>();
            clase = (clase == null || clase.Length == 0) ? ObtenerClaseMetodoLlamada() : clase;

            SIAP.Entidades.Interfaces.IMensajeSia mensajeSia = ContenedorTipos.ObtenerInstancia<SIAP.Entidades.Interfaces.IMensajeSia>();
            Tiposmensaje tiposMensaje = ObtenerCodigoError(ex);
            int codigoError = (int)tiposMensaje;
            mensajeSia.Codigo = tiposMensaje;

            if (codigoError < 8000 || codigoError == (int)Tiposmensaje.ERROR_GENERICO_SQL)
            {
                IMensaje iMensaje = ContenedorTipos.ObtenerInstancia<IMensaje>();
                // Moves the numeric code from Tiposmensaje to TiposMensaje by value. Enum.Parse
                // accepts any numeric string, even one not defined in TiposMensaje.
                iMensaje.Codigo = (TiposMensaje)TiposMensaje.Parse(typeof(TiposMensaje), codigoError.ToString());
                mensajeSia.Descripcion = mensajeSia.parseoErrorCodigo(Tiposmensaje.EXITOSO, iMensaje.Codigo);

                StackTrace stackTrace = new StackTrace(ex);

                SIAP.Entidades.Interfaces.IMelvatiaError iError = ContenedorTipos.ObtenerInstancia<SIAP.Entidades.Interfaces.IMelvatiaError>();
                iError.Error = new MelvatiaErrorEnvio(ex, iMensaje.Codigo);
                iError.Entidad = Convert.ToInt32(ConfigurationManager.AppSettings["CodigoEntidad"]);
                iError.Usuario = entidad.Bitacora?.Usuario;
                /* DATOS DEL RECURSO */
                iError.Recurso = entidad.Recurso;
                iError.NombreClase = stackTrace.GetFrame(0).GetMethod().ReflectedType.FullName;
                iError.NombreMetodo = stackTrace.GetFrame(0).GetMethod().Name;
                /* DATOS DEL ERROR */
                iError.TipoError = iMensaje.Codigo;
                iError.Error.Source = ex.Source;
                iError.Error.StackTrace = ex.StackTrace;
                iError.Error.Message = ex.Message;
                // Unlike RegistrarTransaccion, the payload here is always the entity's own
                // serialization.
                iError.Error.dataXml = Entidades.Utilitario.Utilitario.ObtenerTextoTagsCorrectos(entidad.Serializar());
                adMELVATIASeguridad.RegistrarError(iError);
            }
            else
            {
                mensajeSia.Descripcion = mensajeSia.parseoErrorCodigo(tiposMensaje, TiposMensaje.EXCEPCION_SIA);
            }

            return mensajeSia;
        }

        /// <summary>
        /// Extracts a message code from the exception text. The result starts as the generic SQL
        /// code, and the SqlException check assigns that same value, so SQL and non-SQL exceptions
        /// are parsed alike.
        /// </summary>
        private static Tiposmensaje ObtenerCodigoError(Exception ex)
        {
            SqlException sqlException = ex as SqlException;
            Tiposmensaje tiposMensaje = Tiposmensaje.ERROR_GENERICO_SQL;

            if (sqlException != null)
            {
                tiposMensaje = Tiposmensaje.ERROR_GENERICO_SQL;
            }

            if (tiposMensaje == Tiposmensaje.ERROR_GENERICO_SQL)
            {
                // Only the text between the first and second colon is tried; a message with no
                // colon keeps the generic code. int.TryParse with default styles tolerates leading
                // and trailing white space, so "x: 123 :y" tries 123, which is used only if
                // Tiposmensaje defines it.
                string[] parse = ex.Message.Split(':');
                if (parse.Length > 1)
                {
                    int tiposMensajeInt;
                    // A surrounding space or non-numeric text makes TryParse fail and keeps
                    // 50000, and so does a number that is not defined in the enum.
                    if (int.TryParse(parse[1], out tiposMensajeInt) && Enum.IsDefined(typeof(Tiposmensaje), tiposMensajeInt))
                    {
                        tiposMensaje = (Tiposmensaje)tiposMensajeInt;
                    }
                    else
                    {
                        tiposMensaje = Tiposmensaje.ERROR_GENERICO_SQL;
                    }
                }
            }

            return tiposMensaje;
        }

        /*FIN - CODIGO PARA LA BITACORA - Se deja preparado en caso de requerirlo*/

        #region riesgos

        public static string ObtenerRiesgoInherente(string color, string descripcion)
        {
            // Wraps the description in a div whose inline background is the given color, for
            // example "<div style='background :red'>Alto</div>". Both inputs are concatenated as
            // given.
            return "<div style='background :" + color + "'>" + descripcion + "</div>";
        }

        public static string ObtenerRiesgoInherenteConValor(string color, string descripcion, decimal? valor)
        {
            // A non-null value is appended in parentheses after the description. It is formatted
            // with the current culture, so 3.5 may appear as "3,5".
            return valor != null ? "<div style='background :" + color + "'>" + descripcion + " (" + valor + ")</div>" : "<div style='background :" + color + "'>" + descripcion + "</div>";
        }

        #endregion riesgos

        #region registrar eventos

        /// <summary>
        /// Writes an entry to the Windows event log, registering the source under the Application
        /// log first if needed. Every exception, such as missing rights to create a source, is
        /// swallowed, so a failed write is silent.
        /// </summary>
        public static void RegistrarEvento(string mensaje, string source)
        {
            try
            {
                if (!EventLog.SourceExists(source))
                {
                    EventLog.CreateEventSource(source, "Application");
                }
                EventLog.WriteEntry(source, mensaje);
            }
            catch
            {
            }
        }

        #endregion registrar eventos

        #region Correos

        public static string ObtenerNombreDestinatario(bool indicadorOrdenNombre, string nombre, string apellidos)
        {
            // When the flag is true the result is "nombre apellidos"; when it is false it is
            // "apellidos nombre", with a single space between them.
            return indicadorOrdenNombre ? nombre + " " + apellidos : apellidos + " " + nombre;
        }

        #endregion Correos

        #region ObtenerJson

        public static string ObtenerJson(List<string> ListaItems)
        {
            // The items are joined as already-formed JSON fragments inside brackets. An empty list
            // gives "[]", and a null list makes String.Join throw.
            string Json = "[" + String.Join(",", ListaItems) + "]";
            string PalabraBuscar = "\\\"";
            string PalabraReemplazar = "";
            // Raw newlines and carriage returns become their escaped two-character forms, and
            // every backslash-quote pair is then removed, so {"t":"x\"y"} becomes {"t":"xy"}.
            string JsonFinal = Json.Replace("\n", @"\n").Replace("\r", @"\r").Replace(PalabraBuscar, PalabraReemplazar);

            //REMUEVE TODAS LAS IMAGENES QUE SE ENCUENTREN EN OBJETOS
            foreach (Match m in Regex.Matches(JsonFinal, "<img.*?>"))
            {
                // Because raw newlines were already escaped above, the regex dot can match an img
                // tag that spanned lines. Replace also removes every other copy of the same tag
                // text.
                JsonFinal = JsonFinal.Replace(m.Value, "");
            }

            return JsonFinal;
        }

        #endregion ObtenerJson
    }
}
