/*
 * Thin static wrappers that pass a notification to the alerts service proxy. Each public method
 * opens a MelvatiaPxyAlertas, makes one call (register, register without a user, or update the
 * send state) and disposes the proxy when that call returns or throws. No state is kept between
 * calls, and exceptions from the proxy reach the caller unchanged.
 */
using System;
using MELVATIA.Seguridad.AdministraErrores;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.Seguridad.Servicios.Proxies;
using System.Configuration;
	
namespace MELVATIA.Seguridad.BitacoraAlertas
{
    public class MelvatiaAdministraAlertas
    {

        private static readonly IMensaje Imensaje = ContenedorTipos.ObtenerInstancia<IMensaje>();
        private static IUsuario Iusuario=ContenedorTipos.ObtenerInstancia<IUsuario>();

		public static void AdministrarAlertas(INotificacion Inotificacion)
		{
			using (MelvatiaPxyAlertas proxy = new MelvatiaPxyAlertas())
			{
				proxy.Administrar(Inotificacion);
			}
		}

        public static void AdministrarAlertasAnonimo(INotificacion Inotificacion)
        {
            using (MelvatiaPxyAlertas proxy = new MelvatiaPxyAlertas())
            {
                proxy.AdministrarAnonimo(Inotificacion);
            }
        }

		public static void ActualizarEstadoNotificacion(INotificacion Inotificacion)
		{
			using (MelvatiaPxyAlertas proxy = new MelvatiaPxyAlertas())
			{
				proxy.ActualizarEstadoNotificacion(Inotificacion);
			}
		}
		
		/// <summary>
		/// Builds a user query with only the code set. Convert.ToInt32 maps a null code to 0, and
		/// IndicadorActivo is passed as null. The proxy's lookup result is returned, and the proxy
		/// is disposed after the return value is taken.
		/// </summary>
		private static IUsuario ObtenerUsuario(int? codUsuario)
		{
			var usuario = ContenedorTipos.ObtenerInstancia<IUsuario>();
			usuario.CodigoUsuario = Convert.ToInt32(codUsuario);
			usuario.IndicadorActivo = null;
			
			using (var proxyUsuario = new MelvatiaPxyUsuario())
				return proxyUsuario.Obtener(usuario);
		}
		
		
		private static string ObtenerCodigoSistema()
		{
			return ConfigurationManager.AppSettings["CodigoSistema"];
		}
		
		
    }
}
