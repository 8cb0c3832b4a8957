using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.SIAP.Entidades.Interfaces;
using System.ServiceModel;
using System.Threading.Tasks;

namespace MELVATIA.SIAP.Presentacion.SIAWcfMELVATIASeguridad
{
    public partial interface ISIAWcfMELVATIASeguridad
    {

    }

}
