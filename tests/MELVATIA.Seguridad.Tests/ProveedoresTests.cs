/*
 * Hosts the authentication and user WCF services inside the test process, at the addresses the
 * client configuration already points to. The tests then drive the membership provider, password
 * change and recovery, and page access by user type against the services' seeded data. xUnit
 * creates the ServiciosSeguridad fixture once for each test class that declares it; the fixture
 * opens both hosts in its constructor and closes them when it is disposed. Each test instance
 * installs a fresh HttpContext.Current before it runs.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Threading;
using System.Web;
using MELVATIA.Seguridad.Autorizacion;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Enumerados;
using MELVATIA.Seguridad.Servicios;
using MELVATIA.Seguridad.Servicios.Interfaces;
using Microsoft.IdentityModel.Claims;
using Xunit;

namespace MELVATIA.Seguridad.Tests
{
    /// <summary>
    /// Levanta en el proceso los servicios de autenticacion y usuarios del sustituto (stubs/SeguridadServicios, datos de su semilla).
    /// </summary>
    public class ServiciosSeguridad : IDisposable
    {
        /// <summary>
        /// Every host opened by Levantar, kept so that Dispose can close them.
        /// </summary>
        private readonly List<ServiceHost> anfitriones = new List<ServiceHost>();

        public ServiciosSeguridad()
        {
            Levantar(typeof(MelvatiaWcfAutenticacion), typeof(IMelvatiaWcfAutenticacion));
            Levantar(typeof(MelvatiaWcfUsuario), typeof(IMelvatiaWcfUsuario));
        }

        private void Levantar(Type servicio, Type contrato)
        {
            // The address comes from the client endpoint whose contract equals the contract's full
            // name, so client proxies and host meet at the same URI; Single throws if there is no
            // such endpoint or more than one.
            ClientSection cliente = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            Uri direccion = cliente.Endpoints.Cast<ChannelEndpointElement>().Single(e => e.Contract == contrato.FullName).Address;
            ServiceHost anfitrion = new ServiceHost(servicio);
            // A basic HTTP endpoint for the contract, with the TiposContratoWcf behavior from
            // HospedajeMono attached before Open.
            anfitrion.AddServiceEndpoint(contrato, new BasicHttpBinding(), direccion).Behaviors.Add(new HospedajeMono.TiposContratoWcf());
            anfitrion.Open();
            anfitriones.Add(anfitrion);
        }

        public void Dispose()
        {
            anfitriones.ForEach(a => a.Close());
        }
    }

    public class ProveedoresTests : IClassFixture<ServiciosSeguridad>
    {
        /// <summary>
        /// An identity that is also its own claims principal: Identities holds this instance,
        /// Identity returns it, and IsInRole always answers false.
        /// </summary>
        private class Conectado : GenericIdentity, IClaimsIdentity, IClaimsPrincipal
        {
            public Conectado(string usuario) : base(usuario)
            {
                Identities.Add(this);
            }

            public ClaimCollection Claims { get; } = new ClaimCollection();
            public ClaimsIdentityCollection Identities { get; } = new ClaimsIdentityCollection();
            public IIdentity Identity { get { return this; } }
            public bool IsInRole(string rol) { return false; }
        }

        public ProveedoresTests()
        {
            // xUnit builds a new instance for each test, so every test starts with its own request
            // for Ingreso.aspx.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://sitio/Ingreso.aspx", ""), new HttpResponse(new StringWriter()));
        }

        [Fact]
        public void ValidateUserCompruebaLaClaveYNoAceptaUnUsuarioBloqueado()
        {
            ProveedorMembresia proveedor = new ProveedorMembresia();
            // The right password validates and a wrong one returns false, but a blocked user
            // throws instead of returning false.
            Assert.True(proveedor.ValidateUser("jsolis", "Clave2025"));
            Assert.False(proveedor.ValidateUser("jsolis", "Otra2025"));
            Assert.Throws<MelvatiaExcepcion>(() => proveedor.ValidateUser("pbloqueado", "Clave2025"));
        }

        [Fact]
        public void GetUserDaElUsuarioRegistradoYNuloSiNoExiste()
        {
            ProveedorMembresia proveedor = new ProveedorMembresia();
            Assert.Equal("jsolis@correo.example", proveedor.GetUser("jsolis", false).Email);
            // An unknown login yields null rather than an exception.
            Assert.Null(proveedor.GetUser("noexiste", false));
        }

        [Fact]
        public void ActualizaContraseñaGuardaLaClaveQueCumpleLaPolitica()
        {
            // Changing amora's password from Clave2025 to Nueva2026 leaves the key unblocked and
            // stores the encoded new value in the seeded list.
            IUsuario usuario = new ActualizarContraseña().ActualizaContraseña(new MelvatiaUsuario { IdentificacionUsuario = "amora" }, "Nueva2026", "Clave2025");
            Assert.False(usuario.IndClaveBloqueada);
            Assert.Equal(Datos.Codificar("Nueva2026"), Datos.Usuarios.Single(u => u.IdentificacionUsuario == "amora").Clave);
        }

        /// <summary>
        /// "Corta1" has 6 characters, below the minimum of 8, and "Demasiado2025larga" has 18,
        /// above the maximum of 12; "Clave2025" has 9, inside the bounds, so it fails only on
        /// vowels or on digits when that flag is off.
        /// </summary>
        [Theory]
        [InlineData("Corta1", true, true, "La clave debe tener al menos 8 caracteres.")]
        [InlineData("Demasiado2025larga", true, true, "La clave no puede tener más de 12 caracteres.")]
        [InlineData("Clave2025", false, true, "La clave no puede incluir vocales.")]
        [InlineData("Clave2025", true, false, "La clave no puede incluir números.")]
        public void ActualizaContraseñaRechazaLaClaveFueraDeLaPolitica(string clave, bool vocales, bool numeros, string mensaje)
        {
            // The policy object of seeded user lrojas is changed in place, so each row sets both
            // flags before the call.
            IParametrosAutenticacion politica = Datos.Usuarios.Single(u => u.IdentificacionUsuario == "lrojas").ParametrosSeguridad;
            politica.IndPermitirVocalesEnClave = vocales;
            politica.IndPermitirNumerosEnClave = numeros;
            MelvatiaExcepcion error = Assert.Throws<MelvatiaExcepcion>(() => new ActualizarContraseña().ActualizaContraseña(new MelvatiaUsuario { IdentificacionUsuario = "lrojas" }, clave, "Clave2025"));
            Assert.Equal(mensaje, error.Message);
        }

        [Theory]
        [InlineData("ssincorreo", TiposMensaje.Error_5028)]
        [InlineData("pbloqueado", TiposMensaje.Error_5029)]
        [InlineData("minactivo", TiposMensaje.Error_5036)]
        public void RecuperaContraseñaRechazaUsuarioSinCorreoBloqueadoOInactivo(string usuario, TiposMensaje codigo)
        {
            // Each user fails for a different reason, and the message must equal the text that
            // parseoErrorCodigo gives for the expected code.
            MelvatiaExcepcion error = Assert.Throws<MelvatiaExcepcion>(() => new RecuperarContraseña().RecuperaContraseña(new MelvatiaUsuario { IdentificacionUsuario = usuario }));
            Assert.Equal(new MelvatiaMensaje().parseoErrorCodigo(codigo), error.Message);
        }

        [Fact]
        public void AccesosPaginaTipoUsuarioRechazaUnTipoQueNoEstaEnLaLista()
        {
            IPrincipal anterior = Thread.CurrentPrincipal;
            // The principal is swapped for a signed-in jsolis and restored in finally, because
            // later code on this thread reads it.
            Thread.CurrentPrincipal = new Conectado("jsolis");
            try
            {
                // Type 1 passes without throwing; type 2 throws, and its message quotes
                // 'Funcionario'.
                MelvatiaAutorizacion.AccesosPaginaTipoUsuario(new List<EnumTipoUsuario> { (EnumTipoUsuario)1 });
                MelvatiaExcepcion error = Assert.Throws<MelvatiaExcepcion>(() => MelvatiaAutorizacion.AccesosPaginaTipoUsuario(new List<EnumTipoUsuario> { (EnumTipoUsuario)2 }));
                Assert.Contains("'Funcionario'", error.Message);
            }
            finally
            {
                Thread.CurrentPrincipal = anterior;
            }
        }
    }
}
