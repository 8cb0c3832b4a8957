/*
 * Tests DescargarArchivo.aspx on the running portal with plain GET requests that send no session
 * cookie. The query string picks either the report (RptDenunciaRegistro) or the instructions
 * (InsDenunciaRegistro), plus the word, pdf and indDocs flags. Word responses are unzipped and
 * their w:t text joined; PDF bytes are searched as raw text. Every check relies on seeded denuncia
 * DEN-2025-00001 and its single document.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace MELVATIA.SIAP.Presentacion.Tests
{
    /// <summary>
    /// DescargarArchivo.aspx: informe de la denuncia sembrada (DEN-2025-00001) e instrucciones, en Word y PDF.
    /// </summary>
    [Collection("Portal")]
    public class DescargarArchivoTests
    {
        /// <summary>
        /// This marker appears only in the Word report with indDocs=true; the PDF lacks it even
        /// with indDocs=true.
        /// </summary>
        private const string Adjunto = "[archivo adjunto: DEN-2025-00001_1_Detalle de las fechas.txt]";

        private static HttpResponseMessage Descargar(string consulta)
        {
            // AllowAutoRedirect is off, so the redirect for an unknown denuncia can be checked
            // instead of followed.
            HttpClient cliente = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            return cliente.GetAsync(AnfitrionPortal.Url + "DescargarArchivo.aspx?" + consulta).Result;
        }

        private static string TextoWord(string consulta)
        {
            HttpResponseMessage respuesta = Descargar(consulta);
            // The quoted file name in Content-Disposition must end in .docx before the body is
            // read as a zip.
            Assert.EndsWith(".docx\"", respuesta.Content.Headers.ContentDisposition.ToString());
            using (ZipArchive zip = new ZipArchive(new MemoryStream(respuesta.Content.ReadAsByteArrayAsync().Result)))
            using (Stream documento = zip.GetEntry("word/document.xml").Open())
            {
                XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
                // Runs are joined with a space between them, so Contains only matches phrases held
                // within one run or split where a space belongs.
                return string.Join(" ", XDocument.Load(documento).Descendants(w + "t").Select(t => t.Value));
            }
        }

        private static void ContieneDenuncia(string texto)
        {
            foreach (string dato in new[] { "DEN-2025-00001", "15/01/2025", "Para trámite", "Un vehículo oficial se usa los fines de semana", "Detalle de las fechas" })
                Assert.Contains(dato, texto);
        }

        [Fact]
        public void InformeWordListaLosDocumentos()
        {
            string texto = TextoWord("RptDenunciaRegistro=1&word=true&pdf=false&indDocs=false");
            ContieneDenuncia(texto);
            Assert.DoesNotContain(Adjunto, texto);
        }

        [Fact]
        public void InformeWordConDocumentosLosAdjunta()
        {
            Assert.Contains(Adjunto, TextoWord("RptDenunciaRegistro=1&word=true&pdf=false&indDocs=true"));
        }

        [Fact]
        public void InformePdfListaLosDocumentosConEncabezadoDeLaEntidad()
        {
            HttpResponseMessage respuesta = Descargar("RptDenunciaRegistro=1&word=false&pdf=true&indDocs=true");
            // Latin-1 maps each byte to one character, so the search only finds text the PDF
            // stores uncompressed in that encoding.
            string texto = Encoding.GetEncoding(28591).GetString(respuesta.Content.ReadAsByteArrayAsync().Result);
            Assert.StartsWith("%PDF-", texto);
            ContieneDenuncia(texto);
            Assert.Contains("Institución de ejemplo", texto);
            Assert.DoesNotContain(Adjunto, texto);
        }

        [Fact]
        public void InstruccionesTienenElTextoConfigurado()
        {
            Assert.Contains("Adjunte los documentos que respalden los hechos y finalice el registro.", TextoWord("InsDenunciaRegistro=1&word=true&pdf=false"));
        }

        [Fact]
        public void DenunciaDesconocidaVaALaPaginaDeError()
        {
            // An unknown code returns a 302 to /Error instead of a file.
            HttpResponseMessage respuesta = Descargar("RptDenunciaRegistro=999999&word=true&pdf=false&indDocs=false");
            Assert.Equal(HttpStatusCode.Redirect, respuesta.StatusCode);
            Assert.Equal("/Error", respuesta.Headers.Location.OriginalString);
        }
    }
}
