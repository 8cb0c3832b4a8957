using MELVATIA.SIAP.Entidades.Interfaces;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;

namespace MELVATIA.SIAP.Presentacion.SIAWcfDocumentosDenuncia
{
    /// <summary>
    /// SIAWcfDocumentosDenunciaClient.cs forwards every member of this contract through ClientBase.Channel, so any
    /// member added, removed or renamed here must be matched there and on the service side.
    /// </summary>
    public partial interface ISIAWcfDocumentosDenuncia
    {

    }

}
