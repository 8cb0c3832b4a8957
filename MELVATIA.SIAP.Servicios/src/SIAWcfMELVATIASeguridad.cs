/*
 * Forwards security operations (transaction and error logging, user roles, authorized resources,
 * system lookup and alert administration) to one ILnMELVATIASeguridad resolved at construction.
 * None of its methods catches exceptions, so any failure reaches the caller unchanged. Both alert
 * methods replace the notification's Sistema before forwarding.
 */
namespace MELVATIA.SIAP.Servicios
{
    using MELVATIA.Seguridad.Entidades.Interfaces;
    using MELVATIA.Seguridad.ManejadorDependencias;
    using MELVATIA.SIAP.Entidades.Interfaces;
    using MELVATIA.SIAP.LogicaNegocios.Interfaces;
    using MELVATIA.SIAP.Servicios.Interfaces;

    public class SIAWcfMELVATIASeguridad : ISIAWcfMELVATIASeguridad
    {
        /// <summary>
        /// Resolved once per service instance and shared by all methods.
        /// </summary>
        private readonly ILnMELVATIASeguridad iLnMELVATIASeguridad;

        public SIAWcfMELVATIASeguridad()
        {
            iLnMELVATIASeguridad = ContenedorTipos.ObtenerInstancia<ILnMELVATIASeguridad>();
        }

        /// <summary>
        /// TipoTransaccion, Operacion and entidadSerializada go through as given, and this layer
        /// checks none of them.
        /// </summary>
        public IMensajeSia RegistrarTransaccion(IEntidad iEntidad, int TipoTransaccion, string Operacion, IRecurso iRecurso, string entidadSerializada)
        {
            return iLnMELVATIASeguridad.RegistrarTransaccion(iEntidad, TipoTransaccion, Operacion, iRecurso, entidadSerializada);
        }

        public IMensajeSia RegistrarError(IMelvatiaError iError)
        {
            return iLnMELVATIASeguridad.RegistrarError(iError);
        }

        public byte[] ConsultarUsuariosRoles(IUsuario iUsuario)
        {
            return iLnMELVATIASeguridad.ConsultarUsuariosRoles(iUsuario);
        }

        public byte[] ObtenerRecursosAutorizadosPorConsecutivo(ISistema iSistema, IRecurso iRecurso)
        {
            return iLnMELVATIASeguridad.ObtenerRecursosAutorizadosPorConsecutivo(iSistema, iRecurso);
        }

        public ISistema ObtenerSistema(ISistema Isistema)
        {
            return iLnMELVATIASeguridad.ObtenerSistema(Isistema);
        }

        public string AdministrarAlertas(INotificacion Inotificacion)
        {
            // A fresh ISistema carrying only CodigoSistema replaces the incoming one, so any other
            // fields the caller set on Sistema are dropped. A null Sistema fails on the next line.
            var melvatiaSistema = ContenedorTipos.ObtenerInstancia<ISistema>();
            melvatiaSistema.CodigoSistema = Inotificacion.Sistema.CodigoSistema;
            Inotificacion.Sistema = melvatiaSistema;
            return iLnMELVATIASeguridad.AdministrarAlertas(Inotificacion);
        }

        /// <summary>
        /// Same Sistema replacement as AdministrarAlertas, then forwarded to the anonymous variant.
        /// </summary>
        public string AdministrarAlertasAnonimo(INotificacion Inotificacion)
        {
            var melvatiaSistema = ContenedorTipos.ObtenerInstancia<ISistema>();
            melvatiaSistema.CodigoSistema = Inotificacion.Sistema.CodigoSistema;
            Inotificacion.Sistema = melvatiaSistema;
            return iLnMELVATIASeguridad.AdministrarAlertasAnonimo(Inotificacion);
        }
    }
}
