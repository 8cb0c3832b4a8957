using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades.Interfaces;
using System.Collections.Generic;

namespace MELVATIA.SIAP.LogicaNegocios.Interfaces
{
    /// <summary>
    /// La Interfaz define el comportamiento de la entidad ILnConfiguracionAlerta
    /// </summary>

    public interface ILnConfiguracionAlerta
    {
        /// <summary>
        /// Consulta las Alertas
        /// </summary>
        /// <param name="Iconfiguracion"></param>
        /// <returns></returns>
        List<IConfiguracionAlerta> ConsultarAlertasEnvioCorreo(IConfiguracionAlerta Iconfiguracion);
    }
}
