/*
 * Proxy for the entity maintenance contract. Every method is a one-line pass-through to
 * ClientBase's Channel, so the request object, the result and any exception all come straight from
 * the service.
 */
namespace MELVATIA.Seguridad.Servicios.Proxies
{
    using MELVATIA.Seguridad.Entidades.Interfaces;
    using MELVATIA.Seguridad.Servicios.Interfaces;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>Clase Proxy para las funciones Wcf de Entidades</summary>,
    public class MelvatiaPxyEntidades : ClientBase<IMelvatiaWcfEntidades>, IMelvatiaWcfEntidades
    {
        #region IMelvatiaWcfEntidades Miembros,

        /// <summary>
        /// Actualizar and Eliminar return an IMensaje outcome while Agregar returns an IEntidades,
        /// so callers read results differently for each operation.
        /// </summary>
        public IMensaje Actualizar(IEntidades Ientidad)
        {
            return Channel.Actualizar(Ientidad);
        }

        public IEntidades Agregar(IEntidades Ientidad)
        {
            return Channel.Agregar(Ientidad);
        }

        public IMensaje Eliminar(IEntidades Ientidad)
        {
            return Channel.Eliminar(Ientidad);
        }

        /// <summary>
        /// The four query methods take the same IEntidades argument as their filter and differ only
        /// in the service operation they reach.
        /// </summary>
        public IEnumerable<IEntidades> Consultar(IEntidades Ientidad)
        {
            return Channel.Consultar(Ientidad);
        }

        public IEnumerable<IEntidades> ConsultarEntidadesSuperioresDisponibles(IEntidades Ientidad)
        {
            return Channel.ConsultarEntidadesSuperioresDisponibles(Ientidad);
        }

        public IEnumerable<IEntidades> ConsultarMantenimiento(IEntidades Ientidad)
        {
            return Channel.ConsultarMantenimiento(Ientidad);
        }

        public IEnumerable<IEntidades> ConsultarEstructuraEntidad(IEntidades Ientidad)
        {
            return Channel.ConsultarEstructuraEntidad(Ientidad);
        }

        public IEntidades Obtener(IEntidades Ientidad)
        {
            return Channel.Obtener(Ientidad);
        }


        #endregion
    }
}
