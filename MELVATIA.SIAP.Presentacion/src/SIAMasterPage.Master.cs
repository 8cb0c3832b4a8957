/*
 * Serves as the master page shared by the site's pages. During init it writes an anti-forgery
 * token into a placeholder element. On each load it first validates that token on postbacks, then
 * fills hidden fields with localized validation labels, error messages and the configured maximum
 * request size, so client script can read them. Content pages set the help URL, system name and
 * page title through its properties, which read and write the page controls directly.
 */
using System;
using MELVATIA.SIAP.Presentacion.Utilitarios;
using MELVATIA.SIAP.Presentacion.Recursos;
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.SIAP.Entidades;
using System.Configuration;
using System.Web.Configuration;

namespace MELVATIA.SIAP.Presentacion
{
    public partial class SIAMasterPage : System.Web.UI.MasterPage
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            // The token is written before Page_Load so that the Validate call on the next postback
            // finds a matching form field and cookie.
            this.__RequestValidacionToken.InnerHtml = System.Web.Helpers.AntiForgery.GetHtml().ToString();
        }
        public String UrlAyuda
        {
            get
            {
                if (this.hdfUrlAyuda.Value == null)
                {
                    return null;
                }
                return this.hdfUrlAyuda.Value;
            }
            set
            {

                this.hdfUrlAyuda.Value = value;
            }
        }
        public String NombreSistema
        {
            get
            {
                if (this.lblSistema.Text == null)
                {
                    return null;
                }
                return this.lblSistema.Text;
            }
            set
            {
                lblSistema.Text = value;
            }
        }
        public String NombrePagina
        {
            get
            {
                if (this.ltrTituloMaster.Text == null)
                {
                    return null;
                }
                return this.ltrTituloMaster.Text;
            }
            set
            {
                // The getter returns this composed text, not the value that was set. For example,
                // "Usuarios" gives EtqTituloPagina + EtqEspaciadoPagina + "Usuarios", while null
                // or "" gives EtqTituloPagina alone, without the spacer.
                ltrTituloMaster.Text = Resources.RecursoEtiquetas.EtqTituloPagina + (string.IsNullOrEmpty(value) ? "" : Resources.RecursoEtiquetas.EtqEspaciadoPagina) + value;
            }
        }

        Utilitarios.Pagina pagina = new Utilitarios.Pagina();
        protected void Page_Load(object sender, EventArgs e)
        {

            /* CARGA DE ETIQUETAS PARA VALIDACIONES */
            if (this.IsPostBack)
            {
                // Validate compares the posted token with the anti-forgery cookie and throws on a
                // mismatch or when either is missing. That exception ends the load before any
                // labels or size limit are assigned.
                System.Web.Helpers.AntiForgery.Validate();
            }

            AsignarEtiquetas();

            /* CARGA DE TAMAÑO MÁX. DE ARCHIVO DESDE WEB.CONFIG*/
            ConsultarTamanoLimiteConfig();

        }

        protected void ConsultarTamanoLimiteConfig()
        {
            // MaxRequestLength is measured in kilobytes and is copied as plain decimal text. For
            // example, 4096 is written as "4096".
            HttpRuntimeSection objSection = ConfigurationManager.GetSection("system.web/httpRuntime") as HttpRuntimeSection;
            if (objSection != null)
            {
                this.hdfMaximoTamanoPermitidoConfig.Value = Convert.ToString(objSection.MaxRequestLength);
            }
            else
            {
                //Valor por defecto
                this.hdfMaximoTamanoPermitidoConfig.Value = 125829120 + "";
            }
        }

        private void AsignarEtiquetas()
        {
            //Recursos.Valores
            this.hdfEtqIncorrecto.Value = Recursos.Recursos.EtqIncorrecto;
            this.hdfEtqFormatoFechasIncorrecto.Value = Recursos.Recursos.EtqFormatoFechaIncorrecto;
            this.hdfEtqDatoRequerido.Value = Recursos.Recursos.EtqDatoRequerido;
            this.hdfEtqFormatoNoPermitido.Value = Recursos.Recursos.EtqFormatoNoPermitido;
            this.hdfEtqTamanoMaximo.Value = Recursos.Recursos.EtqTamanoMaximo;
            this.hdfEtqMB.Value = Recursos.Recursos.EtqMB;
            this.hdfIncorrecto.Value = Recursos.Recursos.ValorIncorrecto;
            this.hdfRequerido.Value = Recursos.Recursos.EtqRequerido;
            this.hdfTooltipIncorrecto.Value = Recursos.Recursos.ValidacionMinimos;
            //Recursos.Etiquetas
            this.hdfEtqRequerido.Value = Resources.RecursoEtiquetas.EtqRequerido;
            this.hdfEtqNoCaracteresEspeciales.Value = Resources.RecursoEtiquetas.EtqNoCaracteresEspeciales;
            this.hdfEtqMinimosRequeridos.Value = Resources.RecursoEtiquetas.EtqMinimosRequeridos;
            this.hdfEtqIdentificacion.Value = Resources.RecursoEtiquetas.EtqIdentificacion;
            this.hdfEtqNombre.Value = Resources.RecursoEtiquetas.EtqNombre;
            this.hdfEtqEliminar.Value = Resources.RecursoEtiquetas.EtqEliminar;
            try
            {
                // This sets the message code on the instance the container returns to
                // ERROR_PRESENTACION. The catch rethrows unchanged, so a resolution failure still
                // propagates and stops the page load partway through the label assignments.
                ContenedorTipos.ObtenerInstancia<IMensajeSia>().Codigo = MELVATIA.SIAP.Entidades.SIAMensaje.Tiposmensaje.ERROR_PRESENTACION;
            }
            catch (Exception)
            {
                throw;
            }
            // These two texts are fixed literals, unlike the neighbouring fields, which read from
            // resource classes.
            this.hdfErrorGenerico.Value = "Ha ocurrido un error interno. Por favor intente más tarde o comuníquese con el administrador del sistema.";
            this.hdfMensajeControlado.Value = "Mensaje controlado";
            this.hdfErrorCaracteresInvalidos.Value = Recursos.Recursos.ErrorCaracteresInvalidos;
            this.hdfErrorNoConectadoInternet.Value = Recursos.Recursos.ErrorNoConectadoInternet;
            this.hdfErrorNoConexionServidor.Value = Recursos.Recursos.ErrorNoConexionServidor;
            this.hdfErrorTiempoExcedido.Value = Recursos.Recursos.ErrorTiempoExcedido;
        }
    }
}
