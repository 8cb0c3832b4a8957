/*
 * WCF contract with add, update, delete and query operations for authentication groups; changes
 * answer with an IMensaje and queries with the matching groups.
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
    public interface IMelvatiaWcfGrupoAutenticacion
    {
        [OperationContract]
        IMensaje Actualizar(IGrupoAutenticacion IgruposAutenticacion);

        [OperationContract]
        IMensaje Agregar(IGrupoAutenticacion IgruposAutenticacion);

        [OperationContract]
        IEnumerable<IGrupoAutenticacion> Consultar(IGrupoAutenticacion IgruposAutenticacion);

        [OperationContract]
        IMensaje Eliminar(IGrupoAutenticacion IgruposAutenticacion);
    }
}
