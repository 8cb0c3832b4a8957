/*
 * Proxy for authentication parameters that sends each IParametrosAutenticacion through the
 * ClientBase channel and returns the service's reply without change.
 */
namespace MELVATIA.Seguridad.Servicios.Proxies
{
    using MELVATIA.Seguridad.Entidades.Interfaces;
    using MELVATIA.Seguridad.Servicios.Interfaces;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>Clase Proxy para las funciones Wcf de ParametrosAutenticacion</summary>,
    public class MelvatiaPxyParametrosAutenticacion : ClientBase<IMelvatiaWcfParametrosAutenticacion>, IMelvatiaWcfParametrosAutenticacion
    {
        #region IMelvatiaWcfParametrosAutenticacion Miembros,

        /// <summary>
        /// Actualizar, Agregar and Eliminar report only through IMensaje, so a caller that needs
        /// the stored parameters has to read them back with Consultar.
        /// </summary>
        public IMensaje Actualizar(IParametrosAutenticacion IparametrosAutenticacion)
        {
            return Channel.Actualizar(IparametrosAutenticacion);
        }

        public IMensaje Agregar(IParametrosAutenticacion IparametrosAutenticacion)
        {
            return Channel.Agregar(IparametrosAutenticacion);
        }

        public IEnumerable<IParametrosAutenticacion> Consultar(IParametrosAutenticacion IparametrosAutenticacion)
        {
            return Channel.Consultar(IparametrosAutenticacion);
        }

        public IMensaje Eliminar(IParametrosAutenticacion IparametrosAutenticacion)
        {
            return Channel.Eliminar(IparametrosAutenticacion);
        }
        #endregion
    }
}
