using MELVATIA.SIAP.Entidades.Interfaces;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;

namespace MELVATIA.SIAP.Presentacion.SIAWcfConfiguracionTextos
{
    public partial interface ISIAWcfConfiguracionTextos
    {

    }

}
