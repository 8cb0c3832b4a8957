/*
 * WCF contract for roles: add, update, delete and deactivate them, query them by profile, system
 * or as unassigned to a user, and list a role's profiles.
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
    public interface IMelvatiaWcfRol
    {
        [OperationContract]
        IMensaje Actualizar(IRol Irol);

        [OperationContract]
        IMensaje Agregar(IRol Irol);

        [OperationContract]
        IEnumerable<IRol> Consultar(IRol Irol);

        [OperationContract]
        IEnumerable<IRol> ConsultarRolesNoAsignadosUsuario(IUsuario Iusuario);

        /// <summary>
        /// Returns the concrete MelvatiaPerfil class rather than IPerfil; that class is listed in
        /// TiposConocidos.
        /// </summary>
        [OperationContract]
        IEnumerable<MelvatiaPerfil> ConsultarPerfiles(IRol Irol);

        [OperationContract]
        List<IRol> ConsultarRolesPorPerfiles(IRol Irol);

        [OperationContract]
        List<IRol> ConsultarRolesPorSistemas(IRol Irol);

        [OperationContract]
        IMensaje EliminarRol(IRol Irol);

        [OperationContract]
        IMensaje DesactivarRoles(IRol Irol);
    }
}
