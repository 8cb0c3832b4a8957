namespace MELVATIA.SIAP.Presentacion.SIAWcfDenuncias {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="SIAWcfDenuncias.ISIAWcfDenuncias")]
    public partial interface ISIAWcfDenuncias {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDenuncias/ConsultarDenuncia", ReplyAction="http://tempuri.org/ISIAWcfDenuncias/ConsultarDenunciaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(object), Action="http://tempuri.org/ISIAWcfDenuncias/ConsultarDenunciaIMensajeSiaFault", Name="anyType", Namespace="http://schemas.microsoft.com/2003/10/Serialization/")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaBitacora))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADenuncia))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAExpedienteFuncionario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIATipoDenuncia))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIATipoResolucion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADenunciante))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADetalleCampoCodificado))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje.Tiposmensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAEncargadoRevisionDenuncia))]
        byte[] ConsultarDenuncia(MELVATIA.SIAP.Entidades.Interfaces.IDenuncia iDenuncia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDenuncias/ConsultarDenuncia", ReplyAction="http://tempuri.org/ISIAWcfDenuncias/ConsultarDenunciaResponse")]
        System.Threading.Tasks.Task<byte[]> ConsultarDenunciaAsync(MELVATIA.SIAP.Entidades.Interfaces.IDenuncia iDenuncia);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISIAWcfDenuncias/FinalizarDenuncia", ReplyAction = "http://tempuri.org/ISIAWcfDenuncias/FinalizarDenunciaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(object), Action = "http://tempuri.org/ISIAWcfDenuncias/FinalizarDenunciaIMensajeSiaFault", Name = "anyType", Namespace = "http://schemas.microsoft.com/2003/10/Serialization/")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaBitacora))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADenuncia))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAExpedienteFuncionario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIATipoDenuncia))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIATipoResolucion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADenunciante))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADetalleCampoCodificado))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje.Tiposmensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAEncargadoRevisionDenuncia))]
        MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia FinalizarDenuncia(MELVATIA.SIAP.Entidades.Interfaces.IDenuncia iDenuncia);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISIAWcfDenuncias/FinalizarDenuncia", ReplyAction = "http://tempuri.org/ISIAWcfDenuncias/FinalizarDenunciaResponse")]
        System.Threading.Tasks.Task<MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia> FinalizarDenunciaAsync(MELVATIA.SIAP.Entidades.Interfaces.IDenuncia iDenuncia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDenuncias/ObtenerDatosInformeDefecto", ReplyAction="http://tempuri.org/ISIAWcfDenuncias/ObtenerDatosInformeDefectoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(object), Action="http://tempuri.org/ISIAWcfDenuncias/ObtenerDatosInformeDefectoIMensajeSiaFault", Name="anyType", Namespace="http://schemas.microsoft.com/2003/10/Serialization/")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaBitacora))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADenuncia))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAExpedienteFuncionario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIATipoDenuncia))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIATipoResolucion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADenunciante))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADetalleCampoCodificado))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje.Tiposmensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAEncargadoRevisionDenuncia))]
        byte[] ObtenerDatosInformeDefecto(MELVATIA.SIAP.Entidades.Interfaces.IDenuncia iDenuncia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDenuncias/ObtenerDatosInformeDefecto", ReplyAction="http://tempuri.org/ISIAWcfDenuncias/ObtenerDatosInformeDefectoResponse")]
        System.Threading.Tasks.Task<byte[]> ObtenerDatosInformeDefectoAsync(MELVATIA.SIAP.Entidades.Interfaces.IDenuncia iDenuncia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDenuncias/ConsultarDenunciante", ReplyAction="http://tempuri.org/ISIAWcfDenuncias/ConsultarDenuncianteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(object), Action="http://tempuri.org/ISIAWcfDenuncias/ConsultarDenuncianteIMensajeSiaFault", Name="anyType", Namespace="http://schemas.microsoft.com/2003/10/Serialization/")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaBitacora))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADenuncia))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAExpedienteFuncionario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIATipoDenuncia))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIATipoResolucion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADenunciante))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADetalleCampoCodificado))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje.Tiposmensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAEncargadoRevisionDenuncia))]
        byte[] ConsultarDenunciante(MELVATIA.SIAP.Entidades.Interfaces.IDenunciante iDenunciante);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDenuncias/ConsultarDenunciante", ReplyAction="http://tempuri.org/ISIAWcfDenuncias/ConsultarDenuncianteResponse")]
        System.Threading.Tasks.Task<byte[]> ConsultarDenuncianteAsync(MELVATIA.SIAP.Entidades.Interfaces.IDenunciante iDenunciante);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDenuncias/InsertarDenuncia", ReplyAction="http://tempuri.org/ISIAWcfDenuncias/InsertarDenunciaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(object), Action="http://tempuri.org/ISIAWcfDenuncias/InsertarDenunciaIMensajeSiaFault", Name="anyType", Namespace="http://schemas.microsoft.com/2003/10/Serialization/")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaBitacora))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADenuncia))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAExpedienteFuncionario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIATipoDenuncia))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIATipoResolucion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADenunciante))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADetalleCampoCodificado))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje.Tiposmensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAEncargadoRevisionDenuncia))]
        MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia InsertarDenuncia(MELVATIA.SIAP.Entidades.Interfaces.IDenuncia iDenuncia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDenuncias/InsertarDenuncia", ReplyAction="http://tempuri.org/ISIAWcfDenuncias/InsertarDenunciaResponse")]
        System.Threading.Tasks.Task<MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia> InsertarDenunciaAsync(MELVATIA.SIAP.Entidades.Interfaces.IDenuncia iDenuncia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDenuncias/ConsultarDenunciaNotificacion", ReplyAction="http://tempuri.org/ISIAWcfDenuncias/ConsultarDenunciaNotificacionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(object), Action="http://tempuri.org/ISIAWcfDenuncias/ConsultarDenunciaNotificacionIMensajeSiaFault", Name="anyType", Namespace="http://schemas.microsoft.com/2003/10/Serialization/")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaBitacora))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADenuncia))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAExpedienteFuncionario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIATipoDenuncia))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIATipoResolucion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADenunciante))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADetalleCampoCodificado))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje.Tiposmensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAEncargadoRevisionDenuncia))]
        byte[] ConsultarDenunciaNotificacion(MELVATIA.SIAP.Entidades.Interfaces.IDenuncia iDenuncia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDenuncias/ConsultarDenunciaNotificacion", ReplyAction="http://tempuri.org/ISIAWcfDenuncias/ConsultarDenunciaNotificacionResponse")]
        System.Threading.Tasks.Task<byte[]> ConsultarDenunciaNotificacionAsync(MELVATIA.SIAP.Entidades.Interfaces.IDenuncia iDenuncia);
    }
}
