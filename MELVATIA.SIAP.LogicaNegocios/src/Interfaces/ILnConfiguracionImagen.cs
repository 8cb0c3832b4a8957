using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades.Interfaces;

namespace MELVATIA.SIAP.LogicaNegocios.Interfaces
{
    /// <summary>
    /// La Interfaz define el comportamiento de la entidad IConfiguracionImagenes
    /// </summary>

    public interface ILnConfiguracionImagen
    {
        /// <summary>
        /// Consulta los datos de la configuración de imágenes
        /// </summary>
        /// <param name="Iconfiguracion"></param>
        /// <returns></returns>
        byte[] ObtenerConfiguracionImagenes(IConfiguracionImagenes Iconfiguracion);
       
    }
}
