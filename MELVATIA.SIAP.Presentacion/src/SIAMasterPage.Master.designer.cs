namespace MELVATIA.SIAP.Presentacion
{
    public partial class SIAMasterPage
    {
        protected global::System.Web.UI.WebControls.Literal ltrTituloMaster;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;
        protected global::System.Web.UI.WebControls.Label lblFechaHora;
        protected global::System.Web.UI.WebControls.Label lblSistema;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl __RequestValidacionToken;
        protected global::System.Web.UI.ScriptManager scriptManager;
        protected global::System.Web.UI.WebControls.HiddenField hdfUrlAyuda;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder MainContentPlaceHolder;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divEtiquetas;
        protected global::System.Web.UI.WebControls.HiddenField hdfRequerido;
        protected global::System.Web.UI.WebControls.HiddenField hdfIncorrecto;
        protected global::System.Web.UI.WebControls.HiddenField hdfTooltipIncorrecto;
        protected global::System.Web.UI.WebControls.HiddenField hdfEtqRequerido;
        protected global::System.Web.UI.WebControls.HiddenField hdfEtqIncorrecto;
        protected global::System.Web.UI.WebControls.HiddenField hdfEtqFormatoFechasIncorrecto;
        protected global::System.Web.UI.WebControls.HiddenField hdfEtqDatoRequerido;
        protected global::System.Web.UI.WebControls.HiddenField hdfEtqFormatoNoPermitido;
        protected global::System.Web.UI.WebControls.HiddenField hdfEtqTamanoMaximo;
        protected global::System.Web.UI.WebControls.HiddenField hdfEtqMB;
        protected global::System.Web.UI.WebControls.HiddenField hdfEtqNoCaracteresEspeciales;
        protected global::System.Web.UI.WebControls.HiddenField hdfEtqMinimosRequeridos;
        protected global::System.Web.UI.WebControls.HiddenField hdfEtqIdentificacion;
        protected global::System.Web.UI.WebControls.HiddenField hdfEtqNombre;
        protected global::System.Web.UI.WebControls.HiddenField hdfEtqEliminar;
        protected global::System.Web.UI.WebControls.HiddenField hdfErrorGenerico;
        protected global::System.Web.UI.WebControls.HiddenField hdfMensajeControlado;
        protected global::System.Web.UI.WebControls.HiddenField hdfErrorCaracteresInvalidos;
        protected global::System.Web.UI.WebControls.HiddenField hdfErrorNoConectadoInternet;
        protected global::System.Web.UI.WebControls.HiddenField hdfErrorNoConexionServidor;
        protected global::System.Web.UI.WebControls.HiddenField hdfErrorTiempoExcedido;
        protected global::System.Web.UI.WebControls.HiddenField hdfMaximoTamanoPermitidoConfig;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ScriptContent;
    }
}
