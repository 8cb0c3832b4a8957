/*
 * Sends e-mail notifications about denuncias to the user in charge. Each public method reads the
 * active alert configuration for its alert code from the alerts WCF service, fills placeholders in
 * the subject and message, wraps the message in an HTML template through GenerarCuerpoMensaje and
 * hands the notification to SIAMelvatiaNotificaciones. Both follow the same order: resolve
 * entities from ContenedorTipos, initialize them with MelvatiaManejadorBitacora, query, fill,
 * send. They return true once the send call returns, and false when no configuration is found, in
 * which case nothing is sent.
 */
using MELVATIA.SIAP.Entidades.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Web;
using MELVATIA.Seguridad.AdministraErrores;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.Seguridad.ManejadorBitacora;
using MELVATIA.SIAP.Presentacion.SIAWcfConfiguracionAlertas;
using MELVATIA.SIAP.Entidades;

namespace MELVATIA.SIAP.Presentacion.Utilitarios
{
    public class Notificaciones
    {
        private static readonly byte[] icKey = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        private static readonly byte[] icIV = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        private static string GenerarCuerpoMensaje(MELVATIA.Seguridad.Entidades.Interfaces.ISistema sistema, string mensaje)
        {
            string cuerpoMensaje = string.Empty;
            // The template is read from the application's PlantillasCorreo folder on every call,
            // so an HttpContext and the file on disk are both required.
            using (StreamReader streamReader = File.OpenText(HttpContext.Current.Server.MapPath("~/Utilitarios/PlantillasCorreo/NotificacionCreacionEstudioAuditoria.html")))//html
            {
                cuerpoMensaje = streamReader.ReadToEnd();
            }

            string rutaSistema = "<a href=\"" + sistema.UrlSistema + "\">" + sistema.UrlSistema + "</a>";

            // These three placeholders match case-insensitively, so {mensaje} or {MENSAJE} are
            // filled too; the link uses the system URL as both target and visible text.
            cuerpoMensaje = Regex.Replace(cuerpoMensaje, "{Mensaje}", mensaje, RegexOptions.IgnoreCase);
            cuerpoMensaje = Regex.Replace(cuerpoMensaje, "{Sistema}", sistema.NombreSistema, RegexOptions.IgnoreCase);
            cuerpoMensaje = Regex.Replace(cuerpoMensaje, "{RutaSistema}", rutaSistema, RegexOptions.IgnoreCase);
            // Without IgnoreCase this placeholder matches only in this exact spelling, and it
            // always receives the same fixed text.
            cuerpoMensaje = Regex.Replace(cuerpoMensaje, "{usuarioLogueado}", "Denuncias externas");

            return cuerpoMensaje;
        }

        /// <summary>
        /// Builds the TramiteDenuncia notification; the subject takes {numeroDenuncia} and the
        /// message takes {sistema}, {denunciante}, {numeroDenuncia}, {referencia} and
        /// {opcionSistema}. string.Replace is case-sensitive and replaces every occurrence, e.g.
        /// "Denuncia {numeroDenuncia}" with "D-15" becomes "Denuncia D-15".
        /// </summary>
        public static bool EnviarNotificacionTramiteDenuncia(int? CodigoEncargado, string numeroDenuncia, string referencia, string nombreDenunciante, string  nombreSistema)
        {
            INotificacion _notificacion = ContenedorTipos.ObtenerInstancia<INotificacion>();

            IConfiguracionAlerta oAlerta = ContenedorTipos.ObtenerInstancia<IConfiguracionAlerta>();

            SIAMelvatiaNotificaciones _notificaSIAP = new SIAMelvatiaNotificaciones();

            MELVATIA.Seguridad.Entidades.Interfaces.ISistema sistema = ContenedorTipos.ObtenerInstancia<MELVATIA.Seguridad.Entidades.Interfaces.ISistema>();

            Pagina pagina = new Pagina();

            MelvatiaManejadorBitacora.Inicializar(_notificacion, true);
            MelvatiaManejadorBitacora.Inicializar(oAlerta, true);
            MelvatiaManejadorBitacora.Inicializar(sistema, true);
            List<IConfiguracionAlerta> listaAlertas = new List<IConfiguracionAlerta>();

            string mensaje = string.Empty;
            string asunto = string.Empty;

            _notificacion.Usuario = ContenedorTipos.ObtenerInstancia<IUsuario>();

            // The system passed to the template and set on the notification is the one returned by
            // Pagina.ObtenerSistemaActual, not the instance resolved above.
            sistema = pagina.ObtenerSistemaActual();
            // The alert code is the numeric value of the TramiteDenuncia member, and the service
            // is asked only for active configurations.
            oAlerta.CodigoAlerta = Convert.ToInt32(MELVATIA.SIAP.Entidades.Notificaciones.TramiteDenuncia);

            oAlerta.IndicadorActivo = true;
            using (SIAWcfConfiguracionAlertasClient servicio = new SIAWcfConfiguracionAlertasClient())
            {
                listaAlertas = servicio.ConsultarAlertasEnvioCorreo(oAlerta);
            }

            if (listaAlertas.Count > 0)
            {
                // When several configurations come back, only the first is used.
                oAlerta =  listaAlertas.First();
                asunto = oAlerta.Asunto;
                asunto = asunto.Replace("{numeroDenuncia}", numeroDenuncia);

                mensaje = oAlerta.MensajeAlerta;
                mensaje = mensaje.Replace("{sistema}", nombreSistema);
                // The two free-text values from the denunciante are HTML-encoded because the
                // message ends up inside an HTML body.
                mensaje = mensaje.Replace("{denunciante}", HttpUtility.HtmlEncode(nombreDenunciante));
                mensaje = mensaje.Replace("{numeroDenuncia}", numeroDenuncia);
                mensaje = mensaje.Replace("{referencia}", HttpUtility.HtmlEncode(referencia));
                mensaje = mensaje.Replace("{opcionSistema}", Resources.RecursoEtiquetas.EtqOpcionMenuDenuncia);


                _notificacion.Mensaje = GenerarCuerpoMensaje(sistema, mensaje);

                _notificacion.Usuario.CodigoUsuario = CodigoEncargado;
                // The SMS flag and SMS text are copied from the configuration as they are; the SMS
                // text gets no placeholder filling.
                _notificacion.IndicadorMovil = oAlerta.IndicadorSMS;
                _notificacion.MensajeMovil = oAlerta.MensajeSMS;
                _notificacion.Asunto = asunto;
                // The recipient is the encargado's user code as text; a null CodigoEncargado gives
                // an empty string.
                _notificacion.Destinatario = _notificacion.Usuario.CodigoUsuario.ToString();
                _notificacion.Sistema = sistema;

                _notificaSIAP.Enviar(_notificacion, true);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Same flow as EnviarNotificacionTramiteDenuncia with the NotificacionDenunciaSinCorreo
        /// alert code; only {numeroDenuncia} is filled, in both the subject and the message.
        /// </summary>
        public static bool EnviarNotificacionDenunciaSinCorreo(int? CodigoEncargado, string numeroDenuncia)
        {
            INotificacion _notificacion = ContenedorTipos.ObtenerInstancia<INotificacion>();

            IConfiguracionAlerta oAlerta = ContenedorTipos.ObtenerInstancia<IConfiguracionAlerta>();

            SIAMelvatiaNotificaciones _notificaSIAP = new SIAMelvatiaNotificaciones();

            MELVATIA.Seguridad.Entidades.Interfaces.ISistema sistema = ContenedorTipos.ObtenerInstancia<MELVATIA.Seguridad.Entidades.Interfaces.ISistema>();

            Pagina pagina = new Pagina();

            MelvatiaManejadorBitacora.Inicializar(_notificacion, true);
            MelvatiaManejadorBitacora.Inicializar(oAlerta, true);
            MelvatiaManejadorBitacora.Inicializar(sistema, true);
            List<IConfiguracionAlerta> listaAlertas = new List<IConfiguracionAlerta>();

            string mensaje = string.Empty;
            string asunto = string.Empty;

            _notificacion.Usuario = ContenedorTipos.ObtenerInstancia<IUsuario>();

            sistema = pagina.ObtenerSistemaActual();
            oAlerta.CodigoAlerta = Convert.ToInt32(MELVATIA.SIAP.Entidades.Notificaciones.NotificacionDenunciaSinCorreo);

            oAlerta.IndicadorActivo = true;
            using (SIAWcfConfiguracionAlertasClient servicio = new SIAWcfConfiguracionAlertasClient())
            {
                listaAlertas = servicio.ConsultarAlertasEnvioCorreo(oAlerta);
            }

            // No configured alert means nothing is sent and the result is false.
            if (listaAlertas.Count > 0)
            {
                oAlerta = listaAlertas.First();
                asunto = oAlerta.Asunto;
                asunto = asunto.Replace("{numeroDenuncia}", numeroDenuncia);

                mensaje = oAlerta.MensajeAlerta;
                mensaje = mensaje.Replace("{numeroDenuncia}", numeroDenuncia);

                _notificacion.Mensaje = GenerarCuerpoMensaje(sistema, mensaje);

                _notificacion.Usuario.CodigoUsuario = CodigoEncargado;
                _notificacion.IndicadorMovil = oAlerta.IndicadorSMS;
                _notificacion.MensajeMovil = oAlerta.MensajeSMS;
                _notificacion.Asunto = asunto;
                _notificacion.Destinatario = _notificacion.Usuario.CodigoUsuario.ToString();
                _notificacion.Sistema = sistema;

                _notificaSIAP.Enviar(_notificacion, true);
                return true;
            }
            else
                return false;
        }
    }
}
