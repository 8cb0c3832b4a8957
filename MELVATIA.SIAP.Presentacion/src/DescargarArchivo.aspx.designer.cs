namespace MELVATIA.SIAP.Presentacion
{
    public partial class DescargarArchivo
    {
        /// <summary>
        /// Control form1.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
