/*
 * Data-access contract toward the security side. It records transactions and errors with
 * IMensajeSia results and returns user roles and authorized resources as bytes. It also fetches an
 * ISistema and takes an INotificacion either to administer alerts (returning a string) or to
 * insert attachments (returning an int), each with an anonymous variant.
 */
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.SIAP.Entidades.Interfaces;

namespace MELVATIA.SIAP.AccesoDatos.Interfaces
{
    public interface IAdMELVATIASeguridad
    {
        IMensajeSia RegistrarTransaccion(IEntidad iEntidad, int TipoTransaccion, string Operacion, IRecurso iRecurso, string entidadSerializada);

        IMensajeSia RegistrarError(IMelvatiaError iError);

        byte[] ConsultarUsuariosRoles(IUsuario iUsuario);

        byte[] ObtenerRecursosAutorizadosPorConsecutivo(ISistema iSistema, IRecurso iRecurso);

        ISistema ObtenerSistema(ISistema Isistema);

        string AdministrarAlertas(INotificacion Inotificacion);

        string AdministrarAlertasAnonimo(INotificacion Inotificacion);

        int InsertarAdjuntosAlerta(INotificacion Inotificacion);

        int InsertarAdjuntosAlertaAnonimo(INotificacion Inotificacion);
    }
}
