using MELVATIA.SIAP.Entidades.Interfaces;
using System.Collections.Generic;

namespace MELVATIA.SIAP.LogicaNegocios.Interfaces
{
    /// <summary>
    /// La Interfaz define el comportamiento de la entidad IConfiguracionTextos
    /// </summary>

    public interface ILnConfiguracionTextos
    {
        /// <summary>
        /// Consulta los datos de la configuración de textos
        /// </summary>
        /// <param name="IconfiguracionTexto"></param>
        /// <returns></returns>
        List<IConfiguracionTexto> ConsultarConfiguracionTexto(IConfiguracionTexto IconfiguracionTexto);

    }
}
