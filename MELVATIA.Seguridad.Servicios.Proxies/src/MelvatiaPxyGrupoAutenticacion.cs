/*
 * Proxy for authentication groups that passes each IGrupoAutenticacion straight through the
 * ClientBase channel and returns the service's reply unchanged.
 */
namespace MELVATIA.Seguridad.Servicios.Proxies
{
    using MELVATIA.Seguridad.Entidades.Interfaces;
    using MELVATIA.Seguridad.Servicios.Interfaces;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>Clase Proxy para las funciones Wcf de GruposAutenticacion</summary>,
    public class MelvatiaPxyGrupoAutenticacion : ClientBase<IMelvatiaWcfGrupoAutenticacion>, IMelvatiaWcfGrupoAutenticacion
    {
        #region IMelvatiaWcfGrupoAutenticacion Miembros,

        /// <summary>
        /// Actualizar, Agregar and Eliminar all report through IMensaje rather than returning the
        /// stored group, so a caller that needs the saved record must query again with Consultar.
        /// </summary>
        public IMensaje Actualizar(IGrupoAutenticacion IgruposAutenticacion)
        {
            return Channel.Actualizar(IgruposAutenticacion);
        }

        public IMensaje Agregar(IGrupoAutenticacion IgruposAutenticacion)
        {
            return Channel.Agregar(IgruposAutenticacion);
        }

        public IEnumerable<IGrupoAutenticacion> Consultar(IGrupoAutenticacion IgruposAutenticacion)
        {
            return Channel.Consultar(IgruposAutenticacion);
        }

        public IMensaje Eliminar(IGrupoAutenticacion IgruposAutenticacion)
        {
            return Channel.Eliminar(IgruposAutenticacion);
        }
        #endregion
    }
}
