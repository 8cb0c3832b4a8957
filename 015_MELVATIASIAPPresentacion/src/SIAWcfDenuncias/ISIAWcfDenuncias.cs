using MELVATIA.SIAP.Entidades.Interfaces;
using System.ServiceModel;
using System.Threading.Tasks;

namespace MELVATIA.SIAP.Presentacion.SIAWcfDenuncias
{
    /// <summary>
    /// Parameters and results typed as interfaces serialize only when their concrete types are
    /// known to the serializer on both ends.
    /// </summary>
    [ServiceContract()]
    public interface ISIAWcfDenuncias
    {
       
        /// <summary>
        /// The byte arrays returned by this contract arrive undecoded, so each caller must know the
        /// format to read them.
        /// </summary>
        [OperationContract]
        byte[] ConsultarDenuncia(IDenuncia iDenuncia);

        [OperationContract]
        Task<byte[]> ConsultarDenunciaAsync(IDenuncia iDenuncia);

        [OperationContract]
        IMensajeSia FinalizarDenuncia(IDenuncia iDenuncia);

        [OperationContract]
        Task<IMensajeSia> FinalizarDenunciaAsync(IDenuncia iDenuncia);

        [OperationContract]
        byte[] ObtenerDatosInformeDefecto(IDenuncia iDenuncia);

        [OperationContract]
        Task<byte[]> ObtenerDatosInformeDefectoAsync(IDenuncia iDenuncia);

        [OperationContract]
        byte[] ConsultarDenunciante(IDenunciante iDenunciante);

        [OperationContract]
        Task<byte[]> ConsultarDenuncianteAsync(IDenunciante iDenunciante);

        [OperationContract]
        IMensajeSia InsertarDenuncia(IDenuncia iDenuncia);

        [OperationContract]
        Task<IMensajeSia> InsertarDenunciaAsync(IDenuncia iDenuncia);

        [OperationContract]
        byte[] ConsultarDenunciaNotificacion(IDenuncia iDenuncia);

        [OperationContract]
        Task<byte[]> ConsultarDenunciaNotificacionAsync(IDenuncia iDenuncia);


    }

}
