/*
 * WCF service contract for notifications: manage them, with an anonymous variant, query them and
 * their detail, update their state, and read pending emails, pending mobile messages and messaging
 * services by system.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;

namespace MELVATIA.Seguridad.Servicios.Interfaces
{
    /// <summary>
    /// ServiceKnownType points the serializer at TiposConocidos.Obtener, which lists the concrete
    /// classes behind the interface-typed parameters and results.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType("Obtener", typeof(TiposConocidos))]
    public interface IMelvatiaWcfAlertas
    {
        [OperationContract]
        string Administrar(INotificacion Inotificacion);

        [OperationContract]
        string AdministrarAnonimo(INotificacion Inotificacion);

        [OperationContract]
        List<INotificacion> ConsultarNotificacion(INotificacion Inotificacion);

        [OperationContract]
        INotificacion Obtener(INotificacion Inotificacion);

        [OperationContract]
        INotificacion ObtenerAsuntoMensaje(INotificacion Inotificacion);

        [OperationContract]
        List<IMensajePendienteEnviar> ObtenerMensajesMovilesPendientesEnviar(IMensajePendienteEnviar ImensajePendiente);

        [OperationContract]
        List<IServicioMensajeria> ObtenerServicioMensajeria(IServicioMensajeria IservicioMensajeria);

        /// <summary>
        /// Not marked one-way, so callers still wait for the service's reply even though nothing is
        /// returned.
        /// </summary>
        [OperationContract]
        void ActualizarEstadoNotificacion(INotificacion Inotificacion);

        [OperationContract]
        List<IServicioMensajeria> ObtenerServicioMensajeriaPorSistema(ISistema Isistema, bool? activo);

        [OperationContract]
        List<INotificacion> ObtenerCorreosPendientes();

        [OperationContract]
        INotificacion ConsultarDetalleNotificacion(INotificacion Inotificacion);
    }
}
