/*
 * WCF contract for messaging services: add, update and delete them, and query them by sample
 * record or by system with a nullable active flag.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;

namespace MELVATIA.Seguridad.Servicios.Interfaces
{
    [ServiceContract]
    [ServiceKnownType("Obtener", typeof(TiposConocidos))]
    public interface IMelvatiaWcfServicioMensajeria
    {
        [OperationContract]
        IMensaje AgregarServicioMensajeria(IServicioMensajeria IservicioMensajeria);

        [OperationContract]
        IMensaje ActualizarServicioMensajeria(IServicioMensajeria IservicioMensajeria);

        /// <summary>
        /// The same two query operations are also declared on IMelvatiaWcfAlertas.
        /// </summary>
        [OperationContract]
        List<IServicioMensajeria> ObtenerServicioMensajeriaPorSistema(ISistema Isistema, bool? activo);

        [OperationContract]
        List<IServicioMensajeria> ObtenerServicioMensajeria(IServicioMensajeria IservicioMensajeria);

        [OperationContract]
        IMensaje EliminarServicioMensajeria(IServicioMensajeria IservicioMensajeria);
    }
}
