/*
 * Business-layer pass-through for the e-mail alert configuration query: it resolves the
 * data-access implementation from ContenedorTipos and returns its list unchanged.
 */
using MELVATIA.SIAP.AccesoDatos.Interfaces;
using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.SIAP.LogicaNegocios.Interfaces;
using MELVATIA.Seguridad.ManejadorDependencias;
using System.Collections.Generic;

namespace MELVATIA.SIAP.LogicaNegocios
{

    /// <summary>
    /// La Clase Implementa la interfaz ILnConfiguracionAlerta.
    /// </summary>
    public class SIALnConfiguracionAlerta: ILnConfiguracionAlerta
    {
        #region metodos
        /// <summary>
        /// Consulta Alertas de correo
        /// </summary>
        /// <param name="Iconfiguracion"></param>
        /// <returns></returns>
        public List<IConfiguracionAlerta> ConsultarAlertasEnvioCorreo(IConfiguracionAlerta Iconfiguracion)
        {
            // Resolved on every call rather than kept in a field.
            var adConfiguracionAlerta = ContenedorTipos.ObtenerInstancia<IAdConfiguracionAlerta>();
            // No filtering or validation here; the list, or any exception, reaches the caller as
            // the data layer produced it.
            return adConfiguracionAlerta.ConsultarAlertasEnvioCorreo(Iconfiguracion);
        }
        #endregion
    }
}
