/*
 * Returns image configuration as a byte array by resolving the image business-layer object from
 * ContenedorTipos on each call. A MelvatiaExcepcion is converted by
 * Utilitario.LanzarFaultException into the exception that is thrown.
 */
namespace MELVATIA.SIAP.Servicios
{
    using MELVATIA.Seguridad.Entidades;
    using MELVATIA.Seguridad.ManejadorDependencias;
    using MELVATIA.SIAP.Entidades.Interfaces;
    using MELVATIA.SIAP.LogicaNegocios.Interfaces;
    using MELVATIA.SIAP.Servicios.Interfaces;
    using MELVATIA.SIAP.Servicios.Utilitarios;

    public class SIAWcfConfiguracionImagenes : ISIAWcfConfiguracionImagenes
    {
        public byte[] ObtenerConfiguracionImagenes(IConfiguracionImagenes Iconfiguracion)
        {
            try
            {
                // A new lookup happens per call, because the class keeps no field for this object.
                ILnConfiguracionImagen lnConfiguracionImagen = ContenedorTipos.ObtenerInstancia<ILnConfiguracionImagen>();
                return lnConfiguracionImagen.ObtenerConfiguracionImagenes(Iconfiguracion);
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }
    }
}
