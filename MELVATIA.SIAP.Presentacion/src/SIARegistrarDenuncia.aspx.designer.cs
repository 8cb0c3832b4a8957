namespace MELVATIA.SIAP.Presentacion
{
    public partial class SIARegistrarDenuncia
    {
        protected global::System.Web.UI.WebControls.HiddenField hdfGuid;
        protected global::System.Web.UI.WebControls.HiddenField hdfCodigoDenunciante;
        protected global::System.Web.UI.WebControls.HiddenField hdfMostrarLineamientos;
        protected global::System.Web.UI.WebControls.Label errDetalleDenunciaEditor;
        protected global::ASPNetSpell.SpellButton sbEdtDetalleDenuncia;
        protected global::MELVATIA.SIAP.Controles.Boton.SIABoton imbInstrucciones;
        protected global::System.Web.UI.WebControls.Label lblMensajeInstrucciones;
        protected global::System.Web.UI.WebControls.Label errReferenciaDenuncia;
        protected global::System.Web.UI.WebControls.HiddenField txtDetalleDenuncia;
        protected global::System.Web.UI.WebControls.Label errDetalleDenuncia;
        protected global::System.Web.UI.WebControls.Label errLugarIncidente;
        protected global::System.Web.UI.WebControls.Label errCorreoResolucion;
        protected global::System.Web.UI.WebControls.Label errTipoIdentificacion;
        protected global::System.Web.UI.WebControls.Label errIdentificacionDenunciante;
        protected global::System.Web.UI.WebControls.Label errNombreDenunciante;
        protected global::System.Web.UI.WebControls.Label errApellidosDenunciante;
        protected global::System.Web.UI.WebControls.Label errDireccion;
        protected global::System.Web.UI.WebControls.Label errCorreoDenunciante;
        protected global::System.Web.UI.WebControls.Label errTelefonoDenunciante;
        protected global::MELVATIA.SIAP.Controles.Boton.SIABoton imbCargarDocumentoDenunciaTab;
        protected global::MELVATIA.SIAP.Controles.Boton.SIABoton imbActualizarDocumentoDenunciaTab;
        protected global::System.Web.UI.WebControls.Label lblErrorDocsTab;
        protected global::System.Web.UI.WebControls.Label errCaptcha;
        protected global::System.Web.UI.WebControls.Label lblConfirmarGuardar;
        protected global::MELVATIA.SIAP.Controles.Boton.SIABoton imbCargarDocumentoDenuncia;
        protected global::MELVATIA.SIAP.Controles.Boton.SIABoton imbActualizarDocumentoDenuncia;
        protected global::System.Web.UI.WebControls.Label lblDocumentoDenunciaRequerido;
        protected global::System.Web.UI.WebControls.Label labelUbicacion;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtUbicacion;
        protected global::System.Web.UI.WebControls.Label lblNombreArchivo;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtNombre;
        protected global::System.Web.UI.WebControls.Label errCorreoNotificacionConfirmar;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtNumeroDocumento;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtDescripcionDocumento;
        protected global::System.Web.UI.WebControls.Label errDescripcionDocumento;
        protected global::System.Web.UI.WebControls.HiddenField hdfDocumentoValido;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile fuplArchivo;
        protected global::System.Web.UI.WebControls.Label lblUbicacionRequerido;
        protected global::System.Web.UI.WebControls.Label lblNombre;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtNombreDocumento;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtFormato;
        protected global::System.Web.UI.WebControls.Label errFormato;
        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox cbxEstadoDocumento;
    }
}
