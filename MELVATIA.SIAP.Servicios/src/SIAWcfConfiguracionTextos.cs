/*
 * Returns text configurations by passing the caller's entity to a business-layer object resolved
 * from ContenedorTipos on each call. Unlike the neighbouring services, every exception, including
 * MelvatiaExcepcion, is rethrown unchanged and is not converted by
 * Utilitario.LanzarFaultException.
 */
namespace MELVATIA.SIAP.Servicios
{
    using System;
    using System.Collections.Generic;
    using MELVATIA.Seguridad.Entidades;
    using MELVATIA.Seguridad.ManejadorCache;
    using MELVATIA.Seguridad.ManejadorDependencias;
    using MELVATIA.SIAP.Entidades.Interfaces;
    using MELVATIA.SIAP.LogicaNegocios.Interfaces;
    using MELVATIA.SIAP.Servicios.Interfaces;
    using MELVATIA.SIAP.Servicios.Utilitarios;

    public class SIAWcfConfiguracionTextos : ISIAWcfConfiguracionTextos
    {
        public List<IConfiguracionTexto> ConsultarConfiguracionTexto(IConfiguracionTexto IconfiguracionTexto)
        {
            try
            {
                ILnConfiguracionTextos lnConfiguracionTextos = ContenedorTipos.ObtenerInstancia<ILnConfiguracionTextos>();
                return lnConfiguracionTextos.ConsultarConfiguracionTexto(IconfiguracionTexto);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
