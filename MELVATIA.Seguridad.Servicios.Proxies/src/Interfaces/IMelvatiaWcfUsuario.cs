/*
 * WCF contract for users: add, update, delete, activate and deactivate them, fetch one, query them
 * by sample, system or filters, and read their roles, role emails and the authentication groups of
 * an entity.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;

namespace MELVATIA.Seguridad.Servicios.Interfaces
{
    [ServiceContract]
    [ServiceKnownType("Obtener", typeof(TiposConocidos))]
    public interface IMelvatiaWcfUsuario
    {
        [OperationContract]
        IMensaje Actualizar(IUsuario iUsuario);

        [OperationContract]
        IMensaje Agregar(IUsuario iUsuario);

        [OperationContract]
        IEnumerable<IUsuario> Consultar(IUsuario iUsuario);

        [OperationContract]
        IMensaje Desactivar(IUsuario iUsuario);

        [OperationContract]
        IMensaje Activar(IUsuario iUsuario);

        [OperationContract]
        IUsuario Obtener(IUsuario iUsuario);

        [OperationContract]
        List<IGrupoAutenticacion> ObtenerGruposAutenticacionEntidad(IEntidades iEntidad);

        [OperationContract]
        IMensaje EliminarUsuario(IUsuario iUsuario);

        /// <summary>
        /// ConsultarRoles and ConsultarRolesActivos return the concrete MelvatiaRol class rather
        /// than IRol.
        /// </summary>
        [OperationContract]
        List<MelvatiaRol> ConsultarRoles(IUsuario iUsuario);

        [OperationContract]
        List<MelvatiaRol> ConsultarRolesActivos(IUsuario iUsuario);

        [OperationContract]
        IEnumerable<IUsuario> ConsultarPorSistema(IUsuario iUsuario, ISistema Isistema);

        /// <summary>
        /// Returns object, not a typed list, so callers convert the payload themselves; the two
        /// _Filtros queries do the same.
        /// </summary>
        [OperationContract]
        object ConsultarUsuariosRoles(IUsuario oUsuario);

        /// <summary>
        /// Returns the email addresses as a plain string array.
        /// </summary>
        [OperationContract]
        string[] ConsultarCorreosUsuariosPorRol(IUsuario oUsuario);

        [OperationContract]
        object ConsultarUsuarios_Filtros(IUsuario iUsuario);

        [OperationContract]
        IEnumerable<IUsuario> ObtenerUsuario(IUsuario iUsuario);

        [OperationContract]
        object ConsultarUsuariosSistema_Filtros(IUsuario iUsuario);
    }
}
