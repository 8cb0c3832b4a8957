/*
 * Proxy for messaging providers that forwards add, update, delete and lookup calls through the
 * ClientBase channel and returns the service's replies unchanged.
 */
namespace MELVATIA.Seguridad.Servicios.Proxies
{
    using MELVATIA.Seguridad.Entidades.Interfaces;
    using MELVATIA.Seguridad.Servicios.Interfaces;
    using System.Collections.Generic;
    using System.ServiceModel;
    
    /// <summary>
    /// Proxy for messaging providers. ObtenerServicioMensajeria and
    /// ObtenerServicioMensajeriaPorSistema are also exposed by MelvatiaPxyAlertas through another
    /// contract.
    /// </summary>
    public class MelvatiaPxyServicioMensajeria : ClientBase<IMelvatiaWcfServicioMensajeria>, IMelvatiaWcfServicioMensajeria
    {
        #region IMelvatiaWcfServicioMensajeria Miembros

        /// <summary>
        /// Adding, updating and deleting all report through IMensaje, while the two lookups return
        /// List&lt;IServicioMensajeria&gt;.
        /// </summary>
        public IMensaje AgregarServicioMensajeria(IServicioMensajeria IservicioMensajeria)
        {
            return Channel.AgregarServicioMensajeria(IservicioMensajeria);
        }

        public IMensaje ActualizarServicioMensajeria(IServicioMensajeria IservicioMensajeria)
        {
            return Channel.ActualizarServicioMensajeria(IservicioMensajeria);
        }

        /// <summary>
        /// activo is nullable and reaches the service unchanged, null included; any default is
        /// decided by the service.
        /// </summary>
        public List<IServicioMensajeria> ObtenerServicioMensajeriaPorSistema(ISistema Isistema, bool? activo)
        {
            return Channel.ObtenerServicioMensajeriaPorSistema(Isistema, activo);
        }

        public List<IServicioMensajeria> ObtenerServicioMensajeria(IServicioMensajeria IservicioMensajeria)
        {
            return Channel.ObtenerServicioMensajeria(IservicioMensajeria);
        }

        public IMensaje EliminarServicioMensajeria(IServicioMensajeria IservicioMensajeria)
        {
            return Channel.EliminarServicioMensajeria(IservicioMensajeria);
        }
        #endregion
    }
}
