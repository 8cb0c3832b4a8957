namespace MELVATIA.Seguridad.Servicios.Proxies
{
    using MELVATIA.Seguridad.Entidades.Interfaces;
    using MELVATIA.Seguridad.Servicios.Interfaces;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>Clase Proxy para las funciones Wcf de Autenticacion</summary>,
    public class MelvatiaPxyAutenticacion : ClientBase<IMelvatiaWcfAutenticacion>, IMelvatiaWcfAutenticacion
    {
        #region IMelvatiaWcfAutenticacion Miembros

        /// <summary>función que autentica usuarios</summary>,
        public bool AutenticarUsuario(IUsuario iUsuario)
        {
            // Returns only the outcome flag, and the argument is not updated.
            return Channel.AutenticarUsuario(iUsuario);
        }
        /// <summary>función que consulta un usuario</summary>,
        public List<IUsuario> ConsultarUsuario(IUsuario iUsuario)
        {
            return Channel.ConsultarUsuario(iUsuario);
        }

        /// <summary>Función que modifica un registro de Usuario</summary>, 
        public int Modificar(IUsuario iUsuario)
        {
            return Channel.Modificar(iUsuario);
        }

        /// <summary>
        /// Because of ref, the caller's variable is reassigned to whatever user object the service
        /// returns.
        /// </summary>
        public bool AutenticarUsuarioSistema(ref IUsuario iUsuario)
        {
            return Channel.AutenticarUsuarioSistema(ref iUsuario);
        }

        #endregion
    }
}
