/*
 * WCF contract for systems: add, update, delete, activate and deactivate them, fetch one, and
 * query them by sample, name, filter or the systems a user has.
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
    public interface IMelvatiaWcfSistema
    {
        /// <summary>
        /// Actualizar and Agregar return the system record, while Desactivar, Activar and Eliminar
        /// return an IMensaje.
        /// </summary>
        [OperationContract]
        ISistema Actualizar(ISistema Isistema);

        [OperationContract]
        ISistema Agregar(ISistema Isistema);

        [OperationContract]
        IEnumerable<ISistema> Consultar(ISistema Isistema);

        [OperationContract]
        IEnumerable<ISistema> ConsultarPorNombre(ISistema Isistema);

        [OperationContract]
        IMensaje Desactivar(ISistema Isistema);

        [OperationContract]
        IMensaje Activar(ISistema Isistema);

        [OperationContract]
        ISistema Obtener(ISistema Isistema);

        [OperationContract]
        IMensaje Eliminar(ISistema Isistema);

        [OperationContract]
        IEnumerable<ISistema> ConsultarSistemaUsuario(IUsuario Iusuario);

        [OperationContract]
        IEnumerable<ISistema> ConsultarSistemasFiltro(ISistema Isistema);
    }
}
