/*
 * Carries tagged messages between pages. The two AgregarMensajeTransporteParametros overloads
 * store a message in TransporteParametros under the MENSAJE_CONTROLADOR key, tagging it or not.
 * ObtenerMensajeTransporteParametros reads that key back from the request query string.
 * ObtenerMensaje then splits it into text and type. ValidarGrupoEnCliente builds a client-side
 * script call.
 */
using System;
using System.Web;
using System.Web.UI;
using MELVATIA.Seguridad.PresentacionMVC.Componentes.TransporteParametros;

namespace MELVATIA.Seguridad.PresentacionMVC.Componentes.ControlErrores.MensajeControlador
{
    public class Utilitario
    {

        #region Funciones Transporte Parámetros

        public static void AgregarMensajeTransporteParametros(TransporteParametros.TransporteParametros transporteParametros, string mensaje, string tipoMensaje)
        {
            transporteParametros[AdministradorExcepciones.MENSAJE_CONTROLADOR] = AdministradorExcepciones.ObtenerMensajeControlado(mensaje, tipoMensaje);
        }

        public static void AgregarMensajeTransporteParametros(TransporteParametros.TransporteParametros transporteParametros, string mensaje)
        {
            transporteParametros[AdministradorExcepciones.MENSAJE_CONTROLADOR] = mensaje;
        }

        /// <summary>
        /// Returns null when the query string lacks the key; otherwise a two-item array of text and
        /// type.
        /// </summary>
        public static string[] ObtenerMensajeTransporteParametros(Page pagina)
        {
            string[] mensaje = null;

            if (pagina.Request.QueryString[AdministradorExcepciones.MENSAJE_CONTROLADOR] != null)
            {
                mensaje = ObtenerMensaje(pagina.Request.QueryString[AdministradorExcepciones.MENSAJE_CONTROLADOR]);
            }
            return mensaje;
        }

        /// <summary>
        /// Example: "Mensaje controlado, Error: Fallo" splits on ':' into "Mensaje controlado,
        /// Error" and " Fallo". The first part splits on ',' and matches the marker, so the type
        /// becomes "Error". The text becomes " Fallo", leading space kept. A message with no ':'
        /// comes back whole, with type TIP_MSJ_ERROR.
        /// </summary>
        private static string[] ObtenerMensaje(string mensaje)
        {
            var mensajes = mensaje.Split(':');
            string[] resultado = new string[2];
            if (mensajes.Length > 1)
            {
                string[] tipoMensaje;
                bool esMensajeControlado = false;
                for (int i = 0; i < mensajes.Length; i++)
                {
                    // Once a segment matches, later segments are ignored, so only the first marker
                    // decides the type.
                    if (!esMensajeControlado)
                    {
                        tipoMensaje = mensajes[i].Split(',');
                        if (tipoMensaje.Length > 1)
                        {
                            for (int j = 0; j < tipoMensaje.Length; j++)
                            {
                                if (!esMensajeControlado && tipoMensaje[j].ToUpper() == AdministradorExcepciones.MENSAJE_CONTROLADOR.ToUpper())
                                {
                                    // If the marker is the last comma item, no type is set and the
                                    // default below applies.
                                    if (j + 1 < tipoMensaje.Length)
                                    {
                                        resultado[1] = tipoMensaje[j + 1].Replace(" ", "");
                                    }
                                    esMensajeControlado = true;
                                }
                            }
                            if (esMensajeControlado)
                            {
                                // Replace removes every occurrence of the matched segment plus ':'
                                // anywhere in the message, not only the leading one.
                                resultado[0] = mensaje.Replace(mensajes[i] + ":", "");
                            }
                        }
                    }
                }
            }
            if (resultado[0] == null || resultado[0] == "") resultado[0] = mensaje;
            if (resultado[1] == null || resultado[1] == "") resultado[1] = AdministradorExcepciones.TIP_MSJ_ERROR;
            return resultado;
        }

        #endregion

        #region Javascript

        public static string ValidarGrupoEnCliente(string grupo, string mensaje, string tipoMensaje)
        {
            // Each argument is escaped for JavaScript so it cannot break out of its single-quoted
            // literal.
            return "ValidarGrupo('" + HttpUtility.JavaScriptStringEncode(grupo) + "', '" + HttpUtility.JavaScriptStringEncode(mensaje) + "', '" + HttpUtility.JavaScriptStringEncode(tipoMensaje) + "');";
        }

        #endregion
    }


}
