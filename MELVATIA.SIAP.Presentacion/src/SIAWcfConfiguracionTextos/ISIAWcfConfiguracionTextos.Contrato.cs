namespace MELVATIA.SIAP.Presentacion.SIAWcfConfiguracionTextos {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SIAWcfConfiguracionTextos.ISIAWcfConfiguracionTextos")]
    public partial interface ISIAWcfConfiguracionTextos {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfConfiguracionTextos/ConsultarConfiguracionTexto", ReplyAction="http://tempuri.org/ISIAWcfConfiguracionTextos/ConsultarConfiguracionTextoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(object), Action="http://tempuri.org/ISIAWcfConfiguracionTextos/ConsultarConfiguracionTextoIMensajeSiaFault", Name="anyType", Namespace="http://schemas.microsoft.com/2003/10/Serialization/")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje.Tiposmensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAConfiguracionTexto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaBitacora))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Collections.Generic.List<MELVATIA.SIAP.Entidades.Interfaces.IConfiguracionTexto> ConsultarConfiguracionTexto(MELVATIA.SIAP.Entidades.Interfaces.IConfiguracionTexto IconfiguracionTexto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfConfiguracionTextos/ConsultarConfiguracionTexto", ReplyAction="http://tempuri.org/ISIAWcfConfiguracionTextos/ConsultarConfiguracionTextoResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<MELVATIA.SIAP.Entidades.Interfaces.IConfiguracionTexto>> ConsultarConfiguracionTextoAsync(MELVATIA.SIAP.Entidades.Interfaces.IConfiguracionTexto IconfiguracionTexto);
    }
}
