/*
 * Checks the cache managers, the type container and the SIABoton control rendered in a hosted
 * page. The cache tests change PermiteCacheServicios and MinutosCacheServicios under
 * Configuracion.Bloqueo and put back the values the other tests rely on. The control test hosts a
 * temporary folder through AnfitrionWeb, renders a page, and then fetches the embedded script that
 * the page links to.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.ManejadorCache;
using MELVATIA.Seguridad.ManejadorDependencias;
using Xunit;

namespace MELVATIA.Seguridad.Tests
{
    public class ManejadoresTests
    {
        /// <summary>
        /// Entries added with this system are stored under the key prefix "5/", as the reads of
        /// "5/Corto" show.
        /// </summary>
        private static readonly ISistema Sistema = new MelvatiaSistema { CodigoSistema = 5 };

        [Fact]
        public void CacheSoloGuardaConPermisoYVenceSegunMinutos()
        {
            lock (Configuracion.Bloqueo)
            {
                Configuracion.Fijar("PermiteCacheServicios", "false");
                MelvatiaServicioCache.AgregarACache(Sistema, "Apagado", "x");
                Configuracion.Fijar("PermiteCacheServicios", "true");
                // The entry added while caching was off must not exist after it is turned back on.
                Assert.Null(MelvatiaServicioCache.ObtenerDeCache<string>(Sistema, "Apagado"));

                // 0.002 minutes is 0.12 seconds (120 ms), so the 300 ms sleep below outlasts it.
                Configuracion.Fijar("MinutosCacheServicios", "0.002");
                MelvatiaServicioCache.AgregarACache(Sistema, "Corto", "x");
                MelvatiaServicioCache.AgregarACache("Reemplazado", "x");
                // Re-adding the key after the short expiry is set also gives the replacement that
                // expiry, so it is gone after the sleep too.
                MelvatiaServicioCache.AgregarACache("Reemplazado", "y");
                Assert.Equal("x", MelvatiaServicioCache.ObtenerDeCache<string>("5/Corto"));
                Thread.Sleep(300);
                Assert.Null(MelvatiaServicioCache.ObtenerDeCache<string>("5/Corto"));
                Assert.Null(MelvatiaServicioCache.ObtenerDeCache<string>("Reemplazado"));
                Configuracion.Fijar("MinutosCacheServicios", "30");
            }
        }

        [Fact]
        public void MelvatiaServicioCacheReemplazaYServicioCacheConservaLaLlaveExistente()
        {
            lock (Configuracion.Bloqueo)
            {
                Configuracion.Fijar("PermiteCacheServicios", "true");
                MelvatiaServicioCache.AgregarACache("Llave1", "primero");
                MelvatiaServicioCache.AgregarACache("Llave1", "segundo");
                Assert.Equal("segundo", MelvatiaServicioCache.ObtenerDeCache<string>("Llave1"));

                ServicioCache.AgregarACache("Llave2", "primero");
                ServicioCache.AgregarACache("Llave2", "segundo");
                // Unlike MelvatiaServicioCache, ServicioCache keeps the first value when the key
                // already exists.
                Assert.Equal("primero", ServicioCache.ObtenerDeCache("Llave2"));
            }
        }

        [Fact]
        public void ContenedorTiposResuelveLoMapeadoYDaNuloSinMapeo()
        {
            IUsuario primero = ContenedorTipos.ObtenerInstancia<IUsuario>();
            Assert.IsType<MelvatiaUsuario>(primero);
            // Each call returns a new instance. An unmapped interface yields null instead of
            // throwing.
            Assert.NotSame(primero, ContenedorTipos.ObtenerInstancia<IUsuario>());
            Assert.Null(ContenedorTipos.ObtenerInstancia<IRol>());
        }

        [Fact]
        public void ContenedorTiposCargaLaSeccionDelAjusteConfiguracion()
        {
            lock (Configuracion.Bloqueo)
            {
                // The value names the configuration section to load. It is put back to "unity" in
                // finally so later resolutions use the normal mappings.
                Configuracion.Fijar("Configuracion", "unityPruebas");
                try
                {
                    Assert.IsType<MelvatiaValorCatalogo>(ContenedorTipos.ObtenerInstancia<IValorCatalogo>());
                }
                finally
                {
                    Configuracion.Fijar("Configuracion", "unity");
                }
            }
        }

        [Fact]
        public void SIABotonPintaSusImagenesYElScriptEmbebido()
        {
            string carpeta = Path.Combine(Path.GetTempPath(), "siaboton-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);
            File.WriteAllText(Path.Combine(carpeta, "Boton.aspx"),
                "<%@ Page Language=\"C#\" %>\n<%@ Register Assembly=\"MELVATIA.SIAP.Controles.Boton\" Namespace=\"MELVATIA.SIAP.Controles.Boton\" TagPrefix=\"sia\" %>\n" +
                "<html><body><form runat=\"server\"><sia:SIABoton ID=\"btn\" runat=\"server\" ImageUrl=\"a.png\" ImageUrlEnabled=\"~/img/activo.png\" ImageUrlDisabled=\"inactivo.png\" /></form></body></html>");
            AnfitrionWeb anfitrion = AnfitrionWeb.Crear(carpeta);

            string html = anfitrion.Procesar("Boton.aspx", "");
            // The "~/" app-relative path is rendered relative to the root page as
            // "img/activo.png", while the plain relative path passes through unchanged.
            Assert.Contains("ImageUrlEnabled=\"img/activo.png\"", html);
            Assert.Contains("ImageUrlDisabled=\"inactivo.png\"", html);
            // Captures the WebResource.axd path, with an optional leading slash, and its query
            // string, so the script can be requested separately.
            Match script = Regex.Match(html, "<script src=\"/?(WebResource\\.axd)\\?([^\"]+)\"");
            Assert.True(script.Success, html);
            // The query is HTML-decoded (for example "&amp;" back to "&") before being sent as a
            // real request, and the script returned is expected to handle ImageUrlDisabled.
            string js = anfitrion.Procesar(script.Groups[1].Value, System.Web.HttpUtility.HtmlDecode(script.Groups[2].Value));
            Assert.Contains("ImageUrlDisabled", js);
        }
    }
}
