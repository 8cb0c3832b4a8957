namespace MELVATIA.SIAP.Presentacion.SIAWcfParametroGeneral {
    /// <summary>
    /// Representa el cliente WCF generado para utilizar el servicio 'SIAWcfParametroGeneral'.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SIAWcfParametroGeneralClient : System.ServiceModel.ClientBase<MELVATIA.SIAP.Presentacion.SIAWcfParametroGeneral.ISIAWcfParametroGeneral>, MELVATIA.SIAP.Presentacion.SIAWcfParametroGeneral.ISIAWcfParametroGeneral {
        
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="SIAWcfParametroGeneralClient"/> utilizando el punto de conexión predeterminado.
        /// </summary>
        public SIAWcfParametroGeneralClient() {
        }
        
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="SIAWcfParametroGeneralClient"/> utilizando el punto de conexión especificado.
        /// </summary>
        /// <param name="endpointConfigurationName">Nombre del punto de conexión que se pretende tomar de un archivo de configuración</param>
        public SIAWcfParametroGeneralClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="SIAWcfParametroGeneralClient"/> utilizando el punto de conexión especificado.
        /// </summary>
        /// <param name="endpointConfigurationName">Nombre del punto de conexión que se pretende tomar de un archivo de configuración</param>
        /// <param name="remoteAddress">Dirección remota</param>
        public SIAWcfParametroGeneralClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="SIAWcfParametroGeneralClient"/> utilizando el punto de conexión especificado.
        /// </summary>
        /// <param name="endpointConfigurationName">Nombre del punto de conexión que se pretende tomar de un archivo de configuración</param>
        /// <param name="remoteAddress">Dirección remota</param>
        public SIAWcfParametroGeneralClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="SIAWcfParametroGeneralClient"/> utilizando el punto de conexión especificado.
        /// </summary>
        /// <param name="binding">Enlace que se va a usar para el punto de conexión</param>
        /// <param name="remoteAddress">Dirección remota del punto de conexión</param>
        public SIAWcfParametroGeneralClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Collections.Generic.List<MELVATIA.SIAP.Entidades.Interfaces.IParametroGeneral> ConsultarParametroGeneral(object IparametroGeneral) {
            return base.Channel.ConsultarParametroGeneral(IparametroGeneral);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<MELVATIA.SIAP.Entidades.Interfaces.IParametroGeneral>> ConsultarParametroGeneralAsync(object IparametroGeneral) {
            return base.Channel.ConsultarParametroGeneralAsync(IparametroGeneral);
        }
    }
}
