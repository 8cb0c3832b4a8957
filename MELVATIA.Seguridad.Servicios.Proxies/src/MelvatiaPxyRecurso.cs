namespace MELVATIA.Seguridad.Servicios.Proxies
{
    using MELVATIA.Seguridad.Entidades.Interfaces;
    using MELVATIA.Seguridad.Servicios.Interfaces;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>Clase Proxy para las funciones Wcf de Recursos</summary>,
    public class MelvatiaPxyRecurso : ClientBase<IMelvatiaWcfRecurso>, IMelvatiaWcfRecurso
    {
        #region IMelvatiaWcfRecurso Miembros,

        public IMensaje Actualizar(IRecurso Irecurso)
        {
            return Channel.Actualizar(Irecurso);
        }

        public IMensaje Agregar(IRecurso Irecurso)
        {
            return Channel.Agregar(Irecurso);
        }
        /// <summary>
        /// Permite consultar la información de los recursos
        /// </summary>
        /// <param name="Irecurso">Objeto con la información de los recursos a consultar</param>
        /// <returns>Información de los recursos</returns>
        public IEnumerable<IRecurso> Consultar(IRecurso Irecurso)
        {
            return Channel.Consultar(Irecurso);
        }

        /// <summary>
        /// Returns a weakly typed object. Callers must know the concrete type the service sends for
        /// the compressed result.
        /// </summary>
        public object ConsultarZip(IRecurso Irecurso)
        {
            return Channel.ConsultarZip(Irecurso);
        }
        /// <summary>
        /// Obtiene los recursos que NO están autorizados a un usuario
        /// </summary>
        /// <param name="Isistema">Informacion del Sistema</param>
        /// <param name="Iusuario">Objeto con la información de los usuarios</param>
        /// <param name="ItipoRecurso">Objeto con la información de los tipos de recurso</param>
        /// <returns>Información de los recursos</returns>
        public IEnumerable<IRecurso> ObtenerNoAutorizadosPorUsuario(ISistema Isistema, IUsuario Iusuario, IValorCatalogo ItipoRecurso)
        {
            // This is the complement of ObtenerAutorizadosPorUsuario for the same system, user and
            // resource type.
            return Channel.ObtenerNoAutorizadosPorUsuario(Isistema, Iusuario, ItipoRecurso);
        }
        /// <summary>
        /// Obtiene los recursos que están autorizados a un usuario
        /// </summary>
        /// <param name="Isistema">Informacion del Sistema</param>
        /// <param name="Iusuario">Objeto con la información de los usuarios</param>
        /// <param name="ItipoRecurso">Objeto con la información de los tipos de recurso</param>
        /// <returns>Información de los recursos</returns>
        public List<IRecurso> ObtenerAutorizadosPorUsuario(ISistema Isistema, IUsuario Iusuario, IValorCatalogo ItipoRecurso)
        {
            // Returns a List, while the unauthorized variant returns IEnumerable, so callers can
            // index this result directly.
            return Channel.ObtenerAutorizadosPorUsuario(Isistema, Iusuario, ItipoRecurso);
        }

        /// <summary>
        /// Obtiene los recursos que están autorizados a un usuario
        /// </summary>
        /// <param name="Isistema">Informacion del Sistema</param>
        /// <param name="Iusuario">Objeto con la información de los usuarios</param>
        /// <param name="ItipoRecurso">Objeto con la información de los tipos de recurso</param>
        /// <returns>Información de los recursos</returns>
        public List<IRecurso> ObtenerAutorizadosPorUsuarioSimplificado(ISistema Isistema, IUsuario Iusuario, IValorCatalogo ItipoRecurso)
        {
            // Takes the same arguments as ObtenerAutorizadosPorUsuario. What the reduced shape
            // leaves out is defined by the service.
            return Channel.ObtenerAutorizadosPorUsuarioSimplificado(Isistema, Iusuario, ItipoRecurso);
        }

        public IEnumerable<IRecurso> ObtenerPorPerfilYTipoRecurso(IPerfil Iperfil)
        {
            return Channel.ObtenerPorPerfilYTipoRecurso(Iperfil);
        }

        /// <summary>
        /// A lighter counterpart of ObtenerPorPerfilYTipoRecurso, taking the same input.
        /// </summary>
        public IEnumerable<IRecurso> ObtenerPorPerfilYTipoRecursoSimplificado(IPerfil Iperfil)
        {
            return Channel.ObtenerPorPerfilYTipoRecursoSimplificado(Iperfil);
        }

        public IEnumerable<IRecurso> ObtenerPorPerfil(IPerfil Iperfil)
        {
            return Channel.ObtenerPorPerfil(Iperfil);
        }

        /// <summary>
        /// Obtiene la información del recurso en base al consecutivo.
        /// </summary>
        /// <param name="Irecurso"></param>
        /// <returns>Información del Recurso</returns>
        public IRecurso Obtener(IRecurso Irecurso)
        {
            return Channel.Obtener(Irecurso);
        }
        /// <summary>
        /// Permite obtener los recursos autorizados para un usuario 
        /// </summary>
        /// <param name="Iusuario">Usuario</param>
        /// <param name="Irecurso">Recurso</param>
        /// <returns>Recursos Autorizados</returns>
        public IEnumerable<IRecurso> ObtenerAutorizadosPorUsuarioRecurso(IUsuario Iusuario, IRecurso Irecurso)
        {
            return Channel.ObtenerAutorizadosPorUsuarioRecurso(Iusuario, Irecurso);
        }

        /// <summary>
        /// The new order is taken from the fields of Irecurso and applied by the service.
        /// </summary>
        public IMensaje ActualizarOrdenRecurso(IRecurso Irecurso)
        {
            return Channel.ActualizarOrdenRecurso(Irecurso);
        }

        public IMensaje EliminarRecurso(IRecurso Irecurso)
        {
            return Channel.EliminarRecurso(Irecurso);
        }

        /// <summary>
        /// Deactivates resources rather than removing them. EliminarRecurso is the removal path.
        /// </summary>
        public IMensaje DesactivarRecursos(IRecurso Irecurso)
        {
            return Channel.DesactivarRecursos(Irecurso);
        }

        /// <summary>
        /// The copy is made on the service side, and only an IMensaje comes back, not the new
        /// resource.
        /// </summary>
        public IMensaje CopiarRecurso(IRecurso Irecurso)
        {
            return Channel.CopiarRecurso(Irecurso);
        }

        public IEnumerable<IRecurso> ConsultarNoAsociadosPorPerfil(IPerfil Iperfil)
        {
            return Channel.ConsultarNoAsociadosPorPerfil(Iperfil);
        }

        /// <summary>
        /// Untyped compressed form of ConsultarNoAsociadosPorPerfil. The caller casts it to the
        /// type the service returns.
        /// </summary>
        public object ConsultarNoAsociadosPorPerfilZip(IPerfil Iperfil)
        {
            return Channel.ConsultarNoAsociadosPorPerfilZip(Iperfil);
        }


        public IEnumerable<IRecursoPerfil> ConsultarRecursosAsociadosPerfil(IRecursoPerfil IrecursoPerfil)
        {
            return Channel.ConsultarRecursosAsociadosPerfil(IrecursoPerfil);
        }

        public IEnumerable<IRecurso> ObtenerAutorizadosPorConsecutivo(ISistema Isistema, IRecurso Irecurso)
        {
            return Channel.ObtenerAutorizadosPorConsecutivo(Isistema, Irecurso);
        }

        /// <summary>
        /// Also returns object, so the caller must know the runtime type.
        /// </summary>
        public object ObtenerRecursosSeleccionadosPerfil(IPerfil Iperfil)
        {
            return Channel.ObtenerRecursosSeleccionadosPerfil(Iperfil);
        }


        #endregion

        #region IMelvatiaWcfRecurso Miembros

        /// <summary>
        /// Declared in a second region of the same contract. Resolution goes through the user's
        /// roles.
        /// </summary>
        public List<IRecurso> ObtenerRecursosAutorizadosPorUsuarioRol(IUsuario Iusuario)
        {
            return Channel.ObtenerRecursosAutorizadosPorUsuarioRol(Iusuario);
        }

        #endregion
    }
}
