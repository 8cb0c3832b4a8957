namespace MELVATIA.SIAP.Presentacion.SIAWcfDetalleCampoCodificado {
    using MELVATIA.SIAP.Entidades.Interfaces;
    using System.Collections.Generic;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SIAWcfDetalleCampoCodificadoClient : System.ServiceModel.ClientBase<MELVATIA.SIAP.Presentacion.SIAWcfDetalleCampoCodificado.ISIAWcfDetalleCampoCodificado>, MELVATIA.SIAP.Presentacion.SIAWcfDetalleCampoCodificado.ISIAWcfDetalleCampoCodificado {
        
        public SIAWcfDetalleCampoCodificadoClient() {
        }
        
        public SIAWcfDetalleCampoCodificadoClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SIAWcfDetalleCampoCodificadoClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SIAWcfDetalleCampoCodificadoClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SIAWcfDetalleCampoCodificadoClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Collections.Generic.List<MELVATIA.SIAP.Entidades.Interfaces.IDetalleCampoCodificado> ConsultarDetallePorCampoCodificado(MELVATIA.SIAP.Entidades.Interfaces.IDetalleCampoCodificado Idetalle) {
            return base.Channel.ConsultarDetallePorCampoCodificado(Idetalle);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<MELVATIA.SIAP.Entidades.Interfaces.IDetalleCampoCodificado>> ConsultarDetallePorCampoCodificadoAsync(MELVATIA.SIAP.Entidades.Interfaces.IDetalleCampoCodificado Idetalle) {
            return base.Channel.ConsultarDetallePorCampoCodificadoAsync(Idetalle);
        }
    }
}
