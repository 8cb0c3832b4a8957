/*
 * Tests for the log initializer, the query-string parameter carrier, WCF binding-name lookup,
 * controlled-exception detection and the MVC error filter. Several tests install a fake request as
 * HttpContext.Current through Contexto, because the code under test reads the ambient request and
 * principal instead of taking them as arguments. Tests that change shared settings lock
 * Configuracion.Bloqueo and put the setting back before they leave the lock.
 */
using System;
using System.IO;
using System.Security.Principal;
using System.ServiceModel;
using System.Threading;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.ManejadorBitacora;
using MELVATIA.Seguridad.PresentacionMVC.Componentes;
using MELVATIA.Seguridad.PresentacionMVC.Componentes.ControlErrores;
using MELVATIA.Seguridad.PresentacionMVC.Componentes.TransporteParametros;
using Microsoft.IdentityModel.Claims;
using Xunit;

namespace MELVATIA.Seguridad.Tests
{
    public class PresentacionYBitacoraTests
    {
        private static HttpContext Contexto(string consulta)
        {
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://sitio/Mensajes.aspx", consulta), new HttpResponse(new StringWriter()));
            return HttpContext.Current;
        }

        /// <summary>
        /// A GenericIdentity named "ana" that also implements IClaimsIdentity, so a test can attach
        /// a COD_USUARIO claim for Inicializar to read.
        /// </summary>
        private class Identidad : GenericIdentity, IClaimsIdentity
        {
            public Identidad() : base("ana")
            {
            }

            public ClaimCollection Claims { get; } = new ClaimCollection();
        }

        /// <summary>
        /// Empty controller, needed only because ControllerContext takes a controller instance.
        /// </summary>
        private class Controlador : Controller
        {
        }

        [Fact]
        public void InicializarLlenaLaBitacoraDesdeLaConfiguracion()
        {
            // When user code 7 is passed explicitly, the log takes it as is; the application,
            // entity and module values come from the test configuration.
            IEntidad entidad = MelvatiaManejadorBitacora.Inicializar(new MelvatiaUsuario(), false, "equipo-7", 7);
            Assert.Equal("SIAP", entidad.Bitacora.Aplicacion);
            Assert.Equal(3, entidad.Bitacora.Entidad);
            Assert.Equal("equipo-7", entidad.Bitacora.Maquina);
            Assert.Equal(7, entidad.Bitacora.Usuario);
            Assert.Equal("Denuncias", entidad.Bitacora.Modulo);
            // An argument that is not an entity gives null instead of a log.
            Assert.Null(MelvatiaManejadorBitacora.Inicializar("no es entidad"));
            // With no current request and no explicit user, the log's user falls back to 0.
            HttpContext.Current = null;
            Assert.Equal(0, MelvatiaManejadorBitacora.Inicializar(new MelvatiaUsuario(), false, "equipo-7").Bitacora.Usuario);
        }

        [Fact]
        public void InicializarTomaElUsuarioDelClaimDelUsuarioConectado()
        {
            Identidad identidad = new Identidad();
            identidad.Claims.Add(new Claim(Entidades.Utilitarios.ClaimTypes.COD_USUARIO, "15"));
            // Thread.CurrentPrincipal is shared by later code on this thread, so it is saved here
            // and restored in finally.
            IPrincipal anterior = Thread.CurrentPrincipal;
            // The chained assignment makes the same principal both the request user and the thread
            // principal.
            Thread.CurrentPrincipal = Contexto("").User = new GenericPrincipal(identidad, null);
            try
            {
                // Passing true makes Inicializar take the user from the claim, so the string "15"
                // becomes user 15.
                Assert.Equal(15, MelvatiaManejadorBitacora.Inicializar(new MelvatiaUsuario(), true, "equipo-7").Bitacora.Usuario);
            }
            finally
            {
                Thread.CurrentPrincipal = anterior;
            }
        }

        [Fact]
        public void TransporteParametrosArmaYLeeLaConsulta()
        {
            Contexto("accion=3&id=9");
            TransporteParametros leido = new TransporteParametros();
            // The parameterless constructor reads the current request set just above, so id=9
            // reads back as "9".
            Assert.Equal("9", leido["id"]);
            Assert.StartsWith("http://sitio/Mensajes.aspx", leido.Url);

            TransporteParametros armado = new TransporteParametros("Mensajes.aspx?x=1");
            armado["b"] = "a b";
            armado["a"] = "1";
            // Setting "a" twice keeps only the last value.
            armado["a"] = "2";
            // The expected URL keeps the existing x=1, appends a before b even though b was set
            // first, and encodes the space as +; GetParameters leaves the space unencoded and
            // omits x=1.
            Assert.Equal("Mensajes.aspx?x=1&a=2&b=a+b", armado.ObtenerUrl());
            Assert.Equal("a=2&b=a b", armado.GetParameters());
            // An unset key reads as null, checked here on each of the three carrier classes.
            Assert.Null(armado["c"]);
            Assert.Null(new PresentacionMVC.Componentes.TransporteParametros.TransporteParametros("Mensajes.aspx") { ["a"] = "1" }["c"]);
            Assert.Null(new MelvatiaTransporteParametros("Mensajes.aspx") { ["a"] = "1" }["c"]);
        }

        [Fact]
        public void ObtenerNombreBindingUsaElProtocoloDeCadaServicio()
        {
            lock (Configuracion.Bloqueo)
            {
                // The binding name is the protocol setting plus "Binding_" plus the contract name:
                // netTcp gives netTcpBinding_IWcfRol, while the profile-role service stays on
                // basicHttp.
                Configuracion.Fijar("IWcfRol_Protocolo", "netTcp");
                Assert.Equal("netTcpBinding_IWcfRol", MelvatiaUtilitario.ObtenerNombreBinding(MelvatiaUtilitario.SolvenorNombresServicio.WCFROL));
                Assert.Equal("basicHttpBinding_IWcfPerfilRol", MelvatiaUtilitario.ObtenerNombreBinding(MelvatiaUtilitario.SolvenorNombresServicio.WCFPERFIL_ROL));
                // Puts the protocol back to basicHttp for other tests.
                Configuracion.Fijar("IWcfRol_Protocolo", "basicHttp");
            }
        }

        [Fact]
        public void EsControladaReconoceElMarcadorComoElementoCompleto()
        {
            // The marker text comes first, followed by a comma, the type and the message.
            string controlado = AdministradorExcepciones.ObtenerMensajeControlado("Falta dato", "Error");
            Assert.Equal("Mensaje controlado, Error: Falta dato", controlado);
            Assert.True(AdministradorExcepciones.EsControlada(new Exception(controlado)));
            Assert.True(AdministradorExcepciones.EsControlada(new FaultException(controlado)));
            // These two exception types count as controlled whatever their message.
            Assert.True(AdministradorExcepciones.EsControlada(new MelvatiaExcepcion("x")));
            Assert.True(AdministradorExcepciones.EsControlada(new ApplicationException("x")));
            // The same words in a different arrangement are not recognised as the marker.
            Assert.False(AdministradorExcepciones.EsControlada(new Exception("Error: Mensaje controlado")));
        }

        [Fact]
        public void MelvatiaManejoErrorMuestraLaVistaErrorConElMensajeDeLaExcepcion()
        {
            HttpContextWrapper http = new HttpContextWrapper(Contexto(""));
            RouteData ruta = new RouteData();
            ruta.Values["controller"] = "Denuncias";
            ruta.Values["action"] = "Index";
            MelvatiaMensaje mensaje = new MelvatiaMensaje { Codigo = TiposMensaje.Error, Descripcion = "Sin permiso" };
            // The exception wraps a message whose Descripcion the filter is expected to show.
            ExceptionContext contexto = new ExceptionContext(new ControllerContext(http, ruta, new Controlador()), new MelvatiaExcepcion(mensaje));

            // The filter is expected to replace the result with the "Error" view, put the
            // exception's description in ViewData["Mensaje"], set status 500 and mark the
            // exception handled.
            new MelvatiaManejoError().OnException(contexto);

            ViewResult vista = Assert.IsType<ViewResult>(contexto.Result);
            Assert.Equal("Error", vista.ViewName);
            Assert.Equal("Sin permiso", vista.ViewData["Mensaje"]);
            Assert.Equal(500, http.Response.StatusCode);
            Assert.True(contexto.ExceptionHandled);
        }
    }
}
