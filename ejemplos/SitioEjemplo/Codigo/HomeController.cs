using System.Web.Mvc;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.PresentacionMVC.Componentes;

namespace SitioEjemplo
{
    /// <summary>
    /// Controlador de ejemplo: la vista usa los ayudantes seguros; Fallar termina en la vista Error;
    /// CerrarSession (de la base) cierra la sesion.
    /// </summary>
    public class HomeController : MelvatiaControladorBase
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult Fallar()
        {
            throw new MelvatiaExcepcion(new MelvatiaMensaje { Codigo = TiposMensaje.Error, Descripcion = "No tiene permiso para generar el informe." });
        }
    }
}
