/*
 * Client-side WCF proxy for the alerts and notifications contract. Each member forwards its
 * arguments unchanged to the typed channel that ClientBase creates and returns whatever the
 * service sends back. The only state is that channel, so one instance can serve many calls until
 * it is closed or faults, after which a new instance is needed.
 */
namespace MELVATIA.Seguridad.Servicios.Proxies
{
    using MELVATIA.Seguridad.Entidades.Interfaces;
    using MELVATIA.Seguridad.Servicios.Interfaces;
    using System.Collections.Generic;
    using System.ServiceModel;


    /// <summary>
    /// No constructor is declared, so only the inherited parameterless path exists and the endpoint
    /// comes from the application configuration entry for the contract.
    /// </summary>
    public class MelvatiaPxyAlertas : ClientBase<IMelvatiaWcfAlertas>, IMelvatiaWcfAlertas
    {
        #region IMelvatiaWcfAlertas Miembros

    
        public string Administrar(INotificacion Inotificacion)
        {
            return Channel.Administrar(Inotificacion);
        }


        /// <summary>
        /// Sends the same notification argument as Administrar, but through the contract's
        /// anonymous operation. The proxy adds no credentials or checks of its own to either call.
        /// </summary>
        public string AdministrarAnonimo(INotificacion Inotificacion)
        {
            return Channel.AdministrarAnonimo(Inotificacion);
        }

        public List<INotificacion> ConsultarNotificacion(INotificacion Inotificacion)
        {
            return Channel.ConsultarNotificacion(Inotificacion);
        }

        public INotificacion Obtener(INotificacion Inotificacion)
        {
            return Channel.Obtener(Inotificacion);
        }

        public INotificacion ObtenerAsuntoMensaje(INotificacion Inotificacion)
        {
            return Channel.ObtenerAsuntoMensaje(Inotificacion);
        }

        public List<IMensajePendienteEnviar> ObtenerMensajesMovilesPendientesEnviar(IMensajePendienteEnviar ImensajePendiente)
        {
            return Channel.ObtenerMensajesMovilesPendientesEnviar(ImensajePendiente);
        }

        public List<IServicioMensajeria> ObtenerServicioMensajeria(IServicioMensajeria IservicioMensajeria)
        {
            return Channel.ObtenerServicioMensajeria(IservicioMensajeria);
        }

        public void ActualizarEstadoNotificacion(INotificacion Inotificacion)
        {
            Channel.ActualizarEstadoNotificacion(Inotificacion);
        }

        /// <summary>
        /// activo is nullable and is passed on as is, null included; the proxy applies no default.
        /// </summary>
        public List<IServicioMensajeria> ObtenerServicioMensajeriaPorSistema(ISistema Isistema, bool? activo)
        {
            return Channel.ObtenerServicioMensajeriaPorSistema(Isistema, activo);
        }

        public List<INotificacion> ObtenerCorreosPendientes()
        {
            return Channel.ObtenerCorreosPendientes();
        }

        public INotificacion ConsultarDetalleNotificacion(INotificacion Inotificacion)
        {
            return Channel.ConsultarDetalleNotificacion(Inotificacion);
        }
        #endregion
    }
}
