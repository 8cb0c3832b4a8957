/*
 * WCF contract for querying configured texts: the caller sends an IConfiguracionTexto filter and
 * receives the matches as a list typed by interface.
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
    /// SIAConfiguracionTexto is the registered concrete type that lets the list items cross the
    /// wire.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(SIAMensaje))]
    [ServiceKnownType(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
    [ServiceKnownType(typeof(List<IConfiguracionTexto>))]
    [ServiceKnownType(typeof(SIAConfiguracionTexto))]
    
    public interface ISIAWcfConfiguracionTextos
    {
        [OperationContract]
        [FaultContract(typeof(IMensajeSia))]
        List<IConfiguracionTexto> ConsultarConfiguracionTexto(IConfiguracionTexto IconfiguracionTexto);        
    }
}
