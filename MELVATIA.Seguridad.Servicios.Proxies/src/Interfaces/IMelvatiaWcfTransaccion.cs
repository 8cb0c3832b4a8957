/*
 * WCF contract for recording transactions on an entity with an action, operation and resource, and
 * for querying them by nullable date range or detail.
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
    public interface IMelvatiaWcfTransaccion
    {
        [OperationContract]
        void Administrar(IEntidad iEntidad, int accion, string operacion, IRecurso recurso);

        /// <summary>
        /// AdministrarExterna also takes the entity already serialized as text, alongside the
        /// object itself.
        /// </summary>
        [OperationContract]
        void AdministrarExterna(IEntidad iEntidad, int accion, string operacion, IRecurso recurso, String entidadSerializada);

        [OperationContract]
        List<ITransaccion> Consultar(ITransaccion Itransaccion, DateTime? fechaInicio, DateTime? fechaFinal);

        [OperationContract]
        ITransaccion ConsultarDetalleTransaccion(ITransaccion Itransaccion);
    }
}
