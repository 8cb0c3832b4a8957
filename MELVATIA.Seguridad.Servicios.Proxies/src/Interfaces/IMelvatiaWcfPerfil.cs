/*
 * WCF contract for profiles: add, update, delete, query, query by resources and deactivate, with
 * changes answered by an IMensaje.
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
    public interface IMelvatiaWcfPerfil
    {
        /// <summary>
        /// Actualizar and Agregar also take the profile as a byte array, null when a caller of this
        /// interface omits it.
        /// </summary>
        [OperationContract]
        IMensaje Actualizar(IPerfil Iperfil, byte[] IperfilComprimido = null);

        [OperationContract]
        IMensaje Agregar(IPerfil Iperfil, byte[] IperfilComprimido = null);

        [OperationContract]
        IMensaje Eliminar(IPerfil Iperfil);

        [OperationContract]
        IEnumerable<IPerfil> Consultar(IPerfil Iperfil);

        [OperationContract]
        IEnumerable<IPerfil> ConsultarPerfilesPorRecursos(IPerfil Iperfil);

        [OperationContract]
        IMensaje DesactivarPerfiles(IPerfil Iperfil);
    }
}
