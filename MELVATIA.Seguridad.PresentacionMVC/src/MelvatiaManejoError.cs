/*
 * Exception filter that turns any unhandled action error into the "Error" view with a
 * HandleErrorInfo model. A MelvatiaExcepcion that carries a message supplies its own text and
 * code. Any other error gets a container-made message with the Error code, and the request's log
 * data is filled in. The message code becomes the HTTP status, and its description goes to
 * ViewBag.Mensaje.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Mvc;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.ManejadorDependencias;

namespace MELVATIA.Seguridad.PresentacionMVC.Componentes
{
	public class MelvatiaManejoError : FilterAttribute, IExceptionFilter
	{
		public void OnException(ExceptionContext filterContext)
		{
			IMensaje mensaje = ContenedorTipos.ObtenerInstancia<IMensaje>();
			IEntidad entidad = ContenedorTipos.ObtenerInstancia<IEntidad>();
			if (filterContext.Exception is MelvatiaExcepcion && ((MelvatiaExcepcion)filterContext.Exception).Mensaje != null)
			{
				mensaje = ((MelvatiaExcepcion)filterContext.Exception).Mensaje;
			}
			else
			{
				// Only this fallback path fills the log record, on the entity just taken from the
				// container.
				InicializarBitacora(entidad);
				mensaje.Codigo = TiposMensaje.Error;
			}
			filterContext.Result = CreateActionResult(filterContext, mensaje);
			filterContext.ExceptionHandled = true;
			filterContext.HttpContext.Response.Clear();
            // The cast sends each TiposMensaje value as the numeric HTTP status, so those codes
            // have to be valid status numbers.
            filterContext.HttpContext.Response.StatusCode = (int)mensaje.Codigo;
			// Keeps IIS from replacing this error body with its own page for that status.
			filterContext.HttpContext.Response.TrySkipIisCustomErrors = true;
		}

		protected virtual ViewResult CreateActionResult(ExceptionContext filterContext, IMensaje mensaje)
		{
			var controllerContext =
				new ControllerContext(filterContext.RequestContext, filterContext.Controller);
			string controllerName = (string)filterContext.RouteData.Values["controller"];
            string actionName = (string)filterContext.RouteData.Values["action"];
            var informacionError = new HandleErrorInfo(filterContext.Exception, controllerName, actionName);
            
			var result = new ViewResult
			{
                ViewName = "Error", 
				ViewData = new ViewDataDictionary<HandleErrorInfo>(informacionError)
			};

			result.ViewBag.Mensaje = mensaje.Descripcion;
			return result;
		}

		private IEntidad InicializarBitacora(object oEntidad)
		{
            if (oEntidad == null || !(oEntidad is IEntidad))
			{
				return null;
			}
            IEntidad entidad = (IEntidad)oEntidad;
            if (entidad.Bitacora == null)
			{
				entidad.Bitacora = ContenedorTipos.ObtenerInstancia<IBitacora>();
			}
            // A missing setting falls back to a fixed default; Modulo below works the same way.
            entidad.Bitacora.Aplicacion = ConfigurationManager.AppSettings["CodigoSistema"] ?? "SOLVENOR-Seguridad";
			if (HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"] != null)
			{
                // Behind a proxy the header can list several comma-separated addresses, and only
                // the first one, the originating client, is kept.
                entidad.Bitacora.Maquina = HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"].Split(new[] { ',' })[0];
			}
			else
			{
                entidad.Bitacora.Maquina = HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];
			}
            entidad.Bitacora.Modulo = ConfigurationManager.AppSettings["Modulo"] ?? "Modulo de Seguridad";
            return entidad;
		}
		
	}
}
