/*
 * Proxy with a single operation: Obtener sends an IImagen request through ClientBase's channel and
 * returns the service's IImagen, with no caching on the client.
 */
namespace MELVATIA.Seguridad.Servicios.Proxies
{
    using MELVATIA.Seguridad.Entidades.Interfaces;
    using MELVATIA.Seguridad.Servicios.Interfaces;
    using System.ServiceModel;

    /// <summary>Clase Proxy para las funciones Wcf de Imagenes</summary>,
    public class MelvatiaPxyImagen : ClientBase<IMelvatiaWcfImagen>, IMelvatiaWcfImagen
    {
        #region IMelvatiaWcfImagen Miembros,

        public IImagen Obtener(IImagen Iimagen)
        {
            return Channel.Obtener(Iimagen);
        }

        #endregion
    }
}
