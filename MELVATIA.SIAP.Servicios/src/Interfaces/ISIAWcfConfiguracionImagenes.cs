/*
 * WCF contract whose single operation takes an image configuration filter and returns the result
 * as a raw byte array rather than as typed entities.
 */
using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.SIAP.Entidades;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace MELVATIA.SIAP.Servicios.Interfaces
{
    /// <summary>
    /// Concrete types are registered so that interface-typed arguments can be deserialized.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(SIAConfiguracionImagen))]
    [ServiceKnownType(typeof(SIAMensaje))]
    [ServiceKnownType(typeof(SIAFormatos))]
    [ServiceKnownType(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
    public interface ISIAWcfConfiguracionImagenes
    {
        [OperationContract]
        [FaultContract(typeof(IMensajeSia))]
        byte[] ObtenerConfiguracionImagenes(IConfiguracionImagenes Iconfiguracion); 
    }
}
