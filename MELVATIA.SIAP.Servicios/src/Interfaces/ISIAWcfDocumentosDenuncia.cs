/*
 * WCF contract for complaint documents. Four operations change a document (update, active flag,
 * delete, insert) and report the outcome as an IMensajeSia. Three queries return byte arrays, and
 * one returns work-paper formats as a typed list. The known types register the concrete document
 * and format classes for the interface-typed parameters.
 */
using MELVATIA.SIAP.Entidades;
using MELVATIA.SIAP.Entidades.Interfaces;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace MELVATIA.SIAP.Servicios.Interfaces
{
    [ServiceContract]
    [ServiceKnownType(typeof(List<IFormatos>))]
    [ServiceKnownType(typeof(SIADocumentoDenuncia))]
    [ServiceKnownType(typeof(SIAFormatos))]
    [ServiceKnownType(typeof(SIAMensaje))]
    [ServiceKnownType(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
    public interface ISIAWcfDocumentosDenuncia
    {
        [OperationContract]
        [FaultContract(typeof(IMensajeSia))]
        IMensajeSia ActualizarDocumento(IDocumentoDenuncia iDocumentoDenuncia);

        [OperationContract]
        [FaultContract(typeof(IMensajeSia))]
        IMensajeSia ActualizarIndActivo(IDocumentoDenuncia iDocumentoDenuncia);

        [OperationContract]
        [FaultContract(typeof(IMensajeSia))]
        IMensajeSia EliminarDocumento(IDocumentoDenuncia iDocumentoDenuncia);

        [OperationContract]
        [FaultContract(typeof(IMensajeSia))]
        IMensajeSia InsertarDocumento(IDocumentoDenuncia iDocumentoDenuncia);

        /// <summary>
        /// Query results come back as raw bytes, not as typed entities.
        /// </summary>
        [FaultContract(typeof(IMensajeSia))]
        [OperationContract]
        byte[] ConsultarDocsDenuncias(IDocumentoDenuncia iDocumentoDenuncia);

        [OperationContract]
        [FaultContract(typeof(IMensajeSia))]
        byte[] ObtenerDocumentoDenuncia(IDocumentoDenuncia iDocumentoDenuncia);

        [OperationContract]
        [FaultContract(typeof(IMensajeSia))]
        byte[] ObtenerDocumentosInformeDefecto(IDocumentoDenuncia iDocDenuncia);

        /// <summary>
        /// Unlike the other operations in this contract, this one declares no FaultContract and
        /// returns a typed list of formats.
        /// </summary>
        [OperationContract]
        List<IFormatos> ConsultarFormatosPapelTrabajo(IFormatos IFormatos);
    }
}
