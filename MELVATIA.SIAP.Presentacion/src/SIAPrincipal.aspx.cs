using System;
using MELVATIA.SIAP.Presentacion.Recursos;
using System.Web;

namespace MELVATIA.SIAP.Presentacion
{
    public partial class SIAPrincipal : System.Web.UI.Page
    {
        /// <summary>
        /// Evento inicial del formulario de la ventana principal
        /// </summary>
        /// <param name="sender">Objeto que desencadeno el evento</param>
        /// <param name="e">Información del evento</param>
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
