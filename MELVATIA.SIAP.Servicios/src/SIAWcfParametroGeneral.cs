/*
 * Returns general parameters by resolving the parameter business-layer object from ContenedorTipos
 * on each call. A MelvatiaExcepcion is converted by Utilitario.LanzarFaultException into the
 * exception that is thrown.
 */
namespace MELVATIA.SIAP.Servicios
{
    using System.Collections.Generic;
    using MELVATIA.Seguridad.Entidades;
    using MELVATIA.Seguridad.ManejadorDependencias;
    using MELVATIA.SIAP.Entidades.Interfaces;
    using MELVATIA.SIAP.LogicaNegocios.Interfaces;
    using MELVATIA.SIAP.Servicios.Interfaces;
    using MELVATIA.SIAP.Servicios.Utilitarios;

    public class SIAWcfParametroGeneral : ISIAWcfParametroGeneral
    {
        public List<IParametroGeneral> ConsultarParametroGeneral(IParametroGeneral IparametroGeneral)
        {
            try
            {
                ILnParametroGeneral lnParametroGeneral = ContenedorTipos.ObtenerInstancia<ILnParametroGeneral>();
                // The service method name is singular while the business-layer call it forwards to
                // is plural, and the caller's entity passes through unchanged.
                return lnParametroGeneral.ConsultarParametrosGenerales(IparametroGeneral);
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }
    }
}
