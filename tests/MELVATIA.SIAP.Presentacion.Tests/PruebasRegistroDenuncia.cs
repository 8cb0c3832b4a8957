/*
 * Registers denuncias through the session-based web methods and checks what reaches the SIA and
 * SIA_SEGURIDAD databases by querying MySQL directly. The order matters: a file is uploaded with
 * CargarArchivo, InsertarDocumentoDenuncia then stages its description in the session's document
 * list, and InsertarDenuncia saves the denuncia with every staged document. References are random
 * GUIDs, so database lookups by Referencia find only rows from the current test.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Text;
using MySqlConnector;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MELVATIA.SIAP.Presentacion.Tests
{
    /// <summary>
    /// Pruebas del registro de una denuncia con sus documentos (Web API + ServicioDenuncias.asmx), como lo sirve el host
    /// </summary>
    [Collection("Portal")]
    public class PruebasRegistroDenuncia
    {
        private readonly HttpClient sesion;

        public PruebasRegistroDenuncia(AnfitrionPortal portal)
        {
            sesion = portal.NuevaSesion();
        }

        private JToken Llamar(string metodo, object parametros = null)
        {
            return AnfitrionPortal.Llamar(sesion, metodo, parametros);
        }

        private static string Valor(string baseDatos, string consulta, object valor)
        {
            using (MySqlConnection conexion = new MySqlConnection(ConfigurationManager.ConnectionStrings[baseDatos].ConnectionString))
            {
                conexion.Open();
                MySqlCommand comando = new MySqlCommand(consulta, conexion);
                comando.Parameters.AddWithValue("@valor", valor);
                return Convert.ToString(comando.ExecuteScalar());
            }
        }

        /// <summary>
        /// Asserts success right away, so a failed staging step stops the test here rather than at
        /// a later assertion.
        /// </summary>
        private void InsertarDocumento(string descripcion)
        {
            Assert.Equal(0, (int)Llamar("InsertarDocumentoDenuncia", new { descripcion, codigoformato = 7, formato = "txt" })["Codigo"]);
        }

        /// <summary>
        /// Anonymous denuncias send no identity: a null TipoIdentificacion and empty identification
        /// and name fields. The default date "01/12/2026" and captcha "token" are the values the
        /// passing cases use. Other tests override fecha and captcha to trigger rejections.
        /// </summary>
        private JToken InsertarDenuncia(bool anonima, string referencia, string fecha = "01/12/2026", string captcha = "token")
        {
            return Llamar("InsertarDenuncia", new
            {
                IndicadorAnonima = anonima, Fecha = fecha, Referencia = referencia, Detalle = "<p>Detalle de los hechos</p>", LugarIncidente = "Oficina central",
                CorreoResolucion = "", TipoIdentificacion = anonima ? (int?)null : 11, Identificacion = anonima ? "" : "1-1111-1111", CodigoDenunciante = "",
                Nombre = anonima ? "" : "Ana", Apellidos = anonima ? "" : "Mora Solís", Direccion = "", Correo = "", Telefono = "", Captcha = captcha
            });
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void InsertarDenuncia_guarda_la_denuncia_sus_documentos_y_avisa_a_los_tramitadores(bool anonima)
        {
            // The " compras & pagos" suffix puts an ampersand in the reference, which the last
            // assertion expects to be HTML-encoded inside the alert message.
            string referencia = Guid.NewGuid().ToString("N") + " compras & pagos";
            Assert.Equal(0, (int)AnfitrionPortal.CargarArchivo(sesion, "hechos.txt", Encoding.UTF8.GetBytes("hechos"))["Codigo"]);
            InsertarDocumento("Hechos");

            JToken mensaje = InsertarDenuncia(anonima, referencia);

            // DatosObjeto carries the denuncia number, used below to build the alert subject.
            // Datos carries the value matched against Codigo_Denuncia.
            string numero = (string)mensaje["DatosObjeto"];
            Assert.Equal(0, (int)mensaje["Codigo"]);
            // An anonymous denuncia must leave no Denunciante row, and a named one exactly one.
            Assert.Equal(anonima ? "0" : "1", Valor("SIA", "select count(*) from Denunciante where Codigo_Denuncia = @valor", (string)mensaje["Datos"]));
            // group_concat would join several descriptions with commas, so a result of exactly
            // "Hechos" means exactly one document was stored.
            Assert.Equal("Hechos", Valor("SIA", "select group_concat(Descripcion_Archivo) from Documento_Denuncia d join Denuncia n using (Codigo_Denuncia) where n.Referencia = @valor", referencia));
            // The subject follows the "Denuncia {numeroDenuncia} para trámite" template that
            // PruebasServicios reads from the alert configuration.
            Assert.NotEqual("0", Valor("SIA_SEGURIDAD", "select count(*) from Alerta where Asunto = @valor", "Denuncia " + numero + " para trámite"));
            Assert.Contains("(" + referencia.Replace("&", "&amp;") + ")", Valor("SIA_SEGURIDAD", "select max(Mensaje) from Alerta where Asunto = @valor", "Denuncia " + numero + " para trámite"));
        }

        [Fact]
        public void InsertarDenuncia_repetida_devuelve_el_codigo_del_registro()
        {
            string referencia = Guid.NewGuid().ToString("N");
            Assert.Equal(0, (int)InsertarDenuncia(true, referencia)["Codigo"]);
            // Sending the same reference a second time is expected to be refused with 8002.
            Assert.Equal(8002, (int)InsertarDenuncia(true, referencia)["Codigo"]);
        }

        /// <summary>
        /// An .exe is refused with 8014. 3 * 1024 * 1024 = 3,145,728 bytes of a .txt is refused
        /// with 8015.
        /// </summary>
        [Theory]
        [InlineData("programa.exe", 10, 8014)]
        [InlineData("grande.txt", 3 * 1024 * 1024, 8015)]
        public void CargarArchivo_rechaza_formato_y_tamano(string nombre, int bytes, int codigo)
        {
            Assert.Equal(codigo, (int)AnfitrionPortal.CargarArchivo(sesion, nombre, new byte[bytes])["Codigo"]);
        }

        /// <summary>
        /// Three documents are staged as 1, 2 and 3. Number 2 is renamed "Dos bis", number 3 is
        /// deactivated and number 1 is deleted. The remaining two are expected to be renumbered 1
        /// and 2 in their original order.
        /// </summary>
        [Fact]
        public void Lista_de_documentos_de_la_sesion_se_actualiza_desactiva_elimina_y_renumera()
        {
            AnfitrionPortal.CargarArchivo(sesion, "uno.txt", Encoding.UTF8.GetBytes("uno"));
            InsertarDocumento("Uno");
            InsertarDocumento("Dos");
            InsertarDocumento("Tres");

            Llamar("ActualizarDocumentoDenuncia", new { codigoDocumentoDenuncia = 2, indicadorActivo = true, descripcion = "Dos bis", codigoformato = 7, formato = "txt" });
            Llamar("ActualizarIndActivoDocumento", new { codigoDocumentoDenuncia = 3, indicadorActivo = false });
            Llamar("EliminarDocumento", new { codigoDocumentoDenuncia = 1 });

            // A boolean JValue prints as "True" or "False", which is why those words appear in the
            // expected strings.
            Assert.Equal(new[] { "1 Dos bis True", "2 Tres False" }, Llamar("ConsultarDocumentosDenuncia").Select(d => d["NumeroDocumento"] + " " + d["DescripcionArchivo"] + " " + d["IndicadorActivo"]));
        }

        /// <summary>
        /// codigo is the document's number in the session list. GetByteArrayAsync throws on a
        /// non-success status, so a missing document fails the test.
        /// </summary>
        private byte[] DescargarDocumento(int codigo)
        {
            return sesion.GetByteArrayAsync("api/DescargarArchivo/DocumentoDenuncia?codigo=" + codigo).Result;
        }

        [Fact]
        public void DescargarArchivo_devuelve_el_documento_cargado_byte_a_byte()
        {
            // CRLF line breaks and the accented "institución" make the byte-for-byte comparison
            // sensitive to any newline or encoding change on the round trip.
            byte[] contenido = Encoding.UTF8.GetBytes("Fechas: 3, 10 y 17 de noviembre\r\nLugar: parqueo de la institución\r\n");
            AnfitrionPortal.CargarArchivo(sesion, "fechas.txt", contenido);
            InsertarDocumento("Fechas");

            Assert.Equal(contenido, DescargarDocumento(1));
        }

        [Fact]
        public void ActualizarDocumentoDenuncia_sin_archivo_nuevo_conserva_el_archivo()
        {
            byte[] contenido = Encoding.UTF8.GetBytes("hechos");
            AnfitrionPortal.CargarArchivo(sesion, "hechos.txt", contenido);
            InsertarDocumento("Hechos");
            // Clears the pending upload, so the update that follows has no new file to attach and
            // must keep the stored bytes.
            AnfitrionPortal.LimpiarArchivo(sesion);

            Llamar("ActualizarDocumentoDenuncia", new { codigoDocumentoDenuncia = 1, indicadorActivo = true, descripcion = "Hechos del caso", codigoformato = 7, formato = "txt" });

            Assert.Equal(contenido, DescargarDocumento(1));
        }

        [Fact]
        public void InsertarDenuncia_rechaza_un_captcha_incorrecto()
        {
            // An empty captcha is expected to be refused with 8125.
            Assert.Equal(8125, (int)InsertarDenuncia(true, Guid.NewGuid().ToString("N"), captcha: "")["Codigo"]);
        }

        [Fact]
        public void InsertarDenuncia_rechaza_una_fecha_con_formato_incorrecto()
        {
            string referencia = Guid.NewGuid().ToString("N");

            // An ISO-style date instead of the default format is expected to make the call throw.
            // The count that follows confirms no Denuncia row was written for that reference.
            Assert.Throws<InvalidOperationException>(() => InsertarDenuncia(true, referencia, "2026-12-01"));
            Assert.Equal("0", Valor("SIA", "select count(*) from Denuncia where Referencia = @valor", referencia));
        }
    }
}
