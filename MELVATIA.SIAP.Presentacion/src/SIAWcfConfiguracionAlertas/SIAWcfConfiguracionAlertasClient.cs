namespace MELVATIA.SIAP.Presentacion.SIAWcfConfiguracionAlertas {
    using MELVATIA.SIAP.Entidades.Interfaces;
    using System.Collections.Generic;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SIAWcfConfiguracionAlertasClient : System.ServiceModel.ClientBase<MELVATIA.SIAP.Presentacion.SIAWcfConfiguracionAlertas.ISIAWcfConfiguracionAlertas>, MELVATIA.SIAP.Presentacion.SIAWcfConfiguracionAlertas.ISIAWcfConfiguracionAlertas {
        
        public SIAWcfConfiguracionAlertasClient() {
        }
        
        public SIAWcfConfiguracionAlertasClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SIAWcfConfiguracionAlertasClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SIAWcfConfiguracionAlertasClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SIAWcfConfiguracionAlertasClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Collections.Generic.List<MELVATIA.SIAP.Entidades.Interfaces.IConfiguracionAlerta> ConsultarAlertasEnvioCorreo(MELVATIA.SIAP.Entidades.Interfaces.IConfiguracionAlerta Iconfiguracion) {
            return base.Channel.ConsultarAlertasEnvioCorreo(Iconfiguracion);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<MELVATIA.SIAP.Entidades.Interfaces.IConfiguracionAlerta>> ConsultarAlertasEnvioCorreoAsync(MELVATIA.SIAP.Entidades.Interfaces.IConfiguracionAlerta Iconfiguracion) {
            return base.Channel.ConsultarAlertasEnvioCorreoAsync(Iconfiguracion);
        }
    }
}
