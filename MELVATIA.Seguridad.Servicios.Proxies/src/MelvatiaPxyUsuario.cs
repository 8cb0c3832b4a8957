/*
 * Client-side proxy for the user-management service contract. Each method passes its arguments
 * unchanged to the matching operation on the channel that ClientBase opens, and returns that
 * operation's result without local processing. Callers use it like a local implementation of
 * IMelvatiaWcfUsuario.
 */
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Servicios.Interfaces;
using System.Collections.Generic;
using System.ServiceModel;

namespace MELVATIA.Seguridad.Servicios.Proxies
{
	/// <summary>
	/// No constructor is declared, so only the parameterless ClientBase constructor is available,
	/// which reads the endpoint for this contract from application configuration. Communication or
	/// service errors surface to the caller as exceptions from the channel call.
	/// </summary>
	public class MelvatiaPxyUsuario : ClientBase<IMelvatiaWcfUsuario>, IMelvatiaWcfUsuario
	{
		public IMensaje Actualizar(IUsuario iUsuario)
		{
			return Channel.Actualizar(iUsuario);
		}

		public IMensaje Agregar(IUsuario iUsuario)
		{
			return Channel.Agregar(iUsuario);
		}

		public IEnumerable<IUsuario> Consultar(IUsuario iUsuario)
		{
			return Channel.Consultar(iUsuario);
		}

		public IMensaje Desactivar(IUsuario iUsuario)
		{
			return Channel.Desactivar(iUsuario);
		}

		public IMensaje Activar(IUsuario iUsuario)
		{
			return Channel.Activar(iUsuario);
		}

		public IUsuario Obtener(IUsuario iUsuario)
		{
			return Channel.Obtener(iUsuario);
		}

		public List<IGrupoAutenticacion> ObtenerGruposAutenticacionEntidad(IEntidades iEntidad)
		{
			return Channel.ObtenerGruposAutenticacionEntidad(iEntidad);
		}

		public IMensaje EliminarUsuario(IUsuario iUsuario)
		{
			return Channel.EliminarUsuario(iUsuario);
		}

		public List<MelvatiaRol> ConsultarRoles(IUsuario iUsuario)
		{
			return Channel.ConsultarRoles(iUsuario);
		}

		public List<MelvatiaRol> ConsultarRolesActivos(IUsuario iUsuario)
		{
			return Channel.ConsultarRolesActivos(iUsuario);
		}

		public IEnumerable<IUsuario> ConsultarPorSistema(IUsuario iUsuario, ISistema Isistema)
		{
			return Channel.ConsultarPorSistema(iUsuario, Isistema);
		}

		/// <summary>
		/// The result comes back as object, so callers must know its concrete type and cast it
		/// themselves.
		/// </summary>
		public object ConsultarUsuariosRoles(IUsuario oUsuario)
		{
			return Channel.ConsultarUsuariosRoles(oUsuario);
		}

		public string[] ConsultarCorreosUsuariosPorRol(IUsuario oUsuario)
		{
			return Channel.ConsultarCorreosUsuariosPorRol(oUsuario);
		}

		/// <summary>
		/// Returns object like ConsultarUsuariosRoles, so callers must cast the result.
		/// </summary>
		public object ConsultarUsuarios_Filtros(IUsuario iUsuario)
		{
			return Channel.ConsultarUsuarios_Filtros(iUsuario);
		}

		public IEnumerable<IUsuario> ObtenerUsuario(IUsuario iUsuario)
		{
			return Channel.ObtenerUsuario(iUsuario);
		}

		public object ConsultarUsuariosSistema_Filtros(IUsuario iUsuario)
		{
			return Channel.ConsultarUsuariosSistema_Filtros(iUsuario);
		}
	}
}
