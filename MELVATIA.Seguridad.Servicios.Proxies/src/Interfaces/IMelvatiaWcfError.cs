/*
 * WCF contract for sending an error to the error service, either with a string reply or with a
 * void reply that is still request-reply.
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
    public interface IMelvatiaWcfError
    {
        [OperationContract]
        string Administrar(IError error);

        [OperationContract]
        void AdministrarSinRetorno(IError error);
    }
}
