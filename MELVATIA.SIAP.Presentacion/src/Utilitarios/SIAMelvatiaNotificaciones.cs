/*
 * Hands a notification to the security service as an email alert, first setting its type from the
 * NotificacionCorreo setting.
 */
using System;
using System.Configuration;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.SIAP.Presentacion.SIAWcfMELVATIASeguridad;

namespace MELVATIA.SIAP.Presentacion.Utilitarios
{
    public class SIAMelvatiaNotificaciones
    {
        /// <summary>
        /// Registra la notificación como alerta de correo en el servicio de seguridad del SIAP.
        /// </summary>
        public bool Enviar(INotificacion notificacion, bool guardarMsj)
        {
            // Any type set by the caller is replaced, and the caller's object is changed in place.
            notificacion.TipoNotificacion = new MelvatiaValorCatalogo();
            notificacion.TipoNotificacion.CodigoValor = Convert.ToInt32(ConfigurationManager.AppSettings["NotificacionCorreo"]);
            using (SIAWcfMELVATIASeguridadClient cliente = new SIAWcfMELVATIASeguridadClient())
            {
                cliente.AdministrarAlertas(notificacion);
            }
            // Reached only when the service call does not throw, so the result is always true.
            return true;
        }
    }
}
