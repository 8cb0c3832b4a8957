/*
 * WCF contract with one operation that returns the general parameters matching an
 * IParametroGeneral filter, as a list.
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
    /// Module, coded-field and parameter classes are registered as known types so that concrete
    /// objects reached through the interface-typed values can be serialized.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(List<IParametroGeneral>))]
    [ServiceKnownType(typeof(SIACampoCodificado))]
    [ServiceKnownType(typeof(SIAModulo))]
    [ServiceKnownType(typeof(SIAParametroGeneral))]
    [ServiceKnownType(typeof(SIADetalleCampoCodificado))]
    [ServiceKnownType(typeof(SIAMensaje))]
    [ServiceKnownType(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
    
    public interface ISIAWcfParametroGeneral
    {
        [FaultContract(typeof(IMensajeSia))]
        [OperationContract]
        List<IParametroGeneral> ConsultarParametroGeneral(IParametroGeneral IparametroGeneral);
    }
}
