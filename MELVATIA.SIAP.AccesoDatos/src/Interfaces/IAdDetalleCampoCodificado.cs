/*
 * Data-access contract with one query that takes an IDetalleCampoCodificado and returns a list of
 * them.
 */
using System.Collections.Generic;
using MELVATIA.SIAP.Entidades.Interfaces;

namespace MELVATIA.SIAP.AccesoDatos.Interfaces
{
    public interface IAdDetalleCampoCodificado
    {        
        List<IDetalleCampoCodificado> ConsultarDetallePorCampoCodificado(IDetalleCampoCodificado Idetalle);
    }
}
