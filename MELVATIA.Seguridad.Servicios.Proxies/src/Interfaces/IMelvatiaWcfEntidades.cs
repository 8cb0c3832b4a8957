/*
 * WCF contract for maintaining entities: add, update and delete them, and query them in several
 * ways, including structure and available superior entities.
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
    public interface IMelvatiaWcfEntidades
    {
        [OperationContract]
        IMensaje Actualizar(IEntidades Ientidad);

        /// <summary>
        /// Agregar returns the entity itself, while Actualizar and Eliminar return an IMensaje.
        /// </summary>
        [OperationContract]
        IEntidades Agregar(IEntidades Ientidad);

        [OperationContract]
        IMensaje Eliminar(IEntidades Ientidad);

        [OperationContract]
        IEnumerable<IEntidades> Consultar(IEntidades Ientidad);

        [OperationContract]
        IEnumerable<IEntidades> ConsultarEntidadesSuperioresDisponibles(IEntidades Ientidad);

        [OperationContract]
        IEnumerable<IEntidades> ConsultarMantenimiento(IEntidades Ientidad);

        [OperationContract]
        IEnumerable<IEntidades> ConsultarEstructuraEntidad(IEntidades Ientidad);

        [OperationContract]
        IEntidades Obtener(IEntidades Ientidad);
    }
}
