/*
 * WCF contract for complaints and complainants. Queries return byte arrays, while finishing and
 * inserting a complaint return an IMensajeSia describing the outcome. Every operation declares
 * IMensajeSia as its fault detail, and the known types cover the concrete entity classes that the
 * interface-typed parameters may carry.
 */
using MELVATIA.SIAP.Entidades;
using MELVATIA.SIAP.Entidades.Interfaces;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace MELVATIA.SIAP.Servicios.Interfaces
{
    [ServiceContract]
    [ServiceKnownType(typeof(SIADenuncia))]
    [ServiceKnownType(typeof(SIADenunciante))]
    [ServiceKnownType(typeof(SIADetalleCampoCodificado))]
    [ServiceKnownType(typeof(SIAMensaje))]
    [ServiceKnownType(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
    [ServiceKnownType(typeof(SIAExpedienteFuncionario))]
    [ServiceKnownType(typeof(SIAEncargadoRevisionDenuncia))]

    public interface ISIAWcfDenuncias
    {
        /// <summary>
        /// Query results come back as raw bytes, so clients must know the payload format to read
        /// them.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(IMensajeSia))]
        byte[] ConsultarDenuncia(IDenuncia iDenuncia);

        [OperationContract]
        [FaultContract(typeof(IMensajeSia))]
        IMensajeSia FinalizarDenuncia(IDenuncia iDenuncia);

        [OperationContract]
        [FaultContract(typeof(IMensajeSia))]
        byte[] ObtenerDatosInformeDefecto(IDenuncia iDenuncia);

        [OperationContract]
        [FaultContract(typeof(IMensajeSia))]
        byte[] ConsultarDenunciante(IDenunciante iDenunciante);

        /// <summary>
        /// Reports its result through the returned message rather than through a typed entity.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(IMensajeSia))]
        IMensajeSia InsertarDenuncia(IDenuncia iDenuncia);

        [OperationContract]
        [FaultContract(typeof(IMensajeSia))]
        byte[] ConsultarDenunciaNotificacion(IDenuncia iDenuncia);
    }
}
