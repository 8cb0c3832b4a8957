/*
 * WCF contract for resources: maintenance, ordering, copying and deactivation, plus lookups of
 * authorized and unauthorized resources by user, system, profile, role and consecutive. Several
 * lookups come as full and Simplificado pairs with the same parameters. Operations that return
 * object carry an untyped payload instead of a resource list.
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
    public interface IMelvatiaWcfRecurso
    {
        [OperationContract]
        IMensaje Actualizar(IRecurso Irecurso);

        [OperationContract]
        IMensaje Agregar(IRecurso Irecurso);

        [OperationContract]
        IEnumerable<IRecurso> Consultar(IRecurso Irecurso);

        /// <summary>
        /// ConsultarZip returns object, so the caller must convert the payload itself.
        /// </summary>
        [OperationContract]
        object ConsultarZip(IRecurso Irecurso);

        /// <summary>
        /// The authorized and unauthorized lookups take the same three inputs: system, user and
        /// resource type catalog value.
        /// </summary>
        [OperationContract]
        IEnumerable<IRecurso> ObtenerNoAutorizadosPorUsuario(ISistema Isistema, IUsuario Iusuario, IValorCatalogo ItipoRecurso);

        [OperationContract]
        List<IRecurso> ObtenerAutorizadosPorUsuario(ISistema Isistema, IUsuario Iusuario, IValorCatalogo ItipoRecurso);

        [OperationContract]
        List<IRecurso> ObtenerAutorizadosPorUsuarioSimplificado(ISistema Isistema, IUsuario Iusuario, IValorCatalogo ItipoRecurso);

        [OperationContract]
        IEnumerable<IRecurso> ObtenerPorPerfilYTipoRecurso(IPerfil Iperfil);

        [OperationContract]
        IEnumerable<IRecurso> ObtenerPorPerfilYTipoRecursoSimplificado(IPerfil Iperfil);

        [OperationContract]
        IEnumerable<IRecurso> ObtenerPorPerfil(IPerfil Iperfil);

        [OperationContract]
        IRecurso Obtener(IRecurso Irecurso);

        [OperationContract]
        IEnumerable<IRecurso> ObtenerAutorizadosPorUsuarioRecurso(IUsuario Iusuario, IRecurso Irecurso);

        [OperationContract]
        IMensaje ActualizarOrdenRecurso(IRecurso Irecurso);

        [OperationContract]
        IMensaje EliminarRecurso(IRecurso Irecurso);

        [OperationContract]
        IMensaje DesactivarRecursos(IRecurso Irecurso);

        [OperationContract]
        IMensaje CopiarRecurso(IRecurso Irecurso);

        [OperationContract]
        IEnumerable<IRecurso> ConsultarNoAsociadosPorPerfil(IPerfil Iperfil);

        /// <summary>
        /// Like ConsultarZip, this is the object-returning counterpart of
        /// ConsultarNoAsociadosPorPerfil.
        /// </summary>
        [OperationContract]
        object ConsultarNoAsociadosPorPerfilZip(IPerfil Iperfil);

        [OperationContract]
        IEnumerable<IRecursoPerfil> ConsultarRecursosAsociadosPerfil(IRecursoPerfil IrecursoPerfil);

        [OperationContract]
        IEnumerable<IRecurso> ObtenerAutorizadosPorConsecutivo(ISistema Isistema, IRecurso Irecurso);

        /// <summary>
        /// Also returns object rather than a typed resource list.
        /// </summary>
        [OperationContract]
        object ObtenerRecursosSeleccionadosPerfil(IPerfil Iperfil);

        [OperationContract]
        List<IRecurso> ObtenerRecursosAutorizadosPorUsuarioRol(IUsuario Iusuario);
    }
}
