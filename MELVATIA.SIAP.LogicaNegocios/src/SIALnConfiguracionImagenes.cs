using MELVATIA.SIAP.AccesoDatos.Interfaces;
using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.SIAP.LogicaNegocios.Interfaces;
using MELVATIA.Seguridad.ManejadorDependencias;

namespace MELVATIA.SIAP.LogicaNegocios
{
    /// <summary>
    /// La Clase Implementa la interfaz ILnConfiguracionImagen.
    /// </summary>
    public class SIALnConfiguracionImagenes: ILnConfiguracionImagen
    {
        #region metodos
        /// <summary>
        /// Consulta los datos de la configuración de imágenes
        /// </summary>
        /// <param name="Iconfiguracion"></param>
        /// <returns></returns>
        public byte[] ObtenerConfiguracionImagenes(IConfiguracionImagenes Iconfiguracion)
        {
            // Resolves the data-layer implementation per call from the type container; no instance
            // is kept between calls.
            var adConfiguracionImagenes = ContenedorTipos.ObtenerInstancia<IAdConfiguracionImagenes>();
            // The byte array is returned exactly as the data layer produced it, with no decoding
            // in this layer.
            return adConfiguracionImagenes.ObtenerConfiguracionImagenes(Iconfiguracion);
        }
        #endregion
    }
}
