/*
 * Base controller that turns off request validation, records the current route as a
 * "/controller[/action]" resource path and stamps the signed-in user's name on a
 * container-supplied user before each action. Its static helpers decide whether a user may use a
 * dotted resource name. They fetch the user's authorized resource tree for the configured system
 * from the resource service and walk it one segment per level.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.Seguridad.Servicios.Proxies;

namespace MELVATIA.Seguridad.PresentacionMVC.Componentes
{
    [ValidateInput(false)] /*Para evitar el error codigo HTML detectado en campo */
    [MelvatiaManejoError]
    public class MelvatiaControladorBase : Controller
    {
        /// <summary>
        /// Static, so one value is shared by all controller instances and all requests in the
        /// application domain.
        /// </summary>
        private static string _nombreRecursoPadre;

        protected override void Execute(RequestContext requestContext)
        {
            // Set before base.Execute, which is where request validation would apply; together
            // with the class attribute it lets posted fields carry HTML.
            ValidateRequest = false;
            base.Execute(requestContext);
        }

        /// <summary>
        /// Creates a new wrapper around HttpContext.Current on every read, so it needs a thread
        /// that is serving a request.
        /// </summary>
        private static HttpContextBase httpContext
        {
            get
            {
                return new HttpContextWrapper(System.Web.HttpContext.Current);
            }
        }
        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var datosRuta = RouteTable.Routes.GetRouteData(httpContext);
            var urlHelper = new UrlHelper(new RequestContext(httpContext, datosRuta));
            var valoresRuta = urlHelper.RequestContext.RouteData.Values;
            var controller = valoresRuta["controller"].ToString();
            var action = valoresRuta["action"].ToString();
            if (_nombreRecursoPadre == controller)
            {
                base.OnActionExecuting(filterContext);
            }
            else
            {
                _nombreRecursoPadre = string.Format("/{0}", controller);
                // ToUpper makes the Index test case-insensitive. Example: controller Usuario with
                // action Editar gives "/Usuario/Editar", while action index gives "/Usuario".
                if (action.ToUpper() != "INDEX")
                {
                    _nombreRecursoPadre += string.Format("/{0}", action);
                }

                IUsuario usuario = ContenedorTipos.ObtenerInstancia<IUsuario>();
                usuario.IdentificacionUsuario = HttpContext.User.Identity.Name;
                base.OnActionExecuting(filterContext);
            }
        }

        private static List<IRecurso> ObtenerRecursosAutorizados(ISistema oSistema, IUsuario oUsuario)
        {
            List<IRecurso> recursos = new List<IRecurso>();
            // The system code travels on the user because the user is the only argument passed to
            // the service.
            oUsuario.CodigoSistema = oSistema.CodigoSistema.ToString();
            using (var proxy = new MelvatiaPxyRecurso())
            {
                recursos = proxy.ObtenerRecursosAutorizadosPorUsuarioRol(oUsuario).ToList();
            }

            return recursos;
        }

        /// <summary>
        /// Convert.ToInt32 gives 0 for a missing CodigoSistema setting and throws FormatException
        /// for non-numeric text, so this never returns null.
        /// </summary>
        private static int? ObtenerCodigoSistemaPorDefecto()
        {
            return Convert.ToInt32(ConfigurationManager.AppSettings["CodigoSistema"]);
        }

        public static Boolean ValidarRecurso(string nombreRecurso, string nombreUsuario)
        {
            // Only the exact, case-sensitive value "No" grants access without calling the service;
            // a missing or different value keeps validation on.
            if (ConfigurationManager.AppSettings["ValidarSeguridad"] != null &&ConfigurationManager.AppSettings["ValidarSeguridad"]== "No")
			{
				return true;
			}

            ISistema sistema = ContenedorTipos.ObtenerInstancia<ISistema>();
            sistema.CodigoSistema = ObtenerCodigoSistemaPorDefecto();
            IUsuario usuario = ContenedorTipos.ObtenerInstancia<IUsuario>();
            usuario.IdentificacionUsuario = nombreUsuario;
            List<IRecurso> recursos = ObtenerRecursosAutorizados(sistema, usuario);
            // "A.B.C" becomes three segments, and Existe matches each one against one level of the
            // tree.
            var recursoSepar = nombreRecurso.Split('.');
            return Existe(recursoSepar, recursos, 0);
        }

        public static bool ValidarRecurso(string nombreRecurso)
        {
            var nombreUsuario = System.Web.HttpContext.Current.User.Identity.Name;

            return ValidarRecurso(nombreRecurso, nombreUsuario);
        }

        /// <summary>
        /// Finds busqueda[i] by ConsecutivoRecurso at this level, then recurses into the first
        /// match's Recursos with i + 1, and returns true once every segment has matched. Example:
        /// ["A","B"] is true only if a top-level "A" has a child "B".
        /// </summary>
        private static bool Existe(string[] busqueda, IEnumerable<IRecurso> recursos, int i)
        {
            bool existe = false;
            var recursoEncontrado = recursos.FirstOrDefault(r => busqueda[i] == r.ConsecutivoRecurso);
            if (recursoEncontrado != null)
            {
                i = i + 1;
                existe = (i >= busqueda.Length || Existe(busqueda, recursoEncontrado.Recursos, i));
            }
            return existe;
        }

        /// <summary>
        /// Builds a tree from a flat list. Each entry whose RecursoPadre has recurso's
        /// CodigoRecurso gets its own children first and is then added to recurso.Recursos, which
        /// is created when null.
        /// </summary>
        private static void PoblarRecurso(IRecurso recurso, IEnumerable<IRecurso> recursos)
        {
            var recursosList = recursos as IList<IRecurso> ?? recursos.ToList();
            var subrecursos = recursosList.Where(x => x.RecursoPadre != null && x.RecursoPadre.CodigoRecurso == recurso.CodigoRecurso).ToList();
            if (recurso.Recursos == null)
                recurso.Recursos = new List<IRecurso>();
            foreach (var subrecurso in subrecursos)
            {
                PoblarRecurso(subrecurso, recursosList);
                recurso.Recursos.Add(subrecurso);
            }
        }

        public static string ObtenerUrlAplicacion()
        {
            var urlData = System.Web.HttpContext.Current.Request.ApplicationPath;
            // A root application reports "/", which becomes "" so that appending "/Home" gives
            // "/Home" and not "//Home"; "/App" is returned unchanged.
            return (urlData == "/") ? "" : urlData;
        }

        /// <summary>
        /// Método que cierra la session activa
        /// </summary>
        /// <returns>ActionResult</returns>
        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult CerrarSession()
        {
            // SignOut runs only for an authenticated user; the redirect to Home/Index happens
            // either way.
            if (HttpContext.User.Identity.IsAuthenticated)
                FormsAuthentication.SignOut();

            return RedirectToAction("Index", "Home");
        }

        public string ObtenerIdentificacionUsuario()
        {
            return System.Web.HttpContext.Current.User.Identity.Name;
        }
    }
}
