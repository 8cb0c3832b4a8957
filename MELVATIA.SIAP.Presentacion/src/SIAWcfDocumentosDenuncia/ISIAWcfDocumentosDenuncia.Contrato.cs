namespace MELVATIA.SIAP.Presentacion.SIAWcfDocumentosDenuncia {
    using System;
    
    
    /// <summary>
    /// NOTA: al generar código para este proyecto, es posible que esté usando 'Web.config' en lugar de 'App.config' 
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SIAWcfDocumentosDenuncia.ISIAWcfDocumentosDenuncia")]
    public partial interface ISIAWcfDocumentosDenuncia {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDocumentosDenuncia/ActualizarDocumento", ReplyAction="http://tempuri.org/ISIAWcfDocumentosDenuncia/ActualizarDocumentoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(object), Action="http://tempuri.org/ISIAWcfDocumentosDenuncia/ActualizarDocumentoIMensajeSiaFault", Name="anyType", Namespace="http://schemas.microsoft.com/2003/10/Serialization/")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADocumentoDenuncia))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAFormatos))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje.Tiposmensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaBitacora))]
        MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia ActualizarDocumento(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocumentoDenuncia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDocumentosDenuncia/ActualizarDocumento", ReplyAction="http://tempuri.org/ISIAWcfDocumentosDenuncia/ActualizarDocumentoResponse")]
        System.Threading.Tasks.Task<MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia> ActualizarDocumentoAsync(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocumentoDenuncia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDocumentosDenuncia/ActualizarIndActivo", ReplyAction="http://tempuri.org/ISIAWcfDocumentosDenuncia/ActualizarIndActivoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(object), Action="http://tempuri.org/ISIAWcfDocumentosDenuncia/ActualizarIndActivoIMensajeSiaFault", Name="anyType", Namespace="http://schemas.microsoft.com/2003/10/Serialization/")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADocumentoDenuncia))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAFormatos))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje.Tiposmensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaBitacora))]
        MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia ActualizarIndActivo(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocumentoDenuncia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDocumentosDenuncia/ActualizarIndActivo", ReplyAction="http://tempuri.org/ISIAWcfDocumentosDenuncia/ActualizarIndActivoResponse")]
        System.Threading.Tasks.Task<MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia> ActualizarIndActivoAsync(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocumentoDenuncia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDocumentosDenuncia/EliminarDocumento", ReplyAction="http://tempuri.org/ISIAWcfDocumentosDenuncia/EliminarDocumentoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(object), Action="http://tempuri.org/ISIAWcfDocumentosDenuncia/EliminarDocumentoIMensajeSiaFault", Name="anyType", Namespace="http://schemas.microsoft.com/2003/10/Serialization/")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADocumentoDenuncia))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAFormatos))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje.Tiposmensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaBitacora))]
        MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia EliminarDocumento(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocumentoDenuncia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDocumentosDenuncia/EliminarDocumento", ReplyAction="http://tempuri.org/ISIAWcfDocumentosDenuncia/EliminarDocumentoResponse")]
        System.Threading.Tasks.Task<MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia> EliminarDocumentoAsync(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocumentoDenuncia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDocumentosDenuncia/InsertarDocumento", ReplyAction="http://tempuri.org/ISIAWcfDocumentosDenuncia/InsertarDocumentoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(object), Action="http://tempuri.org/ISIAWcfDocumentosDenuncia/InsertarDocumentoIMensajeSiaFault", Name="anyType", Namespace="http://schemas.microsoft.com/2003/10/Serialization/")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADocumentoDenuncia))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAFormatos))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje.Tiposmensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaBitacora))]
        MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia InsertarDocumento(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocumentoDenuncia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDocumentosDenuncia/InsertarDocumento", ReplyAction="http://tempuri.org/ISIAWcfDocumentosDenuncia/InsertarDocumentoResponse")]
        System.Threading.Tasks.Task<MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia> InsertarDocumentoAsync(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocumentoDenuncia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDocumentosDenuncia/ConsultarDocsDenuncias", ReplyAction="http://tempuri.org/ISIAWcfDocumentosDenuncia/ConsultarDocsDenunciasResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(object), Action="http://tempuri.org/ISIAWcfDocumentosDenuncia/ConsultarDocsDenunciasIMensajeSiaFault", Name="anyType", Namespace="http://schemas.microsoft.com/2003/10/Serialization/")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADocumentoDenuncia))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAFormatos))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje.Tiposmensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaBitacora))]
        byte[] ConsultarDocsDenuncias(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocumentoDenuncia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDocumentosDenuncia/ConsultarDocsDenuncias", ReplyAction="http://tempuri.org/ISIAWcfDocumentosDenuncia/ConsultarDocsDenunciasResponse")]
        System.Threading.Tasks.Task<byte[]> ConsultarDocsDenunciasAsync(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocumentoDenuncia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDocumentosDenuncia/ObtenerDocumentoDenuncia", ReplyAction="http://tempuri.org/ISIAWcfDocumentosDenuncia/ObtenerDocumentoDenunciaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(object), Action="http://tempuri.org/ISIAWcfDocumentosDenuncia/ObtenerDocumentoDenunciaIMensajeSiaFault", Name="anyType", Namespace="http://schemas.microsoft.com/2003/10/Serialization/")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADocumentoDenuncia))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAFormatos))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje.Tiposmensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaBitacora))]
        byte[] ObtenerDocumentoDenuncia(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocumentoDenuncia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDocumentosDenuncia/ObtenerDocumentoDenuncia", ReplyAction="http://tempuri.org/ISIAWcfDocumentosDenuncia/ObtenerDocumentoDenunciaResponse")]
        System.Threading.Tasks.Task<byte[]> ObtenerDocumentoDenunciaAsync(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocumentoDenuncia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDocumentosDenuncia/ObtenerDocumentosInformeDefecto", ReplyAction="http://tempuri.org/ISIAWcfDocumentosDenuncia/ObtenerDocumentosInformeDefectoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(object), Action="http://tempuri.org/ISIAWcfDocumentosDenuncia/ObtenerDocumentosInformeDefectoIMensajeSiaFault", Name="anyType", Namespace="http://schemas.microsoft.com/2003/10/Serialization/")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADocumentoDenuncia))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAFormatos))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje.Tiposmensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaBitacora))]
        byte[] ObtenerDocumentosInformeDefecto(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocDenuncia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDocumentosDenuncia/ObtenerDocumentosInformeDefecto", ReplyAction="http://tempuri.org/ISIAWcfDocumentosDenuncia/ObtenerDocumentosInformeDefectoResponse")]
        System.Threading.Tasks.Task<byte[]> ObtenerDocumentosInformeDefectoAsync(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocDenuncia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDocumentosDenuncia/ConsultarFormatosPapelTrabajo", ReplyAction="http://tempuri.org/ISIAWcfDocumentosDenuncia/ConsultarFormatosPapelTrabajoResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIADocumentoDenuncia))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAFormatos))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.SIAP.Entidades.SIAMensaje.Tiposmensaje))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MELVATIA.Seguridad.Entidades.MelvatiaBitacora))]
        System.Collections.Generic.List<MELVATIA.SIAP.Entidades.Interfaces.IFormatos> ConsultarFormatosPapelTrabajo(MELVATIA.SIAP.Entidades.Interfaces.IFormatos IFormatos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISIAWcfDocumentosDenuncia/ConsultarFormatosPapelTrabajo", ReplyAction="http://tempuri.org/ISIAWcfDocumentosDenuncia/ConsultarFormatosPapelTrabajoResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<MELVATIA.SIAP.Entidades.Interfaces.IFormatos>> ConsultarFormatosPapelTrabajoAsync(MELVATIA.SIAP.Entidades.Interfaces.IFormatos IFormatos);
    }
}
