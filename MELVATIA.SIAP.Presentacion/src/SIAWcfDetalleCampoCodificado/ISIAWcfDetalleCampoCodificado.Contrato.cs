namespace MELVATIA.SIAP.Presentacion.SIAWcfDetalleCampoCodificado {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="SIAWcfDetalleCampoCodificado.ISIAWcfDetalleCampoCodificado")]
    public partial interface ISIAWcfDetalleCampoCodificado {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDetalleCampoCodificado/ConsultarDetallePorCampoCodificado", ReplyAction="http://tempuri.org/ISIAWcfDetalleCampoCodificado/ConsultarDetallePorCampoCodificadoRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(object), Action="http://tempuri.org/ISIAWcfDetalleCampoCodificado/ConsultarDetallePorCampoCodificado" +
            "IMensajeSiaFault", Name="anyType", Namespace="http://schemas.microsoft.com/2003/10/Serialization/")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIACampoCodificado))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADetalleCampoCodificado))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje.Tiposmensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaBitacora))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Collections.Generic.List<MELVATIA.SIAP.Entidades.Interfaces.IDetalleCampoCodificado> ConsultarDetallePorCampoCodificado(MELVATIA.SIAP.Entidades.Interfaces.IDetalleCampoCodificado Idetalle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDetalleCampoCodificado/ConsultarDetallePorCampoCodificado", ReplyAction="http://tempuri.org/ISIAWcfDetalleCampoCodificado/ConsultarDetallePorCampoCodificadoRespo" +
            "nse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<MELVATIA.SIAP.Entidades.Interfaces.IDetalleCampoCodificado>> ConsultarDetallePorCampoCodificadoAsync(MELVATIA.SIAP.Entidades.Interfaces.IDetalleCampoCodificado Idetalle);
    }
}
