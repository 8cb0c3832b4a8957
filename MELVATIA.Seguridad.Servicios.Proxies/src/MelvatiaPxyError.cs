/*
 * Proxy for the error contract; both methods send the same IError through the channel.
 */
namespace MELVATIA.Seguridad.Servicios.Proxies
{
    using MELVATIA.Seguridad.Entidades.Interfaces;
    using MELVATIA.Seguridad.Servicios.Interfaces;
    using System.ServiceModel;


    public class MelvatiaPxyError : ClientBase<IMelvatiaWcfError>, IMelvatiaWcfError
    {
        #region IMelvatiaWcfError Miembros

        public string Administrar(IError error)
        {
           return Channel.Administrar(error);
		 }
		/// <summary>
		/// Sends the same request as Administrar but yields no string, so the caller has nothing to
		/// inspect.
		/// </summary>
		public void AdministrarSinRetorno(IError error)
        {
            Channel.AdministrarSinRetorno(error);
        }

        #endregion
    }
}
