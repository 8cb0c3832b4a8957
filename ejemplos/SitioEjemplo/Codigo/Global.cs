/*
 * Registers one MVC route at application start: {controller}/{action}, defaulting to Home's Index
 * action.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace SitioEjemplo
{
    public class Global : HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.MapRoute("Predeterminada", "{controller}/{action}", new { controller = "Home", action = "Index" });
        }
    }
}
