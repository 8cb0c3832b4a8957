namespace MELVATIA.Seguridad.Servicios.Proxies
{
    using MELVATIA.Seguridad.Entidades.Interfaces;
    using MELVATIA.Seguridad.Servicios.Interfaces;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>Clase Proxy para las funciones Wcf de Autenticacion externo</summary>,
    public class MelvatiaPxyAutenticacionExterno : ClientBase<IMelvatiaWcfAutenticacionExterno>, IMelvatiaWcfAutenticacionExterno
    {
        #region IMelvatiaWcfAutenticacion Miembros

        /// <summary>función que autentica usuarios</summary>,
        public bool AutenticarUsuario(IUsuario iUsuario)
        {
            // Returns only a flag. Any user data the service fills in on its side is not copied
            // back, unlike AutenticarUsuarioSistema.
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

        #endregion

        #region IMelvatiaWcfAutenticacionExterno Miembros


        /// <summary>
        /// The ref parameter lets the service replace the caller's IUsuario with the instance it
        /// sends back, so the reference held before the call may differ after it.
        /// </summary>
        public bool AutenticarUsuarioSistema(ref IUsuario iUsuario)
        {
            return Channel.AutenticarUsuarioSistema(ref iUsuario);
        }

        #endregion
    }
}
