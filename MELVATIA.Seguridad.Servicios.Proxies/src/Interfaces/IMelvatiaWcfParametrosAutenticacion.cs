/*
 * WCF contract with add, update, delete and query operations for authentication parameters;
 * changes answer with an IMensaje and queries with every matching record.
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
    public interface IMelvatiaWcfParametrosAutenticacion
    {
        [OperationContract]
        IMensaje Actualizar(IParametrosAutenticacion IparametrosAutenticacion);

        [OperationContract]
        IMensaje Agregar(IParametrosAutenticacion IparametrosAutenticacion);

        [OperationContract]
        IEnumerable<IParametrosAutenticacion> Consultar(IParametrosAutenticacion IparametrosAutenticacion);

        [OperationContract]
        IMensaje Eliminar(IParametrosAutenticacion IparametrosAutenticacion);
    }
}
