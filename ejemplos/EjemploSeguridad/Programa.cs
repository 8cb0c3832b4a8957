/*
 * Runs each sample call of the security libraries in order and prints one line per call through
 * Imprimir, which turns any exception into text so the run goes on. It first gives System.Web a
 * current HttpContext, then works through login, password recovery and change, authorization
 * lists, error and transaction logging, alert sending and audit data. Later steps depend on
 * earlier ones: the password from GetPassword feeds both changes, one initialized entity serves
 * error and transaction logging, and the transaction query starts just before the send.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using System.Web.Security;
using MELVATIA.Seguridad.AdministraErrores;
using MELVATIA.Seguridad.Autorizacion;
using MELVATIA.Seguridad.BitacoraAlertas;
using MELVATIA.Seguridad.BitacoraTransacciones;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.ManejadorBitacora;
using MELVATIA.Seguridad.Servicios.Proxies;

namespace MELVATIA.Seguridad.Ejemplo
{
    /// <summary>
    /// Llama los trabajos de las bibliotecas MELVATIA Seguridad contra el sustituto de sus servicios e imprime cada resultado.
    /// </summary>
    public static class Programa
    {
        public static void Main()
        {
            // System.Web toma la carpeta del ejemplo como raiz de la aplicacion (~/Includes/MailRecuperar.html)
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            // A SimpleWorkerRequest writing to TextWriter.Null gives code that reads
            // HttpContext.Current a request without a web server; its response output is
            // discarded.
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("EjemploSeguridad.aspx", "", TextWriter.Null));

            ProveedorMembresia proveedor = new ProveedorMembresia();
            // The provider is initialized once, with an empty settings collection, before any
            // other call on it.
            proveedor.Initialize("ProveedorMembresia", new NameValueCollection());
            Imprimir("ProveedorMembresia.ValidateUser(amora, clave correcta)", () => proveedor.ValidateUser("amora", "Clave2025"));
            Imprimir("ProveedorMembresia.ValidateUser(amora, clave incorrecta)", () => proveedor.ValidateUser("amora", "Incorrecta1"));
            Imprimir("ProveedorMembresia.GetUser(amora)", () =>
            {
                MembershipUser usuario = proveedor.GetUser("amora", false);
                return usuario.UserName + " <" + usuario.Email + ">, codigo " + usuario.ProviderUserKey + ", bloqueado " + usuario.IsLockedOut;
            });
            // La recuperacion cambia la clave; GetPassword y ActualizaContraseña la dejan de nuevo en Clave2025
            Imprimir("RecuperarContraseña.RecuperaContraseña(amora)", () => new RecuperarContraseña().RecuperaContraseña(new MelvatiaUsuario { IdentificacionUsuario = "amora" }));
            // Set inside the next lambda; if GetPassword throws, it stays null and both changes
            // below receive null as the current password.
            string temporal = null;
            Imprimir("ProveedorMembresia.GetPassword(amora)", () => temporal = proveedor.GetPassword("amora", null));
            // The short password is tried first and the next call sets Clave2025 again; any
            // rejection appears as the exception text Imprimir prints.
            Imprimir("ActualizarContraseña.ActualizaContraseña(amora, \"corta\")", () => Usuario(new ActualizarContraseña().ActualizaContraseña(new MelvatiaUsuario { IdentificacionUsuario = "amora" }, "corta", temporal)));
            Imprimir("ActualizarContraseña.ActualizaContraseña(amora, \"Clave2025\")", () => Usuario(new ActualizarContraseña().ActualizaContraseña(new MelvatiaUsuario { IdentificacionUsuario = "amora" }, "Clave2025", temporal)));

            MelvatiaSistema sistema = new MelvatiaSistema { CodigoSistema = 1 };
            MelvatiaUsuario jsolis = new MelvatiaUsuario { IdentificacionUsuario = "jsolis" };
            // The lists come from static methods and the XML forms from instance methods; the
            // third argument is null in each.
            Imprimir("MelvatiaAutorizacion.ObtenerAutorizadosPorUsuario(jsolis)", () => Recursos(MelvatiaAutorizacion.ObtenerAutorizadosPorUsuario(sistema, jsolis, null)));
            Imprimir("MelvatiaAutorizacion.ObtenerNoAutorizadosPorUsuario(jsolis)", () => Recursos(MelvatiaAutorizacion.ObtenerNoAutorizadosPorUsuario(sistema, jsolis, null)));
            Imprimir("MelvatiaAutorizacion.ObtenerAutorizadosPorUsuarioXML(jsolis)", () => new MelvatiaAutorizacion().ObtenerAutorizadosPorUsuarioXML(sistema, jsolis, null));
            Imprimir("MelvatiaAutorizacion.ObtenerNoAutorizadosPorUsuarioXML(jsolis)", () => new MelvatiaAutorizacion().ObtenerNoAutorizadosPorUsuarioXML(sistema, jsolis, null));

            // Built once and reused by the error and the transaction calls below, so both carry
            // the same audit data.
            IEntidad entidad = MelvatiaManejadorBitacora.Inicializar(new MelvatiaUsuario(), false, "127.0.0.1", 2);
            Imprimir("MelvatiaAdministradorErrores.RegistrarError", () =>
            {
                try
                {
                    // Throwing the exception, instead of only creating it, fills its StackTrace
                    // before RegistrarError reads it.
                    throw new InvalidOperationException("MENSAJE CONTROLADO, Error: Error de ejemplo");
                }
                catch (Exception ex)
                {
                    return MelvatiaAdministradorErrores.RegistrarError(entidad, new MelvatiaMensaje { Codigo = TiposMensaje.Error }, ex, "EjemploSeguridad").Descripcion;
                }
            });
            // One second before the send, so the transaction sent next falls after the lower bound
            // of the later query.
            DateTime inicio = DateTime.Now.AddSeconds(-1);
            Imprimir("MelvatiaAdministraTransacciones.Enviar", () =>
            {
                MelvatiaAdministraTransacciones.Enviar(entidad, (int)MelvatiaTransaccion.ACCIONES.Consultar, "EjemploSeguridad.Consultar", new MelvatiaRecurso { CodigoRecurso = 4227 }, "<Ejemplo/>");
                return "enviada";
            });
            // Each result is read only as IEntidad; a null Bitacora would throw inside the lambda
            // and be printed instead.
            Imprimir("MelvatiaAdministraTransacciones.Consultar(desde el envio)", () => string.Join("; ", new MelvatiaAdministraTransacciones().Consultar(new MelvatiaTransaccion(), inicio, null)
                .Cast<IEntidad>().Select(t => "recurso " + t.Recurso + ", sistema " + t.Bitacora.Aplicacion + ", usuario " + t.Bitacora.Usuario)));
            // The single result is wrapped in a list to reuse Recursos; a null result makes
            // Recursos throw, and that is printed.
            Imprimir("MelvatiaAdministraTransacciones.ObtenerPorConsecutivo(REC4227, 1)", () => Recursos(new List<IRecurso> { MelvatiaAdministraTransacciones.ObtenerPorConsecutivo("REC4227", 1) }));

            MelvatiaNotificacion alerta = new MelvatiaNotificacion { Asunto = "Alerta de ejemplo", Mensaje = "Mensaje de la alerta de ejemplo", Destinatario = "3", Sistema = sistema };
            // The returned entity is discarded, so only what Inicializar does to alert itself
            // reaches the send below.
            MelvatiaManejadorBitacora.Inicializar(alerta, false, "127.0.0.1", 2);
            Imprimir("MelvatiaEnviaNotificacion.Enviar(alerta, true)", () => new MelvatiaEnviaNotificacion().Enviar(alerta, true));
            List<INotificacion> pendientes;
            // The proxy is disposed right after the fetch; the list is read afterwards.
            using (MelvatiaPxyAlertas proxy = new MelvatiaPxyAlertas())
                pendientes = proxy.ObtenerCorreosPendientes();
            foreach (INotificacion pendiente in pendientes)
                Imprimir("MelvatiaEnviaNotificacion.Enviar(" + pendiente.Asunto + ")", () =>
                {
                    MelvatiaEnviaNotificacion.Enviar(pendiente);
                    // IndicadorEnvio is bool?, so null counts as not sent; a null Sistema throws
                    // and is printed as the result.
                    return (pendiente.IndicadorEnvio == true ? "enviado" : "no enviado: " + pendiente.MensajeError) + " a " + pendiente.Destinatario + " por "
                        + pendiente.Sistema.Ip_Smtp + ":" + pendiente.Sistema.PuertoSmtp + ", usuario " + pendiente.Sistema.Usuario_Servidor
                        + ", clave " + MelvatiaEnviaNotificacion.DecodificarClave(pendiente.Sistema.Pass_Servidor);
                });

            Imprimir("MelvatiaManejadorBitacora.Inicializar", () =>
            {
                // Uses a machine name in place of the address given above and prints every audit
                // field of the result.
                IBitacora bitacora = MelvatiaManejadorBitacora.Inicializar(new MelvatiaUsuario(), false, "equipo-ejemplo", 2).Bitacora;
                return "sistema " + bitacora.Aplicacion + ", entidad " + bitacora.Entidad + ", maquina " + bitacora.Maquina + ", usuario " + bitacora.Usuario + ", modulo " + bitacora.Modulo;
            });
        }

        private static string Usuario(IUsuario usuario)
        {
            return usuario.IdentificacionUsuario + ", clave cambiada el " + usuario.FechaCambioClave;
        }

        private static string Recursos(List<IRecurso> recursos)
        {
            // A null entry in the list throws NullReferenceException, which Imprimir prints.
            return string.Join(", ", recursos.Select(r => r.CodigoRecurso + " " + r.NombreRecurso));
        }

        /// <summary>
        /// Runs one call and prints "call -&gt; result"; an exception becomes its type name and
        /// message, so one failure does not stop the later calls, and a null result prints as
        /// nothing after the arrow.
        /// </summary>
        private static void Imprimir(string llamada, Func<object> trabajo)
        {
            object resultado;
            try
            {
                resultado = trabajo();
            }
            catch (Exception ex)
            {
                resultado = ex.GetType().Name + ": " + ex.Message;
            }
            Console.WriteLine(llamada + " -> " + resultado);
        }
    }
}
