using MELVATIA.SIAP.Entidades.Interfaces;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;

namespace MELVATIA.SIAP.Presentacion.SIAWcfConfiguracionAlertas
{
    [ServiceContract()]
    public interface ISIAWcfConfiguracionAlertas
    {

        /// <summary>
        /// The interface-typed argument serializes only if its concrete type is a known type on
        /// both ends.
        /// </summary>
        [OperationContract]
        List<IConfiguracionAlerta> ConsultarAlertasEnvioCorreo(IConfiguracionAlerta Iconfiguracion);

        [OperationContract]
        Task<List<IConfiguracionAlerta>> ConsultarAlertasEnvioCorreoAsync(IConfiguracionAlerta Iconfiguracion);

    }

}
