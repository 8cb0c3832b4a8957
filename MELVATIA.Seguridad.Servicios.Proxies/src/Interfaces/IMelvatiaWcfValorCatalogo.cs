/*
 * WCF contract for catalog values: query, list types, fetch one or by filter, insert, update and
 * delete.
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
    public interface IMelvatiaWcfValorCatalogo
    {
        [OperationContract]
        IEnumerable<IValorCatalogo> Consultar(IValorCatalogo iValorCatalogo);

        [OperationContract]
        List<IValorCatalogo> ConsultarTipos(IValorCatalogo iValorCatalogo);

        [OperationContract]
        IValorCatalogo Obtener(IValorCatalogo iValorCatalogo);

        [OperationContract]
        IMensaje Eliminar(IValorCatalogo iValorCatalogo);

        [OperationContract]
        IMensaje Actualizar(IValorCatalogo iValorCatalogo);

        /// <summary>
        /// Insertar returns the catalog value itself, while Eliminar and Actualizar return an
        /// IMensaje.
        /// </summary>
        [OperationContract]
        IValorCatalogo Insertar(IValorCatalogo iValorCatalogo);

        [OperationContract]
        IValorCatalogo ObtenerValorCatalogoFiltro(IValorCatalogo iValorCatalogo);
    }
}
