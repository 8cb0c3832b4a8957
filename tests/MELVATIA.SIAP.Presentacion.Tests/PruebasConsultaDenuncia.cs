/*
 * Runs the denuncia lookup and form-data web methods end to end through an HTTP session and checks
 * the JSON they return. Each test calls a method by name with an anonymous object as its
 * parameters and asserts on the resulting JToken. The shared AnfitrionPortal comes from the
 * "Portal" collection, and each test instance opens its own session from it.
 */
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MELVATIA.SIAP.Presentacion.Tests
{
    /// <summary>
    /// Pruebas de la consulta de denuncias y de los datos del formulario por ServicioDenuncias.asmx, como las sirve el host
    /// </summary>
    [Collection("Portal")]
    public class PruebasConsultaDenuncia
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets a fresh session and shares
        /// no state with the others.
        /// </summary>
        private readonly HttpClient sesion;

        public PruebasConsultaDenuncia(AnfitrionPortal portal)
        {
            sesion = portal.NuevaSesion();
        }

        /// <summary>
        /// Delegates to AnfitrionPortal.Llamar with this instance's session; parametros stays null
        /// for methods that take no arguments, such as ConsultarTiposIdentificacion.
        /// </summary>
        private JToken Llamar(string metodo, object parametros = null)
        {
            return AnfitrionPortal.Llamar(sesion, metodo, parametros);
        }

        /// <summary>
        /// An existing number with captcha "token" returns its reference. An unknown number and an
        /// empty captcha are both expected to come back as a JSON null.
        /// </summary>
        [Theory]
        [InlineData("DEN-2025-00001", "token", "Uso indebido de vehículo oficial")]
        [InlineData("DEN-1999-99999", "token", null)]
        [InlineData("DEN-2025-00001", "", null)]
        public void Consulta_una_denuncia_por_su_numero_y_captcha(string numero, string captcha, string referencia)
        {
            JToken denuncia = Llamar("ConsultarDenuncia", new { NumeroDenuncia = numero, Captcha = captcha });

            // A null token maps to null before Referencia is read, so the two rejection cases
            // compare equal to the null in InlineData.
            Assert.Equal(referencia, denuncia.Type == JTokenType.Null ? null : (string)denuncia["Referencia"]);
        }

        [Fact]
        public void ConsultarDenunciante_devuelve_el_denunciante_registrado()
        {
            // codigoDenuncia is sent as an explicit null int?, so the key is present in the
            // request with a null value.
            JToken denunciante = Llamar("ConsultarDenunciante", new { identificacion = "1-0234-0567", codigoDenuncia = (int?)null });

            Assert.Equal("María Vargas Castro", denunciante["Nombre"] + " " + denunciante["Apellidos"]);
        }

        [Fact]
        public void Datos_del_formulario_tipos_mascara_e_instrucciones()
        {
            JToken tipos = Llamar("ConsultarTiposIdentificacion");

            Assert.Contains("Cédula física", tipos.Select(t => (string)t["Descripcion"]));
            // tipoIdentificacion goes as the string "11", the same code the registration tests
            // send as a number.
            Assert.Equal("0-0000-0000", (string)Llamar("ObtenerMascara", new { tipoIdentificacion = "11" }));
            Assert.Equal("<p>Complete los datos de la denuncia. Si desea, indique sus datos personales o registre la denuncia de forma anónima.</p>"
                + "<p>Adjunte los documentos que respalden los hechos y finalice el registro.</p>", (string)Llamar("ConsultarTextoInstrucciones"));
        }

        /// <summary>
        /// "&lt;p&gt;Corto&lt;/p&gt;" leaves "Corto", 5 characters, under the minimum of 10, so
        /// 8093 is expected. The longer text clears it and yields 0.
        /// </summary>
        [Theory]
        [InlineData("<p>Corto</p>", 8093)]
        [InlineData("<p>Texto con suficientes caracteres</p>", 0)]
        public void ValidarMinimos_compara_el_texto_plano_con_el_minimo(string texto, int codigo)
        {
            // Serializing twice makes texto hold the JSON string literal of the HTML, quotes
            // included, rather than the raw HTML.
            string doble = JsonConvert.SerializeObject(JsonConvert.SerializeObject(texto));

            Assert.Equal(codigo, (int)Llamar("ValidarMinimos", new { texto = doble, valorMinimo = 10 })["Codigo"]);
        }

        [Fact]
        public void ObtenernombreArchivo_corta_el_nombre_a_110_caracteres()
        {
            // "DEN-2025-00001" (14) plus "__" (2) plus 94 'a' gives 110 characters, and ".pdf" is
            // added after the cut. The empty slot between the underscores lines up with the
            // {NumeroDenuncia}_{NumeroDocumento}_{DescripcionArchivo} pattern that
            // PruebasServicios checks.
            string nombre = (string)Llamar("ObtenernombreArchivo", new { NumeroDenuncia = "DEN-2025-00001", DscArchivo = new string('a', 200), ExtArchivo = "pdf" })["Descripcion"];

            Assert.Equal("DEN-2025-00001__" + new string('a', 94) + ".pdf", nombre);
        }

        [Fact]
        public void Una_pagina_inexistente_termina_en_Error()
        {
            // The assertion reads the URI of the request that produced the final response. It
            // passes only if the missing page ends up served from /Error rather than from
            // NoExiste.aspx itself.
            HttpResponseMessage respuesta = sesion.GetAsync("NoExiste.aspx").Result;

            Assert.Equal("/Error", respuesta.RequestMessage.RequestUri.AbsolutePath);
        }
    }
}
