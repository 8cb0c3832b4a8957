using MELVATIA.SIAP.Entidades.Interfaces;
using System.Collections.Generic;

namespace MELVATIA.SIAP.LogicaNegocios.Interfaces
{
    /// <summary>
    /// La Interfaz define el comportamiento de la entidad ILnDetalleCampoCodificado
    /// </summary>
    public interface ILnDetalleCampoCodificado
    {
        /// <summary>
        /// Consulta los DetallesCampoCodificado por campoCodificado
        /// </summary>
        /// <param name="Idetalle"></param>
        /// <returns></returns>
        List<IDetalleCampoCodificado> ConsultarDetallePorCampoCodificado(IDetalleCampoCodificado Idetalle);
    }
}
