using MELVATIA.SIAP.Entidades.Interfaces;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;

namespace MELVATIA.SIAP.Presentacion.SIAWcfDocumentosDenuncia
{
    /// <summary>
    /// Reference.cs forwards every member of this contract through ClientBase.Channel, so any
    /// member added, removed or renamed here must be matched there and on the service side.
    /// </summary>
    [ServiceContract()]
    public interface ISIAWcfDocumentosDenuncia
    {

        [OperationContract]
        IMensajeSia ActualizarDocumento(IDocumentoDenuncia iDocumentoDenuncia);

        /// <summary>
        /// WCF treats a Task-returning XAsync method and the method X as one operation, so both
        /// must keep identical parameters and result type.
        /// </summary>
        [OperationContract]
        Task<IMensajeSia> ActualizarDocumentoAsync(IDocumentoDenuncia iDocumentoDenuncia);

        [OperationContract]
        IMensajeSia ActualizarIndActivo(IDocumentoDenuncia iDocumentoDenuncia);

        [OperationContract]
        Task<IMensajeSia> ActualizarIndActivoAsync(IDocumentoDenuncia iDocumentoDenuncia);

        [OperationContract]
        IMensajeSia EliminarDocumento(IDocumentoDenuncia iDocumentoDenuncia);

        [OperationContract]
        Task<IMensajeSia> EliminarDocumentoAsync(IDocumentoDenuncia iDocumentoDenuncia);

        [OperationContract]
        IMensajeSia InsertarDocumento(IDocumentoDenuncia iDocumentoDenuncia);

        [OperationContract]
        Task<IMensajeSia> InsertarDocumentoAsync(IDocumentoDenuncia iDocumentoDenuncia);

        /// <summary>
        /// The result arrives as a raw byte array that the caller must decode itself.
        /// </summary>
        [OperationContract]
        byte[] ConsultarDocsDenuncias(IDocumentoDenuncia iDocumentoDenuncia);

        [OperationContract]
        Task<byte[]> ConsultarDocsDenunciasAsync(IDocumentoDenuncia iDocumentoDenuncia);

        [OperationContract]
        byte[] ObtenerDocumentoDenuncia(IDocumentoDenuncia iDocumentoDenuncia);

        [OperationContract]
        Task<byte[]> ObtenerDocumentoDenunciaAsync(IDocumentoDenuncia iDocumentoDenuncia);

        [OperationContract]
        byte[] ObtenerDocumentosInformeDefecto(IDocumentoDenuncia iDocDenuncia);

        [OperationContract]
        Task<byte[]> ObtenerDocumentosInformeDefectoAsync(IDocumentoDenuncia iDocDenuncia);

        [OperationContract]
        List<IFormatos> ConsultarFormatosPapelTrabajo(IFormatos IFormatos);

        [OperationContract]
        Task<List<IFormatos>> ConsultarFormatosPapelTrabajoAsync(IFormatos IFormatos);

    }

}
