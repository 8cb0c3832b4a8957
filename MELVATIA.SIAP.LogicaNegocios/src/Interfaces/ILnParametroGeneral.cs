using MELVATIA.SIAP.Entidades.Interfaces;
using System.Collections.Generic;

namespace MELVATIA.SIAP.LogicaNegocios.Interfaces
{
    /// <summary>
    /// La Interfaz define el comportamiento de la entidad ILnParametroGeneral
    /// </summary>
    public interface ILnParametroGeneral
    {
        /// <summary>
        /// Consulta los Parámetros Generales
        /// </summary>
        /// <param name="IparametroGeneral"></param>
        /// <returns></returns>
        List<IParametroGeneral> ConsultarParametrosGenerales(IParametroGeneral IparametroGeneral);
    }
}
