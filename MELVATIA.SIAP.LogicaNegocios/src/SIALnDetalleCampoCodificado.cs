/*
 * Passes the query for detail rows of a coded field through to the data-access layer, which is
 * resolved from ContenedorTipos on every call, and returns the typed list it builds.
 */
using MELVATIA.SIAP.AccesoDatos.Interfaces;
using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.SIAP.LogicaNegocios.Interfaces;
using MELVATIA.Seguridad.ManejadorDependencias;
using System.Collections.Generic;

namespace MELVATIA.SIAP.LogicaNegocios
{
    /// <summary>
    /// La Clase Implementa la interfaz ILnDetalleCampoCodificado.
    /// </summary>
    public class SIALnDetalleCampoCodificado : ILnDetalleCampoCodificado
    {
        #region metodos
        /// <summary>
        /// Consulta los DetallesCampoCodificado por campoCodificado
        /// </summary>
        /// <param name="Idetalle"></param>
        /// <returns></returns>
        public List<IDetalleCampoCodificado> ConsultarDetallePorCampoCodificado(IDetalleCampoCodificado Idetalle)
        {
            // A fresh lookup per call; the class keeps no state between calls.
            var adDetalleCampoCodificado = ContenedorTipos.ObtenerInstancia<IAdDetalleCampoCodificado>();
            // The filter object is forwarded untouched, so the data layer alone decides which
            // properties of Idetalle act as filters.
            return adDetalleCampoCodificado.ConsultarDetallePorCampoCodificado(Idetalle);
        }
        #endregion
    }
}
