/*
 * Proxy that forwards error-log queries to the WCF service over the channel ClientBase supplies,
 * and does no filtering of its own.
 */
namespace MELVATIA.Seguridad.Servicios.Proxies
{
    using MELVATIA.Seguridad.Entidades.Interfaces;
    using MELVATIA.Seguridad.Servicios.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>Clase Proxy para las funciones Wcf de BitacorasError</summary>,
    public class MelvatiaPxyBitacoraError : ClientBase<IMelvatiaWcfBitacoraError>, IMelvatiaWcfBitacoraError
    {
        #region IMelvatiaWcfBitacoraError Miembros,

        /// <summary>
        /// Both date bounds are nullable and reach the service untouched, so what an open range
        /// means is decided there.
        /// </summary>
        public IEnumerable<IBitacoraError> Consultar(IBitacoraError IbitacoraError, DateTime? fechaInicio, DateTime? fechaFinal)
        {
            return Channel.Consultar(IbitacoraError, fechaInicio, fechaFinal);
        }

        public IBitacoraError ConsultarDetalleError(IBitacoraError IbitacoraError)
        {
            return Channel.ConsultarDetalleError(IbitacoraError);
        }


        #endregion
    }
}
