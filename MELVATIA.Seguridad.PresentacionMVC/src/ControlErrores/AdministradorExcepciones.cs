/*
 * Turns caught exceptions into a MelvatiaExcepcion or a redirect to the message page, so failures
 * reach the user as text. ManejarExcepcion and Transferir both sort the failure with EsControlada.
 * Expected failures keep their own message. Any other failure is replaced by
 * ERROR_INTERNO_SISTEMA, tagged through ObtenerMensajeControlado. The tagged format "Mensaje
 * controlado, type: text" is what EsControlada recognizes and what Utilitario.ObtenerMensaje
 * parses, so these pieces must change together.
 */
using System;
using System.Linq;
using System.ServiceModel;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.PresentacionMVC.Componentes.ControlErrores.MensajeControlador;
using MELVATIA.Seguridad.PresentacionMVC.Componentes.TransporteParametros;

namespace MELVATIA.Seguridad.PresentacionMVC.Componentes.ControlErrores
{
    public class AdministradorExcepciones
    {
        /// <summary>
        /// Default message type, also used by Utilitario when a parsed message carries no type.
        /// </summary>
        public static string TIP_MSJ_ERROR = "Error";
        /// <summary>
        /// Text that replaces the original message of any failure not judged expected.
        /// </summary>
        public const string ERROR_INTERNO_SISTEMA = "Ha ocurrido un error interno. Por favor intente más tarde o comuníquese con el administrador del sistema.";
        /// <summary>
        /// Marker that prefixes tagged messages and also serves as the query-string key for passing
        /// them.
        /// </summary>
        public const string MENSAJE_CONTROLADOR = "Mensaje controlado";

        /// <summary>
        /// Rethrows the original when error handling is turned off in configuration; otherwise the
        /// method always ends by throwing an MelvatiaExcepcion, so callers never continue past it.
        /// </summary>
        public static void ManejarExcepcion(Exception excepcionCapturada, MelvatiaExcepcion excepcionCapa)
        {
            // Only an existing configuration with AdministrarErrores off skips handling; with no
            // configuration, handling goes on.
            if (ProveedorConfiguracion.Actual != null && !ProveedorConfiguracion.Actual.Aplicacion.AdministrarErrores)
            {
                throw excepcionCapturada;
            }

            if (EsControlada(excepcionCapturada))
            {
                LanzarExcepcion(excepcionCapturada, excepcionCapa);
            }
            else
            {
                // The generic text is tagged, so a layer that catches this MelvatiaExcepcion again
                // sees it as expected and passes it through unchanged.
                LanzarExcepcion(ERROR_INTERNO_SISTEMA, TIP_MSJ_ERROR, excepcionCapturada, excepcionCapa);
            }
        }

        /// <summary>
        /// A failure counts as expected when it is an ApplicationException or MelvatiaExcepcion, or
        /// when its message has a comma-separated item equal to MENSAJE_CONTROLADOR, ignoring case.
        /// </summary>
        public static bool EsControlada(Exception excepcion)
        {
            var controlada = false;
            if (excepcion is ApplicationException) controlada = true;
            if (excepcion is MelvatiaExcepcion)
            {
                controlada = true;
            }

            if (excepcion is FaultException)
            {
                var mensaje = excepcion.Message.ToUpper();
                // For "Mensaje controlado, Error: x" the upper-cased split gives "MENSAJE
                // CONTROLADO" and " ERROR: X", and the first item matches; a leading space before
                // the marker would prevent the match.
                var mensajes = mensaje.Split(',');
                if (mensajes.Contains(MENSAJE_CONTROLADOR.ToUpper()))
                {
                    controlada = true;
                }
            }
            else
            {
                var mensaje = excepcion.Message.ToUpper();
                var mensajes = mensaje.Split(',');
                if (mensajes.Contains(MENSAJE_CONTROLADOR.ToUpper()))
                {
                    controlada = true;
                }
            }
            return controlada;
        }

        #region Transferencia
        /// <summary>
        /// Manejador encargado de transferir la exepción controlada.
        /// </summary>
        /// <param name="excepcion"> Excepción original.</param>
        public static void Transferir(Exception excepcion)
        {
            try
            {
                // Reads the message page from the configuration before the null check below, so a
                // missing configuration throws here and is swallowed by the catch.
                var transportadorDatos = new TransporteParametros.TransporteParametros(ProveedorConfiguracion.Actual.PaginaAdministracionMensajes);
                // Unlike ManejarExcepcion, a missing configuration counts as handling on.
                if (ProveedorConfiguracion.Actual == null || ProveedorConfiguracion.Actual.Aplicacion.AdministrarErrores)
                {
                    if (EsControlada(excepcion))
                    {
                        // The message goes through untouched, whether or not it already carries
                        // the marker.
                        Utilitario.AgregarMensajeTransporteParametros(transportadorDatos, excepcion.Message);
                    }
                    else
                    {
                        Utilitario.AgregarMensajeTransporteParametros(transportadorDatos, ObtenerMensajeControlado(ERROR_INTERNO_SISTEMA, TIP_MSJ_ERROR));
                    }
                }

                // The redirect happens even when handling is off, just without a message.
                transportadorDatos.Redireccionar();
            }
            catch (Exception)
            {
            }
        }

        #endregion


        #region Administración de errores

        public static void LanzarExcepcion(string mensaje, string tipoMensaje, Exception excepcion, MelvatiaExcepcion excepcionCapa)
        {
            excepcionCapa = new MelvatiaExcepcion(ObtenerMensajeControlado(mensaje, tipoMensaje));
            throw excepcionCapa;
        }

        public static void LanzarExcepcion(Exception excepcion, MelvatiaExcepcion excepcionCapa)
        {
            excepcionCapa = new MelvatiaExcepcion(excepcion.Message);
            throw excepcionCapa;
        }

        public static void LanzarExcepcion(string mensaje, string tipoMensaje, MelvatiaExcepcion excepcionCapa)
        {
            excepcionCapa = new MelvatiaExcepcion(ObtenerMensajeControlado(mensaje, tipoMensaje));
            throw excepcionCapa;
        }

        public static string ObtenerMensajeControlado(string mensaje, string tipoMensaje)
        {
            // For ("Fallo", "Error") this gives "Mensaje controlado, Error: Fallo".
            return MENSAJE_CONTROLADOR + ", " + tipoMensaje + ": " + mensaje;
        }

        #endregion
    }
}
