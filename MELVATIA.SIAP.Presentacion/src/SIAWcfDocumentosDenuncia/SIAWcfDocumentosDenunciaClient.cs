namespace MELVATIA.SIAP.Presentacion.SIAWcfDocumentosDenuncia {
    using MELVATIA.SIAP.Entidades.Interfaces;
    using System.Collections.Generic;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SIAWcfDocumentosDenunciaClient : System.ServiceModel.ClientBase<MELVATIA.SIAP.Presentacion.SIAWcfDocumentosDenuncia.ISIAWcfDocumentosDenuncia>, MELVATIA.SIAP.Presentacion.SIAWcfDocumentosDenuncia.ISIAWcfDocumentosDenuncia {
        
        public SIAWcfDocumentosDenunciaClient() {
        }
        
        public SIAWcfDocumentosDenunciaClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SIAWcfDocumentosDenunciaClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SIAWcfDocumentosDenunciaClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SIAWcfDocumentosDenunciaClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia ActualizarDocumento(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocumentoDenuncia) {
            return base.Channel.ActualizarDocumento(iDocumentoDenuncia);
        }
        
        public System.Threading.Tasks.Task<MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia> ActualizarDocumentoAsync(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocumentoDenuncia) {
            return base.Channel.ActualizarDocumentoAsync(iDocumentoDenuncia);
        }
        
        public MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia ActualizarIndActivo(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocumentoDenuncia) {
            return base.Channel.ActualizarIndActivo(iDocumentoDenuncia);
        }
        
        public System.Threading.Tasks.Task<MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia> ActualizarIndActivoAsync(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocumentoDenuncia) {
            return base.Channel.ActualizarIndActivoAsync(iDocumentoDenuncia);
        }
        
        public MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia EliminarDocumento(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocumentoDenuncia) {
            return base.Channel.EliminarDocumento(iDocumentoDenuncia);
        }
        
        public System.Threading.Tasks.Task<MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia> EliminarDocumentoAsync(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocumentoDenuncia) {
            return base.Channel.EliminarDocumentoAsync(iDocumentoDenuncia);
        }
        
        public MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia InsertarDocumento(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocumentoDenuncia) {
            return base.Channel.InsertarDocumento(iDocumentoDenuncia);
        }
        
        public System.Threading.Tasks.Task<MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia> InsertarDocumentoAsync(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocumentoDenuncia) {
            return base.Channel.InsertarDocumentoAsync(iDocumentoDenuncia);
        }
        
        public byte[] ConsultarDocsDenuncias(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocumentoDenuncia) {
            return base.Channel.ConsultarDocsDenuncias(iDocumentoDenuncia);
        }
        
        public System.Threading.Tasks.Task<byte[]> ConsultarDocsDenunciasAsync(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocumentoDenuncia) {
            return base.Channel.ConsultarDocsDenunciasAsync(iDocumentoDenuncia);
        }
        
        public byte[] ObtenerDocumentoDenuncia(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocumentoDenuncia) {
            return base.Channel.ObtenerDocumentoDenuncia(iDocumentoDenuncia);
        }
        
        public System.Threading.Tasks.Task<byte[]> ObtenerDocumentoDenunciaAsync(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocumentoDenuncia) {
            return base.Channel.ObtenerDocumentoDenunciaAsync(iDocumentoDenuncia);
        }
        
        public byte[] ObtenerDocumentosInformeDefecto(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocDenuncia) {
            return base.Channel.ObtenerDocumentosInformeDefecto(iDocDenuncia);
        }
        
        public System.Threading.Tasks.Task<byte[]> ObtenerDocumentosInformeDefectoAsync(MELVATIA.SIAP.Entidades.Interfaces.IDocumentoDenuncia iDocDenuncia) {
            return base.Channel.ObtenerDocumentosInformeDefectoAsync(iDocDenuncia);
        }
        
        public System.Collections.Generic.List<MELVATIA.SIAP.Entidades.Interfaces.IFormatos> ConsultarFormatosPapelTrabajo(MELVATIA.SIAP.Entidades.Interfaces.IFormatos IFormatos) {
            return base.Channel.ConsultarFormatosPapelTrabajo(IFormatos);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<MELVATIA.SIAP.Entidades.Interfaces.IFormatos>> ConsultarFormatosPapelTrabajoAsync(MELVATIA.SIAP.Entidades.Interfaces.IFormatos IFormatos) {
            return base.Channel.ConsultarFormatosPapelTrabajoAsync(IFormatos);
        }
    }
}
