using MELVATIA.Seguridad.AdministraErrores;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.SIAP.Entidades;
using MELVATIA.SIAP.Entidades.Interfaces;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace MELVATIA.SIAP.Servicios.Interfaces
{
    /// <summary>
    /// The security types travel behind interfaces, so each concrete and list type must be known to
    /// WCF. Some types are listed twice.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(SIAMensaje))]
    [ServiceKnownType(typeof(MelvatiaEntidad))]
    [ServiceKnownType(typeof(MelvatiaMensaje))]
    [ServiceKnownType(typeof(MelvatiaErrorEnvio))]
    [ServiceKnownType(typeof(SIAMelvatiaError))]
    [ServiceKnownType(typeof(MelvatiaUsuario))]
    [ServiceKnownType(typeof(MelvatiaValorCatalogo))]
    [ServiceKnownType(typeof(MelvatiaMensaje))]
    [ServiceKnownType(typeof(MelvatiaRol))]
    [ServiceKnownType(typeof(MelvatiaEntidad))]
    [ServiceKnownType(typeof(MelvatiaEntidades))]
    [ServiceKnownType(typeof(MelvatiaParametrosAutenticacion))]
    [ServiceKnownType(typeof(MelvatiaGrupoAutenticacion))]
    [ServiceKnownType(typeof(MelvatiaSistema))]
    [ServiceKnownType(typeof(IEnumerable<IUsuario>))]
    [ServiceKnownType(typeof(MelvatiaRecurso))]
    [ServiceKnownType(typeof(MelvatiaRecursoPerfil))]
    [ServiceKnownType(typeof(MelvatiaPerfil))]
    [ServiceKnownType(typeof(MelvatiaNotificacion))]
    [ServiceKnownType(typeof(MelvatiaServicioMensajeria))]
    [ServiceKnownType(typeof(MelvatiaAdjunto))]
    [ServiceKnownType(typeof(MelvatiaMensajePendienteEnviar))]
    [ServiceKnownType(typeof(List<MelvatiaGrupoAutenticacion>))]
    [ServiceKnownType(typeof(List<MelvatiaServicioMensajeria>))]
    [ServiceKnownType(typeof(List<MelvatiaMensajePendienteEnviar>))]

    public interface ISIAWcfMELVATIASeguridad
    {
        /// <summary>
        /// Método que se encarga de registrar la transaccion mediante el Cliente de Seguridad
        /// </summary>
        /// <param name="iEntidad">Entidad</param>
        /// <param name="TipoTransaccion">Código Transacción</param>
        /// <param name="Operacion">Descripción de la operación</param>
        /// <param name="iRecurso">Código del Recurso en que se realiza la acción</param>
        /// <returns>Mensaje de error o información de lo que resulto la transaccion</returns>
        [FaultContract(typeof(IMensajeSia))]
        [OperationContract]
        IMensajeSia RegistrarTransaccion(IEntidad iEntidad, int TipoTransaccion, string Operacion, IRecurso iRecurso, string entidadSerializada);

        /// <summary>
        /// Método que se encarga de registrar en la bitácora los errores
        /// </summary>
        [FaultContract(typeof(IMensajeSia))]       
        [OperationContract]
        IMensajeSia RegistrarError(MELVATIA.SIAP.Entidades.Interfaces.IMelvatiaError iError);

        /// <summary>
        /// Usuarios / Roles
        /// </summary>
        [FaultContract(typeof(IMensajeSia))]
        [OperationContract]
        byte[] ConsultarUsuariosRoles(IUsuario iUsuario);

        /// <summary>
        /// Recursos del sistema
        /// </summary>
        [FaultContract(typeof(IMensajeSia))]
        [OperationContract]
        byte[] ObtenerRecursosAutorizadosPorConsecutivo(ISistema iSistema, IRecurso iRecurso);


        /// <summary>
        /// Looks up a system. Unlike most operations here, the entity is returned directly rather
        /// than as bytes.
        /// </summary>
        [FaultContract(typeof(IMensajeSia))]
        [OperationContract]
        ISistema ObtenerSistema(ISistema Isistema);

        /// <summary>
        /// Método que se encarga de enviar las alertas
        /// </summary>
        [FaultContract(typeof(IMensajeSia))]
        [OperationContract]
        String AdministrarAlertas(INotificacion Inotificacion);

        /// <summary>
        /// Método que se encarga de registrar un email en correos pendientes de envio del modulo SIA
        /// </summary>
        [FaultContract(typeof(IMensajeSia))]
        [OperationContract]
        String AdministrarAlertasAnonimo(INotificacion Inotificacion);
    }
}
