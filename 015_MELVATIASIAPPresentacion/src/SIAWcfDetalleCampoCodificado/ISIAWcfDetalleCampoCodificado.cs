using MELVATIA.SIAP.Entidades.Interfaces;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;

namespace MELVATIA.SIAP.Presentacion.SIAWcfDetalleCampoCodificado
{
    [ServiceContract()]
    public interface ISIAWcfDetalleCampoCodificado
    {

        [OperationContract]
        List<IDetalleCampoCodificado> ConsultarDetallePorCampoCodificado(IDetalleCampoCodificado Idetalle);

        /// <summary>
        /// This shares one wire operation with the synchronous method above, so parameter names and
        /// types must stay identical.
        /// </summary>
        [OperationContract]
        Task<List<IDetalleCampoCodificado>> ConsultarDetallePorCampoCodificadoAsync(IDetalleCampoCodificado Idetalle);
    }

}
