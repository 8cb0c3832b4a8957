/*
 * Covers resource authorization against a fake resource service, the ValidarSeguridad switch, the
 * example web site over HTTP, the configuration section read from a temporary file, OCSP status
 * checks, and user lookup from a digital certificate. ServicioRecursos is hosted at the address
 * the client configuration names for IMelvatiaWcfRecurso and records the user it is asked about.
 * Autoridad builds a test certificate authority and an OCSP responder once, on first use, and each
 * test issues certificates with distinct serial numbers because the responder looks statuses up by
 * serial. Tests that change shared settings hold Configuracion.Bloqueo and restore the values
 * before releasing it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Threading.Tasks;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.PresentacionMVC.Componentes;
using MELVATIA.Seguridad.Servicios.Interfaces;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Ocsp;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Xunit;
using X509Certificate2 = System.Security.Cryptography.X509Certificates.X509Certificate2;

namespace MELVATIA.Seguridad.Tests
{
    /// <summary>
    /// Shares the ServiciosSeguridad fixture so the authentication and user services are up while
    /// these tests run.
    /// </summary>
    public class WebSeguridadTests : IClassFixture<ServiciosSeguridad>
    {
        /// <summary>
        /// Single instance mode is required to host a ready-made object, and it lets the test read
        /// Recibido from that same object afterwards.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        private class ServicioRecursos : IMelvatiaWcfRecurso
        {
            /// <summary>
            /// The last user passed to ObtenerRecursosAutorizadosPorUsuarioRol, as deserialized on
            /// the service side.
            /// </summary>
            public IUsuario Recibido;

            private static MelvatiaRecurso Recurso(string consecutivo, params MelvatiaRecurso[] hijos)
            {
                return new MelvatiaRecurso { ConsecutivoRecurso = consecutivo, Recursos = hijos.Cast<IRecurso>().ToList() };
            }

            public List<IRecurso> ObtenerRecursosAutorizadosPorUsuarioRol(IUsuario Iusuario)
            {
                Recibido = Iusuario;
                // The returned tree has A holding B, B holding C, and a separate C at the top
                // level; the paths given to ValidarRecurso are checked against this shape.
                return new List<IRecurso> { Recurso("A", Recurso("B", Recurso("C"))), Recurso("C") };
            }

            /// <summary>
            /// These tests use only ObtenerRecursosAutorizadosPorUsuarioRol; every other operation
            /// throws NotSupportedException.
            /// </summary>
            public IMensaje Actualizar(IRecurso r) { throw new NotSupportedException(); }
            public IMensaje Agregar(IRecurso r) { throw new NotSupportedException(); }
            public IEnumerable<IRecurso> Consultar(IRecurso r) { throw new NotSupportedException(); }
            public object ConsultarZip(IRecurso r) { throw new NotSupportedException(); }
            public IEnumerable<IRecurso> ObtenerNoAutorizadosPorUsuario(ISistema s, IUsuario u, IValorCatalogo t) { throw new NotSupportedException(); }
            public List<IRecurso> ObtenerAutorizadosPorUsuario(ISistema s, IUsuario u, IValorCatalogo t) { throw new NotSupportedException(); }
            public List<IRecurso> ObtenerAutorizadosPorUsuarioSimplificado(ISistema s, IUsuario u, IValorCatalogo t) { throw new NotSupportedException(); }
            public IEnumerable<IRecurso> ObtenerPorPerfilYTipoRecurso(IPerfil p) { throw new NotSupportedException(); }
            public IEnumerable<IRecurso> ObtenerPorPerfilYTipoRecursoSimplificado(IPerfil p) { throw new NotSupportedException(); }
            public IEnumerable<IRecurso> ObtenerPorPerfil(IPerfil p) { throw new NotSupportedException(); }
            public IRecurso Obtener(IRecurso r) { throw new NotSupportedException(); }
            public IEnumerable<IRecurso> ObtenerAutorizadosPorUsuarioRecurso(IUsuario u, IRecurso r) { throw new NotSupportedException(); }
            public IMensaje ActualizarOrdenRecurso(IRecurso r) { throw new NotSupportedException(); }
            public IMensaje EliminarRecurso(IRecurso r) { throw new NotSupportedException(); }
            public IMensaje DesactivarRecursos(IRecurso r) { throw new NotSupportedException(); }
            public IMensaje CopiarRecurso(IRecurso r) { throw new NotSupportedException(); }
            public IEnumerable<IRecurso> ConsultarNoAsociadosPorPerfil(IPerfil p) { throw new NotSupportedException(); }
            public object ConsultarNoAsociadosPorPerfilZip(IPerfil p) { throw new NotSupportedException(); }
            public IEnumerable<IRecursoPerfil> ConsultarRecursosAsociadosPerfil(IRecursoPerfil r) { throw new NotSupportedException(); }
            public IEnumerable<IRecurso> ObtenerAutorizadosPorConsecutivo(ISistema s, IRecurso r) { throw new NotSupportedException(); }
            public object ObtenerRecursosSeleccionadosPerfil(IPerfil p) { throw new NotSupportedException(); }
        }

        [Fact]
        public void ValidarRecursoRecorreElArbolDeRecursosNivelPorNivel()
        {
            ClientSection cliente = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            // The fake is hosted at the address whose contract name ends in IMelvatiaWcfRecurso,
            // which is where the client proxy will call.
            Uri direccion = cliente.Endpoints.Cast<ChannelEndpointElement>().Single(e => e.Contract.EndsWith("IMelvatiaWcfRecurso")).Address;
            ServicioRecursos servicio = new ServicioRecursos();
            ServiceHost anfitrion = new ServiceHost(servicio);
            anfitrion.AddServiceEndpoint(typeof(IMelvatiaWcfRecurso), new BasicHttpBinding(), direccion).Behaviors.Add(new HospedajeMono.TiposContratoWcf());
            anfitrion.Open();
            lock (Configuracion.Bloqueo)
            {
                // CodigoSistema "1" is carried into the user sent to the service, as checked after
                // the lock.
                Configuracion.Fijar("CodigoSistema", "1");
                try
                {
                    // Tracing the tree: "A.B.C" and "A.B" follow A, then B under A, then C under
                    // B. "A.C" fails because the top-level C is not a child of A, and "B" fails
                    // because B exists only under A.
                    Assert.True(MelvatiaControladorBase.ValidarRecurso("A.B.C", "ana"));
                    Assert.True(MelvatiaControladorBase.ValidarRecurso("A.B", "ana"));
                    Assert.False(MelvatiaControladorBase.ValidarRecurso("A.C", "ana"));
                    Assert.False(MelvatiaControladorBase.ValidarRecurso("B", "ana"));
                }
                finally
                {
                    // Restores the system code and closes the host even when an assertion fails.
                    Configuracion.Fijar("CodigoSistema", "SIAP");
                    anfitrion.Close();
                }
            }
            // Recibido is read after the host is closed; it holds the user from the last call.
            Assert.Equal("ana", servicio.Recibido.IdentificacionUsuario);
            Assert.Equal("1", servicio.Recibido.CodigoSistema);
        }

        [Fact]
        public void ValidarRecursoConValidarSeguridadNoAutorizaSinConsultar()
        {
            lock (Configuracion.Bloqueo)
            {
                // With ValidarSeguridad set to "No", any path is accepted; no resource host is
                // open in this test, so the result cannot come from the service.
                Configuracion.Fijar("ValidarSeguridad", "No");
                try
                {
                    Assert.True(MelvatiaControladorBase.ValidarRecurso("Cualquiera.Recurso", "ana"));
                }
                finally
                {
                    Configuracion.Fijar("ValidarSeguridad", "Si");
                }
            }
        }

        /// <summary>
        /// Cliente del sitio de ejemplo (./iniciar.sh) con la sesion del usuario dado.
        /// </summary>
        private static HttpClient ClienteEjemplo(string usuario)
        {
            // The cookie container keeps the session cookie from the login between requests, and
            // turning off automatic redirects lets tests see a 302 and its Location.
            HttpClient cliente = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false }) { BaseAddress = new Uri(ConfigurationManager.AppSettings["UrlEjemplo"]) };
            // Logs in through Ingresar.aspx with the user name and a return page; the response is
            // ignored, and Wait blocks until the session cookie has been stored.
            cliente.GetAsync("Ingresar.aspx?usuario=" + usuario + "&UrlAplicacion=Mensajes.aspx").Wait();
            return cliente;
        }

        [Fact]
        public void AyudantesSegurosMuestranSoloLoConcedidoACadaUsuario()
        {
            // Each user gets a separate client and session, so the same page is rendered once for
            // each user.
            string amora = ClienteEjemplo("amora").GetStringAsync("Home/Index").Result;
            string jsolis = ClienteEjemplo("jsolis").GetStringAsync("Home/Index").Result;
            // amora's page contains both the label and the named input for the report action,
            // while jsolis's page has the register action and no trace of the report control; the
            // last check rejects a rendered exception appearing in place of a control.
            Assert.Contains("<label for=\"SIAImbGenerarInformeDenuncia\">", amora);
            Assert.Contains("name=\"SIAImbGenerarInformeDenuncia\"", amora);
            Assert.Contains("<label for=\"SIAImbRegistrarDenuncia\">", jsolis);
            Assert.DoesNotContain("SIAImbGenerarInformeDenuncia\"", jsolis);
            Assert.DoesNotContain("<span><span>MelvatiaExcepcion", jsolis);
        }

        [Fact]
        public void ProveedorAutorizacionSoloPermiteLaPoliticaDelSitioYLaPaginaDeMensajes()
        {
            HttpClient cliente = ClienteEjemplo("jsolis");
            // For a signed-in user, the messages page and a site route both answer 200.
            Assert.Equal(HttpStatusCode.OK, cliente.GetAsync("Mensajes.aspx").Result.StatusCode);
            Assert.Equal(HttpStatusCode.OK, cliente.GetAsync("Home/Index").Result.StatusCode);
            // Any other path, here Otro.txt, is redirected to the login page instead of being
            // served.
            HttpResponseMessage negada = cliente.GetAsync("Otro.txt").Result;
            Assert.Equal(HttpStatusCode.Redirect, negada.StatusCode);
            Assert.Contains("Ingresar.aspx", negada.Headers.Location.ToString());
        }

        [Fact]
        public void ProveedorConfiguracionLeeSusAtributosYLaAplicacion()
        {
            // A unique file name in the temp folder, so parallel or repeated runs do not read each
            // other's file.
            string archivo = Path.Combine(Path.GetTempPath(), "melvatia-" + Guid.NewGuid().ToString("N") + ".config");
            // Declares the section with the ProveedorConfiguracion type, sets three page
            // attributes and one aplicacion element, and leaves out the signature page and the
            // default culture.
            File.WriteAllText(archivo, "<configuration><configSections><section name=\"melvatia.seguridad\" type=\"MELVATIA.Seguridad.ProveedorConfiguracion, MELVATIA.Seguridad\" /></configSections>" +
                "<melvatia.seguridad paginaCentroRecursos=\"~/Centro.aspx\" paginaAdministracionMensajes=\"~/Mensajes.aspx\" paginaDeslogueo=\"~/Salir.aspx\">" +
                "<otros><aplicacion id=\"9\" url=\"http://127.0.0.1/App\" archivoErrores=\"errores.xml\" administrarErrores=\"false\" /></otros></melvatia.seguridad></configuration>");
            // Opens this file as a separate Configuration object, without going through the
            // process-wide ConfigurationManager settings.
            System.Configuration.Configuration configuracion = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = archivo }, ConfigurationUserLevel.None);

            ProveedorConfiguracion seccion = (ProveedorConfiguracion)configuracion.GetSection("melvatia.seguridad");

            Assert.Equal("~/Centro.aspx", seccion.PaginaCentroRecursos);
            Assert.Equal("~/Mensajes.aspx", seccion.PaginaAdministracionMensajes);
            Assert.Equal("~/Salir.aspx", seccion.PaginaDeslogueo);
            // A page attribute that is not present reads as an empty string.
            Assert.Equal("", seccion.PaginaValidacionFirma);
            Assert.Equal("http://127.0.0.1/App", seccion.Aplicacion.Url);
            Assert.Equal("errores.xml", seccion.Aplicacion.ArchivoErrores);
            Assert.False(seccion.Aplicacion.AdministrarErrores);
            // Without a defaultCulture attribute, the element reports es-CR.
            Assert.Equal("es-CR", seccion.Aplicacion.DefaultCulture);
            Assert.Equal(0, seccion.Aplicacion.Id);
        }

        /// <summary>
        /// Autoridad certificadora de prueba y respondedor OCSP en un puerto libre de 127.0.0.1.
        /// </summary>
        private static class Autoridad
        {
            /// <summary>
            /// The status the responder returns for each serial number. Certificado writes the
            /// entry before issuing the certificate; a request for an unregistered serial makes the
            /// indexer throw on the responder thread.
            /// </summary>
            public static readonly Dictionary<int, CertificateStatus> Estados = new Dictionary<int, CertificateStatus>();
            /// <summary>
            /// Serials whose answers are dated in the past: produced two days ago and valid only
            /// until yesterday.
            /// </summary>
            public static readonly HashSet<int> RespuestasVencidas = new HashSet<int>();
            /// <summary>
            /// A unique folder path ending in a separator, because Responder appends the file name
            /// directly.
            /// </summary>
            public static readonly string Carpeta = Path.Combine(Path.GetTempPath(), "ca-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            private const string NombreCa = "CN=CA SINPE - PERSONA FISICA";
            /// <summary>
            /// Static fields initialize in textual order: the keys must exist before Ca is signed
            /// with LlavesCa, and Ca must exist before Responder writes it out, so moving Ca or Url
            /// above the key fields would make initialization fail on null keys.
            /// </summary>
            private static readonly AsymmetricCipherKeyPair LlavesCa = Llaves();
            /// <summary>
            /// A second key pair, used only to sign responses when FirmaAjena is set.
            /// </summary>
            private static readonly AsymmetricCipherKeyPair LlavesAjenas = Llaves();
            /// <summary>
            /// Self-signed CA: issuer and subject are the same name, the serial is 1, it is valid
            /// from yesterday for 30 days, and it has no OCSP address.
            /// </summary>
            private static readonly X509Certificate Ca = Emitir(NombreCa, NombreCa, LlavesCa.Public, 1, DateTime.UtcNow.AddDays(-1), DateTime.UtcNow.AddDays(30), null);
            /// <summary>
            /// Starts the responder on first use of the class and keeps its base URL for the
            /// certificates' OCSP extension.
            /// </summary>
            private static readonly string Url = Responder();
            /// <summary>
            /// When true, responses are signed with LlavesAjenas while still naming the CA as
            /// responder, so signature checks against the CA key fail.
            /// </summary>
            public static bool FirmaAjena;

            private static AsymmetricCipherKeyPair Llaves()
            {
                RsaKeyPairGenerator generador = new RsaKeyPairGenerator();
                // 1024-bit RSA keys from a fresh random source, generated anew on every run.
                generador.Init(new KeyGenerationParameters(new SecureRandom(), 1024));
                return generador.GenerateKeyPair();
            }

            /// <summary>
            /// Every certificate is signed with the CA's private key whatever emisor says, so a
            /// certificate that names another issuer differs from a normal one only by its issuer
            /// name.
            /// </summary>
            private static X509Certificate Emitir(string emisor, string sujeto, AsymmetricKeyParameter llave, int serie, DateTime desde, DateTime hasta, string ocsp)
            {
                X509V3CertificateGenerator generador = new X509V3CertificateGenerator();
                generador.SetSerialNumber(BigInteger.ValueOf(serie));
                generador.SetIssuerDN(new X509Name(emisor));
                generador.SetSubjectDN(new X509Name(sujeto));
                generador.SetNotBefore(desde);
                generador.SetNotAfter(hasta);
                generador.SetPublicKey(llave);
                if (ocsp != null)
                    generador.AddExtension(X509Extensions.AuthorityInfoAccess, false, new AuthorityInformationAccess(new AccessDescription(AccessDescription.IdADOcsp, new GeneralName(GeneralName.UniformResourceIdentifier, ocsp))));
                return generador.Generate(new Asn1SignatureFactory("SHA256WithRSA", LlavesCa.Private));
            }

            private static string Responder()
            {
                Directory.CreateDirectory(Carpeta);
                // The CA certificate is written in DER form into Carpeta under a fixed file name.
                File.WriteAllBytes(Carpeta + "CA_SINPE_PERSONA_FISICA.cer", Ca.GetEncoded());
                // Binding to port 0 lets the system choose a free port; the listener is stopped
                // only to release that port for HttpListener.
                TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
                libre.Start();
                string url = "http://" + IPAddress.Loopback + ":" + ((IPEndPoint)libre.LocalEndpoint).Port + "/";
                libre.Stop();
                HttpListener escucha = new HttpListener();
                escucha.Prefixes.Add(url);
                escucha.Start();
                // Background loop that serves one OCSP request at a time for the life of the
                // process: it parses the request body, answers each certificate ID from Estados,
                // then signs and writes the encoded response.
                Task.Run(() =>
                {
                    while (true)
                    {
                        HttpListenerContext contexto = escucha.GetContext();
                        // The responder ID is derived from the CA public key, whichever key signs
                        // below.
                        BasicOcspRespGenerator generador = new BasicOcspRespGenerator(LlavesCa.Public);
                        foreach (Req solicitud in new OcspReq(contexto.Request.InputStream).GetRequestList())
                        {
                            // The serial is read as an int, which holds for the small serials used
                            // here.
                            int serie = solicitud.GetCertID().SerialNumber.IntValue;
                            if (RespuestasVencidas.Contains(serie))
                                generador.AddResponse(solicitud.GetCertID(), Estados[serie], DateTime.UtcNow.AddDays(-2), DateTime.UtcNow.AddDays(-1), null);
                            else
                                generador.AddResponse(solicitud.GetCertID(), Estados[serie]);
                        }
                        // The response is signed with the current time as its production time and
                        // with no certificate chain attached.
                        BasicOcspResp basica = generador.Generate(new Asn1SignatureFactory("SHA256WithRSA", (FirmaAjena ? LlavesAjenas : LlavesCa).Private), null, DateTime.UtcNow);
                        // Wraps the basic response in an outer response with status Successful;
                        // the status of each certificate lives inside it.
                        byte[] respuesta = new OCSPRespGenerator().Generate(OcspRespStatus.Successful, basica).GetEncoded();
                        contexto.Response.OutputStream.Write(respuesta, 0, respuesta.Length);
                        contexto.Response.Close();
                    }
                });
                return url;
            }

            /// <summary>
            /// Registers the status for the serial, then issues a certificate carrying the OCSP URL
            /// and returns it as a .NET X509Certificate2. The defaults give validity from yesterday
            /// to 30 days ahead, the CA as issuer and a subject with a SERIALNUMBER attribute; for
            /// example, diasDesde -30 and diasHasta -1 give a certificate that expired yesterday.
            /// </summary>
            public static X509Certificate2 Certificado(int serie, CertificateStatus estado, int diasDesde = -1, int diasHasta = 30, string emisor = NombreCa, string sujeto = "CN=USUARIO PRUEBA, SERIALNUMBER=CPF-2-0333-0444")
            {
                Estados[serie] = estado;
                return new X509Certificate2(Emitir(emisor, sujeto, LlavesCa.Public, serie, DateTime.UtcNow.AddDays(diasDesde), DateTime.UtcNow.AddDays(diasHasta), Url).GetEncoded());
            }
        }

        [Fact]
        public void ValidacionOcspTraduceElEstadoDelRespondedor()
        {
            lock (Configuracion.Bloqueo)
            {
                // Points the validator at the folder that holds the CA certificate.
                Configuracion.Fijar("RutaCertificados", Autoridad.Carpeta);
                MelvatiaLnOCSP ocsp = new MelvatiaLnOCSP();
                // Good maps to Ok, revoked to CERTIFICADO_OCSP_REVOCADO and unknown to
                // CERTIFICADO_OCSP_DESCONOCIDO; each call uses a new serial.
                Assert.Equal(TiposMensaje.Ok, ocsp.ValidacionOCSP(Autoridad.Certificado(10, CertificateStatus.Good)).Codigo);
                Assert.Equal(TiposMensaje.CERTIFICADO_OCSP_REVOCADO, ocsp.ValidacionOCSP(Autoridad.Certificado(11, new RevokedStatus(DateTime.UtcNow, 1))).Codigo);
                Assert.Equal(TiposMensaje.CERTIFICADO_OCSP_DESCONOCIDO, ocsp.ValidacionOCSP(Autoridad.Certificado(12, new UnknownStatus())).Codigo);
                // With the foreign signature the response no longer verifies, and the result is
                // ERROR_VALIDACION_OCSP; the flag is cleared straight after.
                Autoridad.FirmaAjena = true;
                Assert.Equal(TiposMensaje.ERROR_VALIDACION_OCSP, ocsp.ValidacionOCSP(Autoridad.Certificado(13, CertificateStatus.Good)).Codigo);
                Autoridad.FirmaAjena = false;
                // A certificate whose issuer name matches no certificate in the folder is reported
                // as CERTIFICADOS_NO_ENCONTRADOS.
                Assert.Equal(TiposMensaje.CERTIFICADOS_NO_ENCONTRADOS, ocsp.ValidacionOCSP(Autoridad.Certificado(14, CertificateStatus.Good, emisor: "CN=OTRA CA")).Codigo);
                // Serial 15 gets an expired answer, which counts as a validation error even though
                // its status is Good.
                Autoridad.RespuestasVencidas.Add(15);
                Assert.Equal(TiposMensaje.ERROR_VALIDACION_OCSP, ocsp.ValidacionOCSP(Autoridad.Certificado(15, CertificateStatus.Good)).Codigo);
            }
        }

        [Fact]
        public void ValidarUsuarioFirmaDigitalRechazaCertificadosSinUsuarioOFueraDeSusFechas()
        {
            lock (Configuracion.Bloqueo)
            {
                Configuracion.Fijar("RutaCertificados", Autoridad.Carpeta);
                // Setting validaCer to "true" turns on the date check; the finally block turns it
                // back off.
                Configuracion.Fijar("validaCer", "true");
                try
                {
                    // A current, good certificate with the default subject is accepted, and
                    // Descripcion carries the resolved login, jsolis.
                    IMensaje aceptado = new FirmaDigital().ValidarUsuarioFirmaDigital(Autoridad.Certificado(20, CertificateStatus.Good));
                    Assert.Equal(TiposMensaje.Ok, aceptado.Codigo);
                    Assert.Equal("jsolis", aceptado.Descripcion);
                    // An expired certificate (valid from 30 days ago to yesterday) and one not yet
                    // valid (valid from tomorrow) both throw, with a message that starts with the
                    // validity window.
                    Assert.StartsWith("El certificado no es válido (Desde el ", Assert.Throws<ApplicationException>(() => new FirmaDigital().ValidarUsuarioFirmaDigital(Autoridad.Certificado(21, CertificateStatus.Good, -30, -1))).Message);
                    Assert.StartsWith("El certificado no es válido (Desde el ", Assert.Throws<ApplicationException>(() => new FirmaDigital().ValidarUsuarioFirmaDigital(Autoridad.Certificado(22, CertificateStatus.Good, 1, 30))).Message);
                    // A missing certificate also throws ApplicationException.
                    Assert.Throws<ApplicationException>(() => new FirmaDigital().ValidarUsuarioFirmaDigital(null));
                    // A subject without the SERIALNUMBER attribute finds no user and throws with
                    // the message for CodigoUsuarioFirmaInexistente.
                    Assert.Equal(new MelvatiaMensaje().parseoErrorCodigo(TiposMensaje.CodigoUsuarioFirmaInexistente),
                        Assert.Throws<ApplicationException>(() => new FirmaDigital().ValidarUsuarioFirmaDigital(Autoridad.Certificado(24, CertificateStatus.Good, sujeto: "CN=USUARIO PRUEBA"))).Message);
                }
                finally
                {
                    Configuracion.Fijar("validaCer", "false");
                }
                // With validaCer back to false, the expired certificate 23 is accepted, so the
                // date check applies only while that setting is on.
                Assert.Equal(TiposMensaje.Ok, new FirmaDigital().ValidarUsuarioFirmaDigital(Autoridad.Certificado(23, CertificateStatus.Good, -30, -1)).Codigo);
            }
        }
    }
}
