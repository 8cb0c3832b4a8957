/*
 * Proxy for systems that passes each ISistema or IUsuario argument through the ClientBase channel.
 * Actualizar and Agregar return an ISistema, while Desactivar, Activar and Eliminar return an
 * IMensaje outcome, so callers handle the two groups differently.
 */
namespace MELVATIA.Seguridad.Servicios.Proxies
{
    using MELVATIA.Seguridad.Entidades.Interfaces;
    using MELVATIA.Seguridad.Servicios.Interfaces;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>Clase Proxy para las funciones Wcf de Sistema</summary>,
    public class MelvatiaPxySistema : ClientBase<IMelvatiaWcfSistema>, IMelvatiaWcfSistema
    {
        public ISistema Actualizar(ISistema Isistema)
        {
            return Channel.Actualizar(Isistema);
        }

        public ISistema Agregar(ISistema Isistema)
        {
            return Channel.Agregar(Isistema);
        }

        public IEnumerable<ISistema> Consultar(ISistema Isistema)
        {
            return Channel.Consultar(Isistema);
        }

        public IEnumerable<ISistema> ConsultarPorNombre(ISistema Isistema)
        {
            return Channel.ConsultarPorNombre(Isistema);
        }

        public IMensaje Desactivar(ISistema Isistema)
        {
            return Channel.Desactivar(Isistema);
        }

        public IMensaje Activar(ISistema Isistema)
        {
            return Channel.Activar(Isistema);
        }

        /// <summary>
        /// Obtener returns a single ISistema, while Consultar, ConsultarPorNombre and
        /// ConsultarSistemasFiltro return sequences built from the same kind of filter object.
        /// </summary>
        public ISistema Obtener(ISistema Isistema)
        {
            return Channel.Obtener(Isistema);
        }

        public IMensaje Eliminar(ISistema Isistema)
        {
            return Channel.Eliminar(Isistema);
        }

        /// <summary>
        /// The only query here keyed by an IUsuario rather than an ISistema.
        /// </summary>
        public IEnumerable<ISistema> ConsultarSistemaUsuario(IUsuario Iusuario)
        {
            return Channel.ConsultarSistemaUsuario(Iusuario);
        }

        public IEnumerable<ISistema> ConsultarSistemasFiltro(ISistema Isistema)
        {
            return Channel.ConsultarSistemasFiltro(Isistema);
        }
    }
}
