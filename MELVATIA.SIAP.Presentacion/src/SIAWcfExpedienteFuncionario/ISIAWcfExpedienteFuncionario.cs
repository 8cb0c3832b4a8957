namespace MELVATIA.SIAP.Presentacion.SIAWcfExpedienteFuncionario {
    
    
    /// <summary>
    /// NOTA: al generar código para este proyecto, es posible que esté usando 'Web.config' en lugar de 'App.config' 
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SIAWcfExpedienteFuncionario.ISIAWcfExpedienteFuncionario")]
    public interface ISIAWcfExpedienteFuncionario {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfExpedienteFuncionario/ConsultarDestinatariosActivos", ReplyAction="http://tempuri.org/ISIAWcfExpedienteFuncionario/ConsultarDestinatariosActivosResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(object), Action="http://tempuri.org/ISIAWcfExpedienteFuncionario/ConsultarDestinatariosActivosIMensajeSiaFault", Name="anyType", Namespace="http://schemas.microsoft.com/2003/10/Serialization/")]
        byte[] ConsultarDestinatariosActivos();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfExpedienteFuncionario/ConsultarDestinatariosActivos", ReplyAction="http://tempuri.org/ISIAWcfExpedienteFuncionario/ConsultarDestinatariosActivosResponse" +
            "")]
        System.Threading.Tasks.Task<byte[]> ConsultarDestinatariosActivosAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfExpedienteFuncionario/ConsultarExpedientesFuncionariosDisponib" +
            "les", ReplyAction="http://tempuri.org/ISIAWcfExpedienteFuncionario/ConsultarExpedientesFuncionariosDisponiblesResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(object), Action="http://tempuri.org/ISIAWcfExpedienteFuncionario/ConsultarExpedientesFuncionariosDisponib" +
            "lesIMensajeSiaFault", Name="anyType", Namespace="http://schemas.microsoft.com/2003/10/Serialization/")]
        byte[] ConsultarExpedientesFuncionariosDisponibles(string codigosExpedientes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfExpedienteFuncionario/ConsultarExpedientesFuncionariosDisponib" +
            "les", ReplyAction="http://tempuri.org/ISIAWcfExpedienteFuncionario/ConsultarExpedientesFuncionariosDisponiblesResponse" +
            "")]
        System.Threading.Tasks.Task<byte[]> ConsultarExpedientesFuncionariosDisponiblesAsync(string codigosExpedientes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfExpedienteFuncionario/ConsultarFuncionariosACargo", ReplyAction="http://tempuri.org/ISIAWcfExpedienteFuncionario/ConsultarFuncionariosACargoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(object), Action="http://tempuri.org/ISIAWcfExpedienteFuncionario/ConsultarFuncionariosACargoIMensajeSiaFault", Name="anyType", Namespace="http://schemas.microsoft.com/2003/10/Serialization/")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaBitacora))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje.Tiposmensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAExpedienteFuncionario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADetalleCampoCodificado))]
        byte[] ConsultarFuncionariosACargo(object IexpFuncionario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfExpedienteFuncionario/ConsultarFuncionariosACargo", ReplyAction="http://tempuri.org/ISIAWcfExpedienteFuncionario/ConsultarFuncionariosACargoResponse")]
        System.Threading.Tasks.Task<byte[]> ConsultarFuncionariosACargoAsync(object IexpFuncionario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfExpedienteFuncionario/ConsultarFuncionariosPorRoles", ReplyAction="http://tempuri.org/ISIAWcfExpedienteFuncionario/ConsultarFuncionariosPorRolesRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(object), Action="http://tempuri.org/ISIAWcfExpedienteFuncionario/ConsultarFuncionariosPorRolesIMensaj" +
            "eSiaFault", Name="anyType", Namespace="http://schemas.microsoft.com/2003/10/Serialization/")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaBitacora))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje.Tiposmensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAExpedienteFuncionario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADetalleCampoCodificado))]
        byte[] ConsultarFuncionariosPorRoles(object IexpFuncionario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfExpedienteFuncionario/ConsultarFuncionariosPorRoles", ReplyAction="http://tempuri.org/ISIAWcfExpedienteFuncionario/ConsultarFuncionariosPorRolesRespons" +
            "e")]
        System.Threading.Tasks.Task<byte[]> ConsultarFuncionariosPorRolesAsync(object IexpFuncionario);
    }
}
