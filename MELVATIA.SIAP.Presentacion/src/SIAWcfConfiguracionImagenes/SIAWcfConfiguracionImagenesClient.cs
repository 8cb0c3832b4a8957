namespace MELVATIA.SIAP.Presentacion.SIAWcfConfiguracionImagenes {
    using MELVATIA.SIAP.Entidades.Interfaces;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SIAWcfConfiguracionImagenesClient : System.ServiceModel.ClientBase<MELVATIA.SIAP.Presentacion.SIAWcfConfiguracionImagenes.ISIAWcfConfiguracionImagenes>, MELVATIA.SIAP.Presentacion.SIAWcfConfiguracionImagenes.ISIAWcfConfiguracionImagenes {
        
        public SIAWcfConfiguracionImagenesClient() {
        }
        
        public SIAWcfConfiguracionImagenesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SIAWcfConfiguracionImagenesClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SIAWcfConfiguracionImagenesClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SIAWcfConfiguracionImagenesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public byte[] ObtenerConfiguracionImagenes(MELVATIA.SIAP.Entidades.Interfaces.IConfiguracionImagenes Iconfiguracion) {
            return base.Channel.ObtenerConfiguracionImagenes(Iconfiguracion);
        }
        
        public System.Threading.Tasks.Task<byte[]> ObtenerConfiguracionImagenesAsync(MELVATIA.SIAP.Entidades.Interfaces.IConfiguracionImagenes Iconfiguracion) {
            return base.Channel.ObtenerConfiguracionImagenesAsync(Iconfiguracion);
        }
    }
}
