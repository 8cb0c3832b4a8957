using System;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MELVATIA.SIAP.Presentacion.Tests
{
    /// <summary>
    /// Portal (MELVATIA.SIAP.Presentacion) como lo sirve ./iniciar.sh (probar.sh lo inicia antes de las pruebas).
    /// </summary>
    public class AnfitrionPortal
    {
        public static readonly string Url = ConfigurationManager.AppSettings["UrlPortal"];

        /// <summary>
        /// Cliente con cookies (sesion) y el Tab-GUID del hdfGuid de la pagina de registro.
        /// </summary>
        public HttpClient NuevaSesion()
        {
            HttpClient cliente = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Url) };
            string pagina = cliente.GetStringAsync("SIARegistrarDenuncia.aspx").Result;
            cliente.DefaultRequestHeaders.Add("Tab-GUID", Regex.Match(pagina, "id=\"hdfGuid\"[^>]*value=\"([^\"]*)\"").Groups[1].Value);
            return cliente;
        }

        /// <summary>
        /// POST JSON a ServicioDenuncias.asmx/metodo; devuelve "d".
        /// </summary>
        public static JToken Llamar(HttpClient cliente, string metodo, object parametros = null)
        {
            StringContent cuerpo = new StringContent(JsonConvert.SerializeObject(parametros ?? new { }), Encoding.UTF8, "application/json");
            HttpResponseMessage respuesta = cliente.PostAsync("Servicio/Denuncias/ServicioDenuncias.asmx/" + metodo, cuerpo).Result;
            string texto = respuesta.Content.ReadAsStringAsync().Result;
            if (!respuesta.IsSuccessStatusCode)
                throw new InvalidOperationException(metodo + ": " + (int)respuesta.StatusCode + " " + texto);
            return JObject.Parse(texto)["d"];
        }

        /// <summary>
        /// Sube un archivo a api/FileUpload/CargarArchivo con las variables de sesion de la pestaña.
        /// </summary>
        public static JToken CargarArchivo(HttpClient cliente, string nombre, byte[] contenido)
        {
            MultipartFormDataContent datos = DatosSesionArchivo(cliente);
            datos.Add(new ByteArrayContent(contenido), "Archivo", nombre);
            return JToken.Parse(cliente.PostAsync("api/FileUpload/CargarArchivo", datos).Result.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Quita el archivo cargado de la sesion (api/FileUpload/ClearFile), como la pagina al guardar un documento.
        /// </summary>
        public static void LimpiarArchivo(HttpClient cliente)
        {
            cliente.PostAsync("api/FileUpload/ClearFile", DatosSesionArchivo(cliente)).Result.EnsureSuccessStatusCode();
        }

        private static MultipartFormDataContent DatosSesionArchivo(HttpClient cliente)
        {
            string guid = string.Join("", cliente.DefaultRequestHeaders.GetValues("Tab-GUID"));
            MultipartFormDataContent datos = new MultipartFormDataContent();
            datos.Add(new StringContent("ArchivoDenuncia" + guid), "variableSessionArchivo");
            datos.Add(new StringContent("NombreArchivoDenuncia" + guid), "variableSessionNombreArchivo");
            return datos;
        }
    }

    [CollectionDefinition("Portal")]
    public class ColeccionPortal : ICollectionFixture<AnfitrionPortal>
    {
    }
}
