/*
 * Proxy for transaction records. It sends recording calls and date-bounded queries through the
 * ClientBase channel and returns the service's results unchanged.
 */
namespace MELVATIA.Seguridad.Servicios.Proxies
{
    using MELVATIA.Seguridad.Entidades.Interfaces;
    using MELVATIA.Seguridad.Servicios.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>Clase Proxy para las funciones Wcf de Transacciones</summary>,
    public class MelvatiaPxyTransaccion : ClientBase<IMelvatiaWcfTransaccion>, IMelvatiaWcfTransaccion
    {
        #region IMelvatiaWcfTransaccion Miembros,

        public void Administrar(IEntidad iEntidad, int accion, string operacion, IRecurso recurso)
        {
            Channel.Administrar(iEntidad, accion, operacion, recurso);
        }
        /// <summary>
        /// Same as Administrar plus entidadSerializada, a string passed along with the entity; the
        /// proxy neither builds nor checks it.
        /// </summary>
        public void AdministrarExterna(IEntidad iEntidad, int accion, string operacion, IRecurso recurso, String entidadSerializada)
        {
            Channel.AdministrarExterna(iEntidad, accion, operacion, recurso, entidadSerializada);
        }

        /// <summary>
        /// Both date bounds are nullable and are sent as given; the proxy applies no range of its
        /// own.
        /// </summary>
        public List<ITransaccion> Consultar(ITransaccion Itransaccion, DateTime? fechaInicio, DateTime? fechaFinal)
        {
            return Channel.Consultar(Itransaccion, fechaInicio, fechaFinal);
        }

        public ITransaccion ConsultarDetalleTransaccion(ITransaccion Itransaccion)
        {
            return Channel.ConsultarDetalleTransaccion(Itransaccion);
        }


        #endregion
    }
}
