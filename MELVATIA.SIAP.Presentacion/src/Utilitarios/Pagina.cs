/*
 * Base web page that gives derived pages shared helpers built on application settings and remote
 * services. Several helpers read values from the appSettings section. Others open a security or
 * general-parameter service client inside a using block, so each call gets its own short-lived
 * client and none is kept between calls. Report settings are general parameters looked up by code
 * through ObtenerValorParametro. ControlarErrorWebService turns an exception into one the caller
 * throws, sending unmarked ones to the error service first.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.ManejadorBitacora;
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.SIAP.Entidades;
using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.SIAP.Presentacion.SIAWcfMELVATIASeguridad;
using MELVATIA.SIAP.Presentacion.SIAWcfParametroGeneral;
using Newtonsoft.Json.Linq;

namespace MELVATIA.SIAP.Presentacion.Utilitarios
{
    /// <summary>
    /// Página base del sitio: datos comunes que las páginas y el servicio de denuncias consultan.
    /// </summary>
    public class Pagina : System.Web.UI.Page
    {
        /// <summary>
        /// A plain cast: it is null when the page has no master and throws InvalidCastException
        /// when the master is another type.
        /// </summary>
        public SIAMasterPage PaginaMaestra
        {
            get { return (SIAMasterPage)this.Master; }
        }

        /// <summary>
        /// Registra el error no controlado y devuelve la excepción que el llamador lanza.
        /// </summary>
        public static Exception ControlarErrorWebService(Exception ex, string ruta)
        {
            // Messages carrying this marker are re-created with the same text and are not logged.
            if (ex.Message.Contains("MENSAJE CONTROLADO"))
            {
                return new Exception(ex.Message);
            }
            try
            {
                IMelvatiaError error = new SIAMelvatiaError();
                error.Error = new MelvatiaErrorEnvio(ex, TiposMensaje.ERROR_INTERNO_SERVIDOR);
                error.Sistema = ConfigurationManager.AppSettings["CodigoSistema"];
                // Convert.ToInt32 gives 0 for a missing setting but throws on non-numeric text;
                // the catch below absorbs that too.
                error.Entidad = Convert.ToInt32(ConfigurationManager.AppSettings["CodigoEntidad"]);
                error.Usuario = Convert.ToInt32(ConfigurationManager.AppSettings["CodigoUsuarioProcesos"]);
                error.NombreClase = ruta;
                // TargetSite is null for an exception that was never thrown, hence the
                // null-conditional.
                error.NombreMetodo = ex.TargetSite?.Name;
                error.TipoError = TiposMensaje.ERROR_INTERNO_SERVIDOR;
                using (SIAWcfMELVATIASeguridadClient cliente = new SIAWcfMELVATIASeguridadClient())
                {
                    cliente.RegistrarError(error);
                }
            }
            catch (Exception)
            {
                // Sin servicio de errores se conserva el error original.
            }
            // Every unmarked exception, whether logging worked or not, becomes this same generic
            // message, so its original detail is not passed back to the caller.
            return new Exception("Ha ocurrido un error interno. Por favor intente más tarde o comuníquese con el administrador del sistema.");
        }

        public string TituloPantallasDenuncias()
        {
            return ObtenerValorParametro(ParametrosGenerales.TituloPantallaRegistroDenuncia);
        }

        public int ObtenerCodigoUsuarioProcesos()
        {
            // A missing setting gives 0; non-numeric text throws FormatException.
            return Convert.ToInt32(ConfigurationManager.AppSettings["CodigoUsuarioProcesos"]);
        }

        /// <summary>
        /// Códigos de los roles que el sitio notifica, tomados de la configuración.
        /// </summary>
        public ISIARol ObtenerCodigosRol()
        {
            ISIARol roles = new SIARol();
            // Both role codes share the same parsing rule: missing gives 0, non-numeric throws.
            roles.RolAdministradorSistema = Convert.ToInt32(ConfigurationManager.AppSettings["RolAdministradorSistema"]);
            roles.RolTramitadorDenuncias = Convert.ToInt32(ConfigurationManager.AppSettings["RolTramitadorDenuncias"]);
            return roles;
        }

        public List<IUsuario> ConsultarUsuariosPorRoles(IUsuario usuario)
        {
            using (SIAWcfMELVATIASeguridadClient cliente = new SIAWcfMELVATIASeguridadClient())
            {
                // The service result goes through Descomprimir and is cast to a list of IUsuario;
                // a payload of another type throws InvalidCastException.
                return (List<IUsuario>)new ComprimirDescomprimir().Descomprimir(cliente.ConsultarUsuariosRoles(usuario));
            }
        }

        /// <summary>
        /// Verifica la respuesta del reCAPTCHA contra el servicio de verificación configurado.
        /// </summary>
        public bool ValidarReCaptcha(string captcha)
        {
            // The configured secret and the token sent by the browser are posted as form fields to
            // the configured verification address.
            NameValueCollection datos = new NameValueCollection();
            datos["secret"] = ConfigurationManager.AppSettings["ReCaptchaLlaveSecreta"];
            datos["response"] = captcha;
            using (WebClient cliente = new WebClient())
            {
                byte[] respuesta = cliente.UploadValues(ConfigurationManager.AppSettings["ReCaptchaUrlVerificar"], datos);
                // Reads the success flag from the JSON reply; a reply without that field makes the
                // cast throw, and network failures throw from UploadValues.
                return (bool)JObject.Parse(Encoding.UTF8.GetString(respuesta))["success"];
            }
        }

        public string ObtenerTextoPlano(string texto)
        {
            // Null input is treated as empty text. For example, "<b>A &amp; B</b> " yields "A &
            // B": tags dropped, entities decoded, spaces trimmed.
            HtmlAgilityPack.HtmlDocument documento = new HtmlAgilityPack.HtmlDocument();
            documento.LoadHtml(texto ?? string.Empty);
            return HtmlAgilityPack.HtmlEntity.DeEntitize(documento.DocumentNode.InnerText).Trim();
        }

        public ISistema ObtenerSistemaActual()
        {
            ISistema sistema = ContenedorTipos.ObtenerInstancia<ISistema>();
            // The container instance is passed to MelvatiaManejadorBitacora.Inicializar before the
            // system code is set.
            MelvatiaManejadorBitacora.Inicializar(sistema);
            sistema.CodigoSistema = Convert.ToInt32(ConfigurationManager.AppSettings["CodigoSistema"]);
            using (SIAWcfMELVATIASeguridadClient cliente = new SIAWcfMELVATIASeguridadClient())
            {
                // Returns the record the service sends back, not the local instance.
                return cliente.ObtenerSistema(sistema);
            }
        }

        /// <summary>
        /// Idioma de los reportes (identificador de configuración regional de Word).
        /// </summary>
        public short ObtenerLenguageReporte()
        {
            // The es-CR locale identifier is 5130, which fits in a short.
            return (short)new CultureInfo("es-CR").LCID;
        }

        public string ObtenerFormatoEncabezado()
        {
            return ObtenerValorParametro(ParametrosGenerales.ReporteFormatoEncabezado);
        }

        public string ObtenerFormatoPiePagina()
        {
            return ObtenerValorParametro(ParametrosGenerales.ReporteFormatoPiePagina);
        }

        public bool? ObtenerLineaPiePaginaReportes()
        {
            bool indicadorLinea;
            // bool.TryParse accepts only true or false, ignoring case and surrounding spaces; a
            // missing parameter or any other text falls back to true, so a value is always
            // returned.
            if (!bool.TryParse(ObtenerValorParametro(ParametrosGenerales.IndicadorLineaPiePaginaReporte), out indicadorLinea))
            {
                indicadorLinea = true;
            }
            return indicadorLinea;
        }

        private static string ObtenerValorParametro(ParametrosGenerales codigo)
        {
            IParametroGeneral parametro = ContenedorTipos.ObtenerInstancia<IParametroGeneral>();
            MelvatiaManejadorBitacora.Inicializar(parametro);
            // Convert.ToInt32 on the enum gives its numeric value, which is the code the parameter
            // service is queried by.
            parametro.CodigoParametroGeneral = Convert.ToInt32(codigo);
            using (SIAWcfParametroGeneralClient proxy = new SIAWcfParametroGeneralClient())
            {
                // Returns the first row's Valor, or null when the service returns no rows.
                return proxy.ConsultarParametroGeneral(parametro).FirstOrDefault()?.Valor;
            }
        }
    }
}
