/*
 * Configures the web application at startup and handles its request-wide events. Startup registers
 * a Web API route and stops the anti-forgery helper from adding an X-Frame-Options header.
 * Unhandled HTTP 500 and 404 errors are redirected to the error page, with the 404 case logged
 * first. After authorization, every request is given read-write session state. The other lifecycle
 * handlers are empty.
 */
using System;
using System.Web;
using System.Web.SessionState;
using MELVATIA.SIAP.Presentacion.Utilitarios;
using MELVATIA.SIAP.Presentacion.Recursos;
using MELVATIA.SIAP.Entidades;
using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.Seguridad.PresentacionMVC.Componentes;
using System.Web.Http;
using System.Web.Routing;


namespace MELVATIA.SIAP.Presentacion
{
    public class Global : System.Web.HttpApplication
    {

        protected void Application_Start(object sender, EventArgs e)
        {
            // A request such as "api/Usuarios/Consultar" maps to controller Usuarios and action
            // Consultar, and the id segment may be left out.
            RouteTable.Routes.MapHttpRoute(
            name: "DefaultApi",
            routeTemplate: "api/{controller}/{action}/{id}",
            defaults: new { id = RouteParameter.Optional }
);
            // This also applies to the tokens the master page writes with AntiForgery.GetHtml.
            System.Web.Helpers.AntiForgeryConfig.SuppressXFrameOptionsHeader = true;
        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {
            Exception exc = Server.GetLastError();
            // Only an HttpException with code 500 or 404 is handled here. Any other exception gets
            // no redirect, so ASP.NET's default error processing continues.
            if ((exc is HttpException) && (((HttpException)exc).GetHttpCode() == 500))
            {
                this.Response.Redirect("~/Error");
                return;
            }
            else if ((exc is HttpException) && (((HttpException)exc).GetHttpCode() == 404))
            {
                //Codigo para log
                Pagina.ControlarErrorWebService(exc, HttpContext.Current.Request.FilePath + HttpContext.Current.Request.PathInfo);
                // The errno=404 query lets the error page tell a missing resource apart from the
                // 500 case, which passes no parameter.
                this.Response.Redirect("~/Error?errno=404");
            }
        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }
        protected void Application_PostAuthorizeRequest()
        {
            // Required gives read-write session access to every handler, including Web API
            // controllers, which otherwise run without session state.
            System.Web.HttpContext.Current.SetSessionStateBehavior(SessionStateBehavior.Required);
        }
    }
}
