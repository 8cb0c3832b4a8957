namespace MELVATIA.SIAP.Presentacion.SIAWcfDenuncias {
    using MELVATIA.SIAP.Entidades.Interfaces;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SIAWcfDenunciasClient : System.ServiceModel.ClientBase<MELVATIA.SIAP.Presentacion.SIAWcfDenuncias.ISIAWcfDenuncias>, MELVATIA.SIAP.Presentacion.SIAWcfDenuncias.ISIAWcfDenuncias {
        
        public SIAWcfDenunciasClient() {
        }
        
        public SIAWcfDenunciasClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SIAWcfDenunciasClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SIAWcfDenunciasClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SIAWcfDenunciasClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public byte[] ConsultarDenuncia(MELVATIA.SIAP.Entidades.Interfaces.IDenuncia iDenuncia) {
            return base.Channel.ConsultarDenuncia(iDenuncia);
        }
        
        public System.Threading.Tasks.Task<byte[]> ConsultarDenunciaAsync(MELVATIA.SIAP.Entidades.Interfaces.IDenuncia iDenuncia) {
            return base.Channel.ConsultarDenunciaAsync(iDenuncia);
        }
        
        public MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia FinalizarDenuncia(MELVATIA.SIAP.Entidades.Interfaces.IDenuncia iDenuncia) {
            return base.Channel.FinalizarDenuncia(iDenuncia);
        }
        
        public System.Threading.Tasks.Task<MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia> FinalizarDenunciaAsync(MELVATIA.SIAP.Entidades.Interfaces.IDenuncia iDenuncia) {
            return base.Channel.FinalizarDenunciaAsync(iDenuncia);
        }
        
        public byte[] ObtenerDatosInformeDefecto(MELVATIA.SIAP.Entidades.Interfaces.IDenuncia iDenuncia) {
            return base.Channel.ObtenerDatosInformeDefecto(iDenuncia);
        }
        
        public System.Threading.Tasks.Task<byte[]> ObtenerDatosInformeDefectoAsync(MELVATIA.SIAP.Entidades.Interfaces.IDenuncia iDenuncia) {
            return base.Channel.ObtenerDatosInformeDefectoAsync(iDenuncia);
        }
        
        public byte[] ConsultarDenunciante(MELVATIA.SIAP.Entidades.Interfaces.IDenunciante iDenunciante) {
            return base.Channel.ConsultarDenunciante(iDenunciante);
        }
        
        public System.Threading.Tasks.Task<byte[]> ConsultarDenuncianteAsync(MELVATIA.SIAP.Entidades.Interfaces.IDenunciante iDenunciante) {
            return base.Channel.ConsultarDenuncianteAsync(iDenunciante);
        }
        
        public MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia InsertarDenuncia(MELVATIA.SIAP.Entidades.Interfaces.IDenuncia iDenuncia) {
            return base.Channel.InsertarDenuncia(iDenuncia);
        }
        
        public System.Threading.Tasks.Task<MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia> InsertarDenunciaAsync(MELVATIA.SIAP.Entidades.Interfaces.IDenuncia iDenuncia) {
            return base.Channel.InsertarDenunciaAsync(iDenuncia);
        }
        
        public byte[] ConsultarDenunciaNotificacion(MELVATIA.SIAP.Entidades.Interfaces.IDenuncia iDenuncia) {
            return base.Channel.ConsultarDenunciaNotificacion(iDenuncia);
        }
        
        public System.Threading.Tasks.Task<byte[]> ConsultarDenunciaNotificacionAsync(MELVATIA.SIAP.Entidades.Interfaces.IDenuncia iDenuncia) {
            return base.Channel.ConsultarDenunciaNotificacionAsync(iDenuncia);
        }
    }
}
