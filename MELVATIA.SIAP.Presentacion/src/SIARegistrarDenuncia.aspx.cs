using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using MELVATIA.Seguridad.ManejadorDependencias;
using BM = MELVATIA.Seguridad.ManejadorBitacora.MelvatiaManejadorBitacora;
using AE = MELVATIA.SIAP.Entidades;

namespace MELVATIA.SIAP.Presentacion
{
    /// <summary>
    /// Se encarga de la funionalidad de Registrar denuncia
    /// </summary>
    public partial class SIARegistrarDenuncia : Utilitarios.Pagina
    {
        /// <summary>
        /// Evento de carga de la página
        /// </summary>
        /// <param name="sender">Objeto que realiza la llamada</param>
        /// <param name="e">Argumentos de evento</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            PaginaMaestra.UrlAyuda = Resources.RecursoAyuda.AyudaRegistrarDenuncia;
            PaginaMaestra.NombreSistema = TituloPantallasDenuncias();
            PaginaMaestra.NombrePagina = Resources.RecursoEtiquetas.EtqRegistrarDenuncia;
            //se genera el Guid de la denuncia
            string strGuidDenuncia = Guid.NewGuid().ToString("N");
            hdfGuid.Value = strGuidDenuncia;
            // Calls the parameter service on every load, postbacks included.
            hdfMostrarLineamientos.Value = ObtenerParamentroMostrarLineamiento();
        }
        /// <summary>
        /// Funcion que determina si se muestran los lineamientos
        /// True si se muestran los lineamientos
        /// </summary>
        /// <returns>string True/False</returns>
        public string ObtenerParamentroMostrarLineamiento()
        {
            var strValorParametro = "False";

            AE.Interfaces.IParametroGeneral parametroGeneral = ContenedorTipos.ObtenerInstancia<AE.Interfaces.IParametroGeneral>();
            // The query is keyed only by this code; the guidelines flag is read from the
            // IndicadorMostrarLineamientos general parameter.
            parametroGeneral.CodigoParametroGeneral = Convert.ToInt16(AE.ParametrosGenerales.IndicadorMostrarLineamientos);
            using (SIAWcfParametroGeneral.SIAWcfParametroGeneralClient obcliParametros = new SIAWcfParametroGeneral.SIAWcfParametroGeneralClient())
            {
                // FirstOrDefault keeps only the first matching row and yields null when the
                // service returns none, leaving the default.
                parametroGeneral = obcliParametros.ConsultarParametroGeneral(parametroGeneral).FirstOrDefault();
            }

            if(parametroGeneral != null)
            {
                // Lowercased, so a stored "True" reaches the hidden field as "true"; the default
                // "False" keeps its capital, so client code comparing this value sees two
                // spellings.
                strValorParametro = parametroGeneral.Valor.ToLower();
            }
            return strValorParametro;
        }

        /// <summary>
        /// Funcion que obtiene el mensaje de confirmacion al finalizar el registro de la denuncia 
        /// </summary>
        /// <returns></returns>
        public string MensajeConfirmacionFinalizarRegistro()
        {
            AE.Interfaces.IParametroGeneral parametroGeneral = ContenedorTipos.ObtenerInstancia<AE.Interfaces.IParametroGeneral>();
            BM.Inicializar(parametroGeneral, true);
            BM.Inicializar(ContenedorTipos.ObtenerInstancia<AE.Interfaces.IFormatos>(), true);

            parametroGeneral.CodigoParametroGeneral = Convert.ToInt32(AE.ParametrosGenerales.MensajeConfirmacionFinalizarRegistroDenuncia);

            // The type is set to Cadena so the query also filters on parameter type, not only on
            // the code.
            parametroGeneral.TipoParametro = ContenedorTipos.ObtenerInstancia<AE.Interfaces.IDetalleCampoCodificado>();
            parametroGeneral.TipoParametro.CodigoDetalle = Convert.ToInt32(AE.TiposParametros.Cadena);

            using (SIAWcfParametroGeneral.SIAWcfParametroGeneralClient obcliParametroGeneral = new SIAWcfParametroGeneral.SIAWcfParametroGeneralClient())
            {
                parametroGeneral = obcliParametroGeneral.ConsultarParametroGeneral(parametroGeneral).FirstOrDefault();
            }

            // Used only when a row is found and its value contains both "¿" and "?"; any other
            // value falls back to the resource label. A null Valor would throw here.
            if (parametroGeneral != null && parametroGeneral.Valor.Contains("¿") && parametroGeneral.Valor.Contains("?"))
            {
                return parametroGeneral.Valor;
            }
            else
            {
                return Resources.RecursoEtiquetas.EtqConfirmarGuardarFinalizarDenuncia;
            }

        }
    }
}
