using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.SIAP.Entidades.Interfaces;

namespace MELVATIA.SIAP.LogicaNegocios.Interfaces
{
    /// <summary>
    /// La Interfaz define el comportamiento de la entidad ILnMELVATIASeguridad
    /// </summary>
    public interface ILnMELVATIASeguridad
    {
        /// <summary>
        /// registrar bitacora de trnsacciones
        /// </summary>
        /// <param name="iEntidad"></param>
        /// <param name="TipoTransaccion"></param>
        /// <param name="Operacion"></param>
        /// <param name="iRecurso"></param>
        /// <param name="entidadSerializada"></param>
        /// <returns>int filas afectadas</returns>
        IMensajeSia RegistrarTransaccion(
            IEntidad iEntidad,
            int TipoTransaccion,
            string Operacion,
            IRecurso iRecurso,
            string entidadSerializada);

        /// <summary>
        /// Registra error
        /// </summary>
        /// <param name="iError"></param>
        /// <returns></returns>
        IMensajeSia RegistrarError(IMelvatiaError iError);

        /// <summary>
        /// Obtiene los roles y subsistemas
        /// a los que tiene acceso el funcionario
        /// </summary>
        /// <param name="iUsuario"></param>
        /// <returns></returns>
        byte[] ConsultarUsuariosRoles(IUsuario iUsuario);

        /// <summary>
        /// Obtiene los recursos autorizados por consecutivo
        /// </summary>
        /// <param name="iSistema"></param>
        /// <param name="iRecurso"></param>
        /// <returns></returns>
        byte[] ObtenerRecursosAutorizadosPorConsecutivo(ISistema iSistema, IRecurso iRecurso);

        /// <summary>
        /// Consulta un sistema
        /// </summary>
        /// <param name="Isistema"></param>
        /// <returns></returns>
        ISistema ObtenerSistema(ISistema Isistema);

        /// <summary>
        /// Returns the code string produced by the data layer, which is "-1" when the alert was not
        /// inserted. Failures are thrown as MelvatiaExcepcion.
        /// </summary>
        string AdministrarAlertas(INotificacion Inotificacion);
        /// <summary>
        /// Same contract as AdministrarAlertas, except that an attachment insert returning -1
        /// aborts and rolls back the whole alert.
        /// </summary>
        string AdministrarAlertasAnonimo(INotificacion Inotificacion);


    }
}
