// Sustituye lo que IIS da y Mono no a los controladores Web API: la sesion
// (Mono guarda SetSessionStateBehavior y lo ignora). Modulo "ModuloSesion" de system.web/httpModules.
using System;
using System.Web;
using System.Web.Http.WebHost;
using System.Web.SessionState;

namespace HospedajeMono
{
    public class ModuloSesion : IHttpModule
    {
        public void Init(HttpApplication aplicacion)
        {
            aplicacion.PostMapRequestHandler += delegate
            {
                HttpControllerHandler manejador = aplicacion.Context.Handler as HttpControllerHandler;
                if (manejador != null)
                    aplicacion.Context.Handler = new ManejadorConSesion { Interno = manejador };
            };
        }

        public void Dispose()
        {
        }
    }

    public class ManejadorConSesion : IHttpAsyncHandler, IRequiresSessionState
    {
        public IHttpAsyncHandler Interno;

        public bool IsReusable
        {
            get { return false; }
        }

        public void ProcessRequest(HttpContext contexto)
        {
            ((IHttpHandler)Interno).ProcessRequest(contexto);
        }

        public IAsyncResult BeginProcessRequest(HttpContext contexto, AsyncCallback retorno, object estado)
        {
            return Interno.BeginProcessRequest(contexto, retorno, estado);
        }

        public void EndProcessRequest(IAsyncResult resultado)
        {
            Interno.EndProcessRequest(resultado);
        }
    }
}
