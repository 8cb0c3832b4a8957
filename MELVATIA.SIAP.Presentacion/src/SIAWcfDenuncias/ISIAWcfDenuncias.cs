using MELVATIA.SIAP.Entidades.Interfaces;
using System.ServiceModel;
using System.Threading.Tasks;

namespace MELVATIA.SIAP.Presentacion.SIAWcfDenuncias
{
    /// <summary>
    /// Parameters and results typed as interfaces serialize only when their concrete types are
    /// known to the serializer on both ends.
    /// </summary>
    public partial interface ISIAWcfDenuncias
    {

    }

}
