namespace MELVATIA.SIAP.Presentacion.SIAWcfConfiguracionAlertas {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SIAWcfConfiguracionAlertas.ISIAWcfConfiguracionAlertas")]
    public partial interface ISIAWcfConfiguracionAlertas {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfConfiguracionAlertas/ConsultarAlertasEnvioCorreo", ReplyAction="http://tempuri.org/ISIAWcfConfiguracionAlertas/ConsultarAlertasEnvioCorreoRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(object), Action="http://tempuri.org/ISIAWcfConfiguracionAlertas/ConsultarAlertasEnvioCorreoIMensajeSia" +
            "Fault", Name="anyType", Namespace="http://schemas.microsoft.com/2003/10/Serialization/")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaBitacora))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje.Tiposmensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAConfiguracionAlerta))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADetalleCampoCodificado))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIACampoCodificado))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAExpedienteFuncionario))]
        System.Collections.Generic.List<MELVATIA.SIAP.Entidades.Interfaces.IConfiguracionAlerta> ConsultarAlertasEnvioCorreo(MELVATIA.SIAP.Entidades.Interfaces.IConfiguracionAlerta Iconfiguracion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfConfiguracionAlertas/ConsultarAlertasEnvioCorreo", ReplyAction="http://tempuri.org/ISIAWcfConfiguracionAlertas/ConsultarAlertasEnvioCorreoRespo" +
            "nse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<MELVATIA.SIAP.Entidades.Interfaces.IConfiguracionAlerta>> ConsultarAlertasEnvioCorreoAsync(MELVATIA.SIAP.Entidades.Interfaces.IConfiguracionAlerta Iconfiguracion);
    }
}
