/*
 * Proxy for catalog values. Every method forwards one IValorCatalogo to the ClientBase channel and
 * returns the service's reply, with no local lookup or caching.
 */
namespace MELVATIA.Seguridad.Servicios.Proxies
{
    using MELVATIA.Seguridad.Entidades.Interfaces;
    using MELVATIA.Seguridad.Servicios.Interfaces;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>Clase Proxy para las funciones Wcf de Catalogo</summary>
    public class MelvatiaPxyValorCatalogo : ClientBase<IMelvatiaWcfValorCatalogo>, IMelvatiaWcfValorCatalogo
    {
        #region IMelvatiaWcfCatalogo Miembros
        
        public IEnumerable<IValorCatalogo> Consultar(IValorCatalogo iValorCatalogo)
        {
            return Channel.Consultar(iValorCatalogo);
        }

        /// <summary>
        /// Returns a List, unlike Consultar, which returns an IEnumerable.
        /// </summary>
        public List<IValorCatalogo> ConsultarTipos(IValorCatalogo iValorCatalogo)
        {
            return Channel.ConsultarTipos(iValorCatalogo);
        }

        public IValorCatalogo Obtener(IValorCatalogo iValorCatalogo)
        {
            return Channel.Obtener(iValorCatalogo);
        }

        public IMensaje Eliminar(IValorCatalogo iValorCatalogo)
        {
            return Channel.Eliminar(iValorCatalogo);
        }

        public IMensaje Actualizar(IValorCatalogo iValorCatalogo)
        {
            return Channel.Actualizar(iValorCatalogo);
        }

        /// <summary>
        /// Insertar returns the catalog value from the service, while Actualizar and Eliminar
        /// return an IMensaje.
        /// </summary>
        public IValorCatalogo Insertar(IValorCatalogo iValorCatalogo)
        {
            return Channel.Insertar(iValorCatalogo);
        }

        /// <summary>
        /// Like Obtener, it returns a single IValorCatalogo for a filter object, but it reaches a
        /// separate service operation.
        /// </summary>
        public IValorCatalogo ObtenerValorCatalogoFiltro(IValorCatalogo iValorCatalogo)
        {
            return Channel.ObtenerValorCatalogoFiltro(iValorCatalogo);
        }


        #endregion
    }
}
