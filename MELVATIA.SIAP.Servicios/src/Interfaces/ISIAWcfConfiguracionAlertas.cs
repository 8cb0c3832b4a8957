/*
 * WCF service contract with a single operation that looks up e-mail alert configurations from an
 * IConfiguracionAlerta filter and returns the matches as a list.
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
    /// The known types let the data contract serializer carry the concrete classes behind the
    /// interface-typed parameter and result.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(List<IConfiguracionAlerta>))]
    [ServiceKnownType(typeof(SIAMensaje))]
    [ServiceKnownType(typeof(SIAConfiguracionAlerta))]
    [ServiceKnownType(typeof(SIADetalleCampoCodificado))]
    [ServiceKnownType(typeof(SIACampoCodificado))]
    [ServiceKnownType(typeof(SIAExpedienteFuncionario))]
    [ServiceKnownType(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]

    public interface ISIAWcfConfiguracionAlertas
    {
        [OperationContract]
        [FaultContract(typeof(IMensajeSia))]
        List<IConfiguracionAlerta> ConsultarAlertasEnvioCorreo(IConfiguracionAlerta Iconfiguracion);
    }
}
