using MELVATIA.SIAP.Entidades.Interfaces;
using System.ServiceModel;
using System.Threading.Tasks;

namespace MELVATIA.SIAP.Presentacion.SIAWcfConfiguracionImagenes
{
    public partial interface ISIAWcfConfiguracionImagenes
    {

    }

}
