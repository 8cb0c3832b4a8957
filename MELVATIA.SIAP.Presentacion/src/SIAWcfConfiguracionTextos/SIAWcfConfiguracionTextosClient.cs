namespace MELVATIA.SIAP.Presentacion.SIAWcfConfiguracionTextos {
    using MELVATIA.SIAP.Entidades.Interfaces;
    using System.Collections.Generic;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SIAWcfConfiguracionTextosClient : System.ServiceModel.ClientBase<MELVATIA.SIAP.Presentacion.SIAWcfConfiguracionTextos.ISIAWcfConfiguracionTextos>, MELVATIA.SIAP.Presentacion.SIAWcfConfiguracionTextos.ISIAWcfConfiguracionTextos {
        
        public SIAWcfConfiguracionTextosClient() {
        }
        
        public SIAWcfConfiguracionTextosClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SIAWcfConfiguracionTextosClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SIAWcfConfiguracionTextosClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SIAWcfConfiguracionTextosClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Collections.Generic.List<MELVATIA.SIAP.Entidades.Interfaces.IConfiguracionTexto> ConsultarConfiguracionTexto(MELVATIA.SIAP.Entidades.Interfaces.IConfiguracionTexto IconfiguracionTexto) {
            return base.Channel.ConsultarConfiguracionTexto(IconfiguracionTexto);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<MELVATIA.SIAP.Entidades.Interfaces.IConfiguracionTexto>> ConsultarConfiguracionTextoAsync(MELVATIA.SIAP.Entidades.Interfaces.IConfiguracionTexto IconfiguracionTexto) {
            return base.Channel.ConsultarConfiguracionTextoAsync(IconfiguracionTexto);
        }
    }
}
