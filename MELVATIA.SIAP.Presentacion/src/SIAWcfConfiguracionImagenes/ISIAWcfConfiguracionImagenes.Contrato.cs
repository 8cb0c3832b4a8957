namespace MELVATIA.SIAP.Presentacion.SIAWcfConfiguracionImagenes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SIAWcfConfiguracionImagenes.ISIAWcfConfiguracionImagenes")]
    public partial interface ISIAWcfConfiguracionImagenes {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfConfiguracionImagenes/ObtenerConfiguracionImagenes", ReplyAction="http://tempuri.org/ISIAWcfConfiguracionImagenes/ObtenerConfiguracionImagenesRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(object), Action="http://tempuri.org/ISIAWcfConfiguracionImagenes/ObtenerConfiguracionImagenesIMensajeS" +
            "iaFault", Name="anyType", Namespace="http://schemas.microsoft.com/2003/10/Serialization/")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAConfiguracionImagen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje.Tiposmensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAFormatos))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaBitacora))]
        byte[] ObtenerConfiguracionImagenes(MELVATIA.SIAP.Entidades.Interfaces.IConfiguracionImagenes Iconfiguracion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfConfiguracionImagenes/ObtenerConfiguracionImagenes", ReplyAction="http://tempuri.org/ISIAWcfConfiguracionImagenes/ObtenerConfiguracionImagenesRespo" +
            "nse")]
        System.Threading.Tasks.Task<byte[]> ObtenerConfiguracionImagenesAsync(MELVATIA.SIAP.Entidades.Interfaces.IConfiguracionImagenes Iconfiguracion);
    }
}
