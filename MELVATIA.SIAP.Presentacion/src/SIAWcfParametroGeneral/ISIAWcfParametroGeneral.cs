namespace MELVATIA.SIAP.Presentacion.SIAWcfParametroGeneral {
    
    
    /// <summary>
    /// NOTA: al generar código para este proyecto, es posible que esté usando 'Web.config' en lugar de 'App.config' 
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SIAWcfParametroGeneral.ISIAWcfParametroGeneral")]
    public interface ISIAWcfParametroGeneral {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfParametroGeneral/ConsultarParametroGeneral", ReplyAction="http://tempuri.org/ISIAWcfParametroGeneral/ConsultarParametroGeneralResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(object), Action="http://tempuri.org/ISIAWcfParametroGeneral/ConsultarParametroGeneralIMensajeSiaF" +
            "ault", Name="anyType", Namespace="http://schemas.microsoft.com/2003/10/Serialization/")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaBitacora))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIACampoCodificado))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAModulo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAParametroGeneral))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADetalleCampoCodificado))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje.Tiposmensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Collections.Generic.List<MELVATIA.SIAP.Entidades.Interfaces.IParametroGeneral> ConsultarParametroGeneral(object IparametroGeneral);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfParametroGeneral/ConsultarParametroGeneral", ReplyAction="http://tempuri.org/ISIAWcfParametroGeneral/ConsultarParametroGeneralResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<MELVATIA.SIAP.Entidades.Interfaces.IParametroGeneral>> ConsultarParametroGeneralAsync(object IparametroGeneral);
    }
}
