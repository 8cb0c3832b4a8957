/*
 * Data-access contract with one query that takes an IParametroGeneral and returns a list of
 * general parameters.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Collections.Generic;
using MELVATIA.SIAP.Entidades.Interfaces;

namespace MELVATIA.SIAP.AccesoDatos.Interfaces
{
    public interface IAdParametroGeneral
    {
        List<IParametroGeneral> ConsultarParametrosGenerales(IParametroGeneral IparametroGeneral);
    }
}
