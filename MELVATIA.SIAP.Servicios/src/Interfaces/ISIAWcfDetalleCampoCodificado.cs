/*
 * WCF contract that lists the details of a coded field: the caller passes an
 * IDetalleCampoCodificado filter and receives the matching details as a list.
 */
using MELVATIA.SIAP.Entidades;
using MELVATIA.SIAP.Entidades.Interfaces;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace MELVATIA.SIAP.Servicios.Interfaces
{
    /// <summary>
    /// The list and concrete detail types are registered so the interface-typed result can be
    /// serialized.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(List<IDetalleCampoCodificado>))]
    [ServiceKnownType(typeof(SIACampoCodificado))]
    [ServiceKnownType(typeof(SIADetalleCampoCodificado))]       
    [ServiceKnownType(typeof(SIAMensaje))]
    [ServiceKnownType(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]

    public interface ISIAWcfDetalleCampoCodificado
    {
        [FaultContract(typeof(IMensajeSia))]
        [OperationContract]
        List<IDetalleCampoCodificado> ConsultarDetallePorCampoCodificado(IDetalleCampoCodificado Idetalle);
    }
}
