using MELVATIA.SIAP.Entidades.Interfaces;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;

namespace MELVATIA.SIAP.Presentacion.SIAWcfConfiguracionTextos
{
    [ServiceContract()]
    public interface ISIAWcfConfiguracionTextos
    {

        [OperationContract]
        List<IConfiguracionTexto> ConsultarConfiguracionTexto(IConfiguracionTexto IconfiguracionTexto);

        /// <summary>
        /// This is the Task-based twin of the call above. WCF maps both to one operation, so their
        /// signatures must match.
        /// </summary>
        [OperationContract]
        Task<List<IConfiguracionTexto>> ConsultarConfiguracionTextoAsync(IConfiguracionTexto IconfiguracionTexto);

    }

}
