// Sustituto (stand-in) del servicio MELVATIA Seguridad de alertas (IMelvatiaWcfAlertas): guarda las notificaciones
// en memoria como correos pendientes, con su destinatario y su sistema resueltos en la semilla.
using System;
using System.Collections.Generic;
using System.Linq;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Servicios.Interfaces;

namespace MELVATIA.Seguridad.Servicios
{
    public class MelvatiaWcfAlertas : IMelvatiaWcfAlertas
    {
        /// <summary>
        /// Un destinatario numerico es el codigo del usuario: se cambia por su correo.
        /// </summary>
        public string Administrar(INotificacion Inotificacion)
        {
            int codigoUsuario;
            if (int.TryParse(Inotificacion.Destinatario, out codigoUsuario))
                Inotificacion.Destinatario = Datos.Usuarios.Where(u => u.CodigoUsuario == codigoUsuario).Select(u => u.CorreoExternoUsuario).FirstOrDefault();
            int codigoSistema = Inotificacion.Sistema?.CodigoSistema ?? Convert.ToInt32(Inotificacion.Bitacora?.Aplicacion);
            Inotificacion.Sistema = Datos.Sistemas.FirstOrDefault(s => s.CodigoSistema == codigoSistema) ?? Inotificacion.Sistema;
            lock (Datos.Notificaciones)
            {
                Inotificacion.CodigoNotificacion = Datos.Notificaciones.Count + 1;
                Datos.Notificaciones.Add(Inotificacion);
            }
            return Inotificacion.CodigoNotificacion.ToString();
        }

        public string AdministrarAnonimo(INotificacion Inotificacion)
        {
            return Administrar(Inotificacion);
        }

        public void ActualizarEstadoNotificacion(INotificacion Inotificacion)
        {
            INotificacion guardada = Datos.Notificaciones.FirstOrDefault(n => n.CodigoNotificacion == Inotificacion.CodigoNotificacion);
            if (guardada != null)
            {
                guardada.IndicadorEnvio = Inotificacion.IndicadorEnvio;
                guardada.MensajeError = Inotificacion.MensajeError;
            }
        }

        public List<INotificacion> ObtenerCorreosPendientes()
        {
            lock (Datos.Notificaciones)
                return Datos.Notificaciones.Where(n => n.IndicadorEnvio != true).ToList();
        }

        public List<INotificacion> ConsultarNotificacion(INotificacion Inotificacion) => throw new NotSupportedException();
        public INotificacion Obtener(INotificacion Inotificacion) => throw new NotSupportedException();
        public INotificacion ObtenerAsuntoMensaje(INotificacion Inotificacion) => throw new NotSupportedException();
        public List<IMensajePendienteEnviar> ObtenerMensajesMovilesPendientesEnviar(IMensajePendienteEnviar ImensajePendiente) => throw new NotSupportedException();
        public List<IServicioMensajeria> ObtenerServicioMensajeria(IServicioMensajeria IservicioMensajeria) => throw new NotSupportedException();
        public List<IServicioMensajeria> ObtenerServicioMensajeriaPorSistema(ISistema Isistema, bool? activo) => throw new NotSupportedException();
        public INotificacion ConsultarDetalleNotificacion(INotificacion Inotificacion) => throw new NotSupportedException();
    }
}
