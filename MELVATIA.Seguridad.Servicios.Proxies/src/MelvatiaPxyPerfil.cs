/*
 * Proxy for profiles. Each method hands its arguments to the ClientBase channel and returns the
 * service's reply; the compressed-profile byte array is carried only by Actualizar and Agregar.
 */
namespace MELVATIA.Seguridad.Servicios.Proxies
{
    using MELVATIA.Seguridad.Entidades.Interfaces;
    using MELVATIA.Seguridad.Servicios.Interfaces;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>Clase Proxy para las funciones Wcf de Perfiles</summary>,
    public class MelvatiaPxyPerfil : ClientBase<IMelvatiaWcfPerfil>, IMelvatiaWcfPerfil
    {
        #region IMelvatiaWcfPerfil Miembros

        /// <summary>
        /// The null default on IperfilComprimido applies only when the call is made through this
        /// class type; a call through IMelvatiaWcfPerfil uses that interface's own declaration.
        /// Either way the array, null included, is passed on untouched.
        /// </summary>
        public IMensaje Actualizar(IPerfil Iperfil, byte[] IperfilComprimido = null)
        {
            return Channel.Actualizar(Iperfil, IperfilComprimido);
        }

        public IMensaje Agregar(IPerfil Iperfil, byte[] IperfilComprimido = null)
        {
            return Channel.Agregar(Iperfil, IperfilComprimido);
        }

        public IMensaje Eliminar(IPerfil Iperfil)
        {
            return Channel.Eliminar(Iperfil);
        }

        public IEnumerable<IPerfil> Consultar(IPerfil Iperfil)
        {
            return Channel.Consultar(Iperfil);
        }

        public IEnumerable<IPerfil> ConsultarPerfilesPorRecursos(IPerfil Iperfil)
        {
            return Channel.ConsultarPerfilesPorRecursos(Iperfil);
        }

        public IMensaje DesactivarPerfiles(IPerfil Iperfil)
        {
            return Channel.DesactivarPerfiles(Iperfil);
        }

        #endregion
    }
}
