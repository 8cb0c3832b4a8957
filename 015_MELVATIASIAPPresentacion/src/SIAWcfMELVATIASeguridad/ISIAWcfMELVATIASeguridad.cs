using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.SIAP.Entidades.Interfaces;
using System.ServiceModel;
using System.Threading.Tasks;

namespace MELVATIA.SIAP.Presentacion.SIAWcfMELVATIASeguridad
{
    [ServiceContract()]
    public interface ISIAWcfMELVATIASeguridad
    {
        
        /// <summary>
        /// With several parameters, WCF wraps them in a request element for each parameter name, so
        /// renaming TipoTransaccion, Operacion or any other parameter changes the message and
        /// breaks the call.
        /// </summary>
        [OperationContract]
        IMensajeSia RegistrarTransaccion(IEntidad iEntidad, int TipoTransaccion, string Operacion, IRecurso iRecurso, string entidadSerializada);

        [OperationContract]
        Task<IMensajeSia> RegistrarTransaccionAsync(IEntidad iEntidad, int TipoTransaccion, string Operacion, IRecurso iRecurso, string entidadSerializada);

        [OperationContract]
        IMensajeSia RegistrarError(IMelvatiaError iError);

        [OperationContract]
        Task<IMensajeSia> RegistrarErrorAsync(IMelvatiaError iError);
        
        [OperationContract]
        byte[] ConsultarUsuariosRoles(IUsuario iUsuario);

        [OperationContract]
        Task<byte[]> ConsultarUsuariosRolesAsync(IUsuario iUsuario);

        [OperationContract]
        byte[] ObtenerRecursosAutorizadosPorConsecutivo(ISistema iSistema, IRecurso iRecurso);

        [OperationContract]
        Task<byte[]> ObtenerRecursosAutorizadosPorConsecutivoAsync(ISistema iSistema, IRecurso iRecurso);

        /// <summary>
        /// The result is typed as an interface, so the concrete type the service sends must be a
        /// known type here or deserialization fails.
        /// </summary>
        [OperationContract]
        ISistema ObtenerSistema(ISistema Isistema);

        [OperationContract]
        Task<ISistema> ObtenerSistemaAsync(ISistema Isistema);

        [OperationContract]
        string AdministrarAlertas(INotificacion Inotificacion);

        [OperationContract]
        Task<string> AdministrarAlertasAsync(INotificacion Inotificacion);

        [OperationContract]
        string AdministrarAlertasAnonimo(INotificacion Inotificacion);

        [OperationContract]
        Task<string> AdministrarAlertasAnonimoAsync(INotificacion Inotificacion);

    }

}
