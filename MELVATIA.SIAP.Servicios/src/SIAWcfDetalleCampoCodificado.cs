/*
 * Returns the detail entries of a coded field by resolving the business-layer object from
 * ContenedorTipos on each call and passing the caller's entity through.
 */
namespace MELVATIA.SIAP.Servicios
{
    using System;
    using System.Collections.Generic;
    using MELVATIA.Seguridad.Entidades;
    using MELVATIA.Seguridad.ManejadorDependencias;
    using MELVATIA.SIAP.Entidades.Interfaces;
    using MELVATIA.SIAP.LogicaNegocios.Interfaces;
    using MELVATIA.SIAP.Servicios.Interfaces;
    using MELVATIA.SIAP.Servicios.Utilitarios;

    public class SIAWcfDetalleCampoCodificado : ISIAWcfDetalleCampoCodificado
    {
        public List<IDetalleCampoCodificado> ConsultarDetallePorCampoCodificado(IDetalleCampoCodificado Idetalle)
        {
            try
            {
                // The inner catch rethrows every exception unchanged. A MelvatiaExcepcion then
                // reaches the outer catch and is converted by Utilitario.LanzarFaultException,
                // while all other exceptions leave the method as they were.
                try
                {
                    ILnDetalleCampoCodificado lnDetalleCampoCodificado = ContenedorTipos.ObtenerInstancia<ILnDetalleCampoCodificado>();
                    return lnDetalleCampoCodificado.ConsultarDetallePorCampoCodificado(Idetalle);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }
    }
}
