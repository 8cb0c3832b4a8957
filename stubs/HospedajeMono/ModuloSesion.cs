// Sustituye lo que IIS da y Mono no a los controladores Web API: la sesion
// (Mono guarda SetSessionStateBehavior y lo ignora), y que tras Response.End() Web API no escriba encima.
// Modulo "ModuloSesion" de system.web/httpModules.
using System;
using System.Reflection;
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
        private HttpContext contexto;
        private static readonly FieldInfo EncabezadosEnviados = typeof(HttpResponse).GetField("headers_sent", BindingFlags.NonPublic | BindingFlags.Instance);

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
            this.contexto = contexto;
            return Interno.BeginProcessRequest(contexto, retorno, estado);
        }

        public void EndProcessRequest(IAsyncResult resultado)
        {
            try
            {
                Interno.EndProcessRequest(resultado);
            }
            catch (HttpException) when ((bool)EncabezadosEnviados.GetValue(contexto.Response))
            {
                // La accion ya envio su respuesta (Flush + End). En IIS End la termina ahi; Mono a veces pierde
                // ese fin y Web API intenta poner la suya ("headers have already been sent") y su pagina de error.
            }
        }
    }
}
