/*
 * WCF contract for staff records. All four operations return byte arrays, and each is selected by
 * one of three inputs: no input at all, a text of record codes, or an IExpedienteFuncionario
 * filter.
 */
using MELVATIA.SIAP.Entidades;
using MELVATIA.SIAP.Entidades.Interfaces;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace MELVATIA.SIAP.Servicios.Interfaces
{
    [ServiceContract]
    [ServiceKnownType(typeof(SIAMensaje))]
    [ServiceKnownType(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
    [ServiceKnownType(typeof(List<IExpedienteFuncionario>))]
    [ServiceKnownType(typeof(SIAExpedienteFuncionario))]
    [ServiceKnownType(typeof(SIADetalleCampoCodificado))]

    public interface ISIAWcfExpedienteFuncionario
    {
        [OperationContract]
        [FaultContract(typeof(IMensajeSia))]
        byte[] ConsultarDestinatariosActivos();

        /// <summary>
        /// The codes arrive as one string rather than as a list, so client and service must agree
        /// on how they are joined.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(IMensajeSia))] 
        byte[] ConsultarExpedientesFuncionariosDisponibles(String codigosExpedientes);

        [FaultContract(typeof(IMensajeSia))]
        [OperationContract]
        byte[] ConsultarFuncionariosACargo(IExpedienteFuncionario IexpFuncionario);

        [FaultContract(typeof(IMensajeSia))]
        [OperationContract]
        byte[] ConsultarFuncionariosPorRoles(IExpedienteFuncionario IexpFuncionario);
    }
}
