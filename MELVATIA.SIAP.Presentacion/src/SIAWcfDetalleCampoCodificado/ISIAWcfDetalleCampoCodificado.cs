using MELVATIA.SIAP.Entidades.Interfaces;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;

namespace MELVATIA.SIAP.Presentacion.SIAWcfDetalleCampoCodificado
{
    public partial interface ISIAWcfDetalleCampoCodificado
    {

    }

}
