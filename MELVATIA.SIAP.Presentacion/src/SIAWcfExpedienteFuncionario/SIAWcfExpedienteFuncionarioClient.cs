namespace MELVATIA.SIAP.Presentacion.SIAWcfExpedienteFuncionario {
    /// <summary>
    /// Representa el cliente WCF generado para utilizar el servicio 'SIAWcfExpedienteFuncionario'.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SIAWcfExpedienteFuncionarioClient : System.ServiceModel.ClientBase<MELVATIA.SIAP.Presentacion.SIAWcfExpedienteFuncionario.ISIAWcfExpedienteFuncionario>, MELVATIA.SIAP.Presentacion.SIAWcfExpedienteFuncionario.ISIAWcfExpedienteFuncionario {
        
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="SIAWcfExpedienteFuncionarioClient"/> utilizando el punto de conexión predeterminado.
        /// </summary>
        public SIAWcfExpedienteFuncionarioClient() {
        }
        
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="SIAWcfExpedienteFuncionarioClient"/> utilizando el punto de conexión especificado.
        /// </summary>
        /// <param name="endpointConfigurationName">Nombre del punto de conexión que se pretende tomar de un archivo de configuración</param>
        public SIAWcfExpedienteFuncionarioClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="SIAWcfExpedienteFuncionarioClient"/> utilizando el punto de conexión especificado.
        /// </summary>
        /// <param name="endpointConfigurationName">Nombre del punto de conexión que se pretende tomar de un archivo de configuración</param>
        /// <param name="remoteAddress">Dirección remota</param>
        public SIAWcfExpedienteFuncionarioClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="SIAWcfExpedienteFuncionarioClient"/> utilizando el punto de conexión especificado.
        /// </summary>
        /// <param name="endpointConfigurationName">Nombre del punto de conexión que se pretende tomar de un archivo de configuración</param>
        /// <param name="remoteAddress">Dirección remota</param>
        public SIAWcfExpedienteFuncionarioClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="SIAWcfExpedienteFuncionarioClient"/> utilizando el punto de conexión especificado.
        /// </summary>
        /// <param name="binding">Enlace que se va a usar para el punto de conexión</param>
        /// <param name="remoteAddress">Dirección remota del punto de conexión</param>
        public SIAWcfExpedienteFuncionarioClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public byte[] ConsultarDestinatariosActivos() {
            return base.Channel.ConsultarDestinatariosActivos();
        }
        
        public System.Threading.Tasks.Task<byte[]> ConsultarDestinatariosActivosAsync() {
            return base.Channel.ConsultarDestinatariosActivosAsync();
        }
        
        public byte[] ConsultarExpedientesFuncionariosDisponibles(string codigosExpedientes) {
            return base.Channel.ConsultarExpedientesFuncionariosDisponibles(codigosExpedientes);
        }
        
        public System.Threading.Tasks.Task<byte[]> ConsultarExpedientesFuncionariosDisponiblesAsync(string codigosExpedientes) {
            return base.Channel.ConsultarExpedientesFuncionariosDisponiblesAsync(codigosExpedientes);
        }
        
        public byte[] ConsultarFuncionariosACargo(object IexpFuncionario) {
            return base.Channel.ConsultarFuncionariosACargo(IexpFuncionario);
        }
        
        public System.Threading.Tasks.Task<byte[]> ConsultarFuncionariosACargoAsync(object IexpFuncionario) {
            return base.Channel.ConsultarFuncionariosACargoAsync(IexpFuncionario);
        }
        
        public byte[] ConsultarFuncionariosPorRoles(object IexpFuncionario) {
            return base.Channel.ConsultarFuncionariosPorRoles(IexpFuncionario);
        }
        
        public System.Threading.Tasks.Task<byte[]> ConsultarFuncionariosPorRolesAsync(object IexpFuncionario) {
            return base.Channel.ConsultarFuncionariosPorRolesAsync(IexpFuncionario);
        }
    }
}
