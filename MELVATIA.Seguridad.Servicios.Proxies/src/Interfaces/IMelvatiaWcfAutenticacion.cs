/*
 * WCF contract for user authentication, plus user queries and updates, with interface types
 * resolved through TiposConocidos.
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
    public interface IMelvatiaWcfAutenticacion
    {
        [OperationContract]
        bool AutenticarUsuario(IUsuario iUsuario);

        [OperationContract]
        List<IUsuario> ConsultarUsuario(IUsuario iUsuario);

        [OperationContract]
        int Modificar(IUsuario iUsuario);

        /// <summary>
        /// The user travels by ref, so the caller gets back the copy the service returns.
        /// </summary>
        [OperationContract]
        bool AutenticarUsuarioSistema(ref IUsuario iUsuario);
    }
}
