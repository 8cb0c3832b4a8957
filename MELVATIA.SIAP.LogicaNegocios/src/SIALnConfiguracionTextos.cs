using MELVATIA.SIAP.AccesoDatos.Interfaces;
using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.SIAP.LogicaNegocios.Interfaces;
using MELVATIA.Seguridad.ManejadorDependencias;
using System.Collections.Generic;

namespace MELVATIA.SIAP.LogicaNegocios
{

    /// <summary>
    /// La Clase Implementa la interfaz ILnConfiguracionTextos.
    /// </summary>
    public class SIALnConfiguracionTextos:ILnConfiguracionTextos
    {
        #region metodos
        /// <summary>
        /// Consulta los datos de la configuración de textos
        /// </summary>
        /// <param name="IconfiguracionTexto"></param>
        /// <returns></returns>
        public List<IConfiguracionTexto> ConsultarConfiguracionTexto(IConfiguracionTexto IconfiguracionTexto)
        {
            // Resolved per call from the type container, so this class holds no state of its own.
            var adConfiguracionTexto = ContenedorTipos.ObtenerInstancia<IAdConfiguracionTextos>();
            // The list of text settings is returned unchanged from the data layer.
            return adConfiguracionTexto.ConsultarConfiguracionTexto(IconfiguracionTexto);
        }
        #endregion
    }
}
