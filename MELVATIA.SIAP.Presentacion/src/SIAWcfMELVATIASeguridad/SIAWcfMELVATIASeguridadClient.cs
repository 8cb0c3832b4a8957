namespace MELVATIA.SIAP.Presentacion.SIAWcfMELVATIASeguridad {
    using MELVATIA.Seguridad.Entidades.Interfaces;
    using MELVATIA.SIAP.Entidades.Interfaces;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SIAWcfMELVATIASeguridadClient : System.ServiceModel.ClientBase<MELVATIA.SIAP.Presentacion.SIAWcfMELVATIASeguridad.ISIAWcfMELVATIASeguridad>, MELVATIA.SIAP.Presentacion.SIAWcfMELVATIASeguridad.ISIAWcfMELVATIASeguridad {
        
        public SIAWcfMELVATIASeguridadClient() {
        }
        
        public SIAWcfMELVATIASeguridadClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SIAWcfMELVATIASeguridadClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SIAWcfMELVATIASeguridadClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SIAWcfMELVATIASeguridadClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia RegistrarTransaccion(MELVATIA.Seguridad.Entidades.Interfaces.IEntidad iEntidad, int TipoTransaccion, string Operacion, MELVATIA.Seguridad.Entidades.Interfaces.IRecurso iRecurso, string entidadSerializada) {
            return base.Channel.RegistrarTransaccion(iEntidad, TipoTransaccion, Operacion, iRecurso, entidadSerializada);
        }
        
        public System.Threading.Tasks.Task<MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia> RegistrarTransaccionAsync(MELVATIA.Seguridad.Entidades.Interfaces.IEntidad iEntidad, int TipoTransaccion, string Operacion, MELVATIA.Seguridad.Entidades.Interfaces.IRecurso iRecurso, string entidadSerializada) {
            return base.Channel.RegistrarTransaccionAsync(iEntidad, TipoTransaccion, Operacion, iRecurso, entidadSerializada);
        }
        
        public MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia RegistrarError(MELVATIA.SIAP.Entidades.Interfaces.IMelvatiaError iError) {
            return base.Channel.RegistrarError(iError);
        }
        
        public System.Threading.Tasks.Task<MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia> RegistrarErrorAsync(MELVATIA.SIAP.Entidades.Interfaces.IMelvatiaError iError) {
            return base.Channel.RegistrarErrorAsync(iError);
        }
        
        public byte[] ConsultarUsuariosRoles(MELVATIA.Seguridad.Entidades.Interfaces.IUsuario iUsuario) {
            return base.Channel.ConsultarUsuariosRoles(iUsuario);
        }
        
        public System.Threading.Tasks.Task<byte[]> ConsultarUsuariosRolesAsync(MELVATIA.Seguridad.Entidades.Interfaces.IUsuario iUsuario) {
            return base.Channel.ConsultarUsuariosRolesAsync(iUsuario);
        }
        
        public byte[] ObtenerRecursosAutorizadosPorConsecutivo(MELVATIA.Seguridad.Entidades.Interfaces.ISistema iSistema, MELVATIA.Seguridad.Entidades.Interfaces.IRecurso iRecurso) {
            return base.Channel.ObtenerRecursosAutorizadosPorConsecutivo(iSistema, iRecurso);
        }
        
        public System.Threading.Tasks.Task<byte[]> ObtenerRecursosAutorizadosPorConsecutivoAsync(MELVATIA.Seguridad.Entidades.Interfaces.ISistema iSistema, MELVATIA.Seguridad.Entidades.Interfaces.IRecurso iRecurso) {
            return base.Channel.ObtenerRecursosAutorizadosPorConsecutivoAsync(iSistema, iRecurso);
        }
        
        public MELVATIA.Seguridad.Entidades.Interfaces.ISistema ObtenerSistema(MELVATIA.Seguridad.Entidades.Interfaces.ISistema Isistema) {
            return base.Channel.ObtenerSistema(Isistema);
        }
        
        public System.Threading.Tasks.Task<MELVATIA.Seguridad.Entidades.Interfaces.ISistema> ObtenerSistemaAsync(MELVATIA.Seguridad.Entidades.Interfaces.ISistema Isistema) {
            return base.Channel.ObtenerSistemaAsync(Isistema);
        }
        
        public string AdministrarAlertas(MELVATIA.Seguridad.Entidades.Interfaces.INotificacion Inotificacion) {
            return base.Channel.AdministrarAlertas(Inotificacion);
        }
        
        public System.Threading.Tasks.Task<string> AdministrarAlertasAsync(MELVATIA.Seguridad.Entidades.Interfaces.INotificacion Inotificacion) {
            return base.Channel.AdministrarAlertasAsync(Inotificacion);
        }
        
        public string AdministrarAlertasAnonimo(MELVATIA.Seguridad.Entidades.Interfaces.INotificacion Inotificacion) {
            return base.Channel.AdministrarAlertasAnonimo(Inotificacion);
        }
        
        public System.Threading.Tasks.Task<string> AdministrarAlertasAnonimoAsync(MELVATIA.Seguridad.Entidades.Interfaces.INotificacion Inotificacion) {
            return base.Channel.AdministrarAlertasAnonimoAsync(Inotificacion);
        }
    }
}
