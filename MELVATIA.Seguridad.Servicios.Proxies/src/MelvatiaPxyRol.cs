/*
 * Proxy for roles. Every member forwards its argument to the channel inherited from ClientBase and
 * returns the service's result as received, so role lookups, profile lookups and status changes
 * share one connection per instance.
 */
namespace MELVATIA.Seguridad.Servicios.Proxies
{
    using MELVATIA.Seguridad.Entidades;
    using MELVATIA.Seguridad.Entidades.Interfaces;
    using MELVATIA.Seguridad.Servicios.Interfaces;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>Clase Proxy para las funciones Wcf de Roles</summary>,
    public class MelvatiaPxyRol : ClientBase<IMelvatiaWcfRol>, IMelvatiaWcfRol
    {
        #region IMelvatiaWcfRol Miembros,

        public IMensaje Actualizar(IRol Irol)
        {
            return Channel.Actualizar(Irol);
        }

        public IMensaje Agregar(IRol Irol)
        {
            return Channel.Agregar(Irol);
        }

        public IEnumerable<IRol> Consultar(IRol Irol)
        {
            return Channel.Consultar(Irol);
        }

        /// <summary>
        /// Takes an IUsuario rather than an IRol, unlike the other queries in this class.
        /// </summary>
        public IEnumerable<IRol> ConsultarRolesNoAsignadosUsuario(IUsuario Iusuario)
        {
            return Channel.ConsultarRolesNoAsignadosUsuario(Iusuario);
        }

        /// <summary>
        /// Returns the concrete MelvatiaPerfil type instead of the IPerfil interface, which is why
        /// the Entidades namespace is imported.
        /// </summary>
        public IEnumerable<MelvatiaPerfil> ConsultarPerfiles(IRol Irol)
        {
            // The channel's result is returned as is, so the concrete element type comes from the
            // contract and its serialization, not from any conversion here.
            return Channel.ConsultarPerfiles(Irol);
        }

        /// <summary>
        /// ConsultarRolesPorPerfiles and ConsultarRolesPorSistemas return List rather than
        /// IEnumerable, so callers can index and count without enumerating again.
        /// </summary>
        public List<IRol> ConsultarRolesPorPerfiles(IRol Irol)
        {
            return Channel.ConsultarRolesPorPerfiles(Irol);
        }

        public List<IRol> ConsultarRolesPorSistemas(IRol Irol)
        {
            return Channel.ConsultarRolesPorSistemas(Irol);
        }

        public IMensaje EliminarRol(IRol Irol)
        {
            return Channel.EliminarRol(Irol);
        }

        public IMensaje DesactivarRoles(IRol Irol)
        {
            return Channel.DesactivarRoles(Irol);
        }

        #endregion
    }
}
