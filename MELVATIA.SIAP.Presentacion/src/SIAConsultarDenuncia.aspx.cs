/*
 * Fills in the master page's help link, system title and page heading on each load of the denuncia
 * lookup page, taking text from resource classes and an inherited title helper.
 */
using System;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using MELVATIA.SIAP.Entidades;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.ManejadorBitacora;
using System.Web.Services;


namespace MELVATIA.SIAP.Presentacion
{
    public class SIAConsultarDenuncia : MELVATIA.SIAP.Presentacion.Utilitarios.Pagina
    {
        protected global::System.Web.UI.WebControls.Label errNumeroDenuncia;

        protected global::System.Web.UI.WebControls.Label errCaptcha;

        /// <summary>
        /// Runs on every request, postbacks included, because it never checks IsPostBack.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            PaginaMaestra.UrlAyuda = Resources.RecursoAyuda.AyudaConsultaDenuncia;
            PaginaMaestra.NombreSistema = TituloPantallasDenuncias();
            PaginaMaestra.NombrePagina = Resources.RecursoEtiquetas.EtqConsultarDenuncia; 
        }
    }
}
