using MELVATIA.SIAP.Entidades.Interfaces;
using System.ServiceModel;
using System.Threading.Tasks;

namespace MELVATIA.SIAP.Presentacion.SIAWcfConfiguracionImagenes
{
    [ServiceContract()]
    public interface ISIAWcfConfiguracionImagenes
    {

        /// <summary>
        /// This returns undecoded bytes, so the caller must know their format to read them.
        /// </summary>
        [OperationContract]
        byte[] ObtenerConfiguracionImagenes(IConfiguracionImagenes Iconfiguracion);

        [OperationContract]
        Task<byte[]> ObtenerConfiguracionImagenesAsync(IConfiguracionImagenes Iconfiguracion);
    }

}
