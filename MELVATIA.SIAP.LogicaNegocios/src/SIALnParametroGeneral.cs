/*
 * Passes the general-parameter query through to the data-access layer, which is resolved from
 * ContenedorTipos on each call, and returns its list unchanged.
 */
using MELVATIA.SIAP.AccesoDatos.Interfaces;
using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.SIAP.LogicaNegocios.Interfaces;
using MELVATIA.Seguridad.ManejadorDependencias;
using System.Collections.Generic;

namespace MELVATIA.SIAP.LogicaNegocios
{
    /// <summary>
    /// La clase Implementa la interfaz ILnParametroGeneral.
    /// </summary>
    public class SIALnParametroGeneral:ILnParametroGeneral
    {
        #region metodos
        /// <summary>
        /// Consulta los Parámetros Generales
        /// </summary>
        /// <param name="IparametroGeneral"></param>
        /// <returns></returns>
        public List<IParametroGeneral> ConsultarParametrosGenerales(IParametroGeneral IparametroGeneral)
        {
            // Resolved per call; nothing is cached in this class between queries.
            var adParametroGeneral = ContenedorTipos.ObtenerInstancia<IAdParametroGeneral>();
            // Whatever properties of IparametroGeneral the data layer treats as filters decide
            // which parameters come back; no filtering happens here.
            return adParametroGeneral.ConsultarParametrosGenerales(IparametroGeneral);
        }
        #endregion
    }
}
