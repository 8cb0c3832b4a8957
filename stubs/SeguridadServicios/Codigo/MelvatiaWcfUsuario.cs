// Sustituto (stand-in) del servicio MELVATIA Seguridad de usuarios (IMelvatiaWcfUsuario): consultas sobre la semilla.
using System;
using System.Collections.Generic;
using System.Linq;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Servicios.Interfaces;

namespace MELVATIA.Seguridad.Servicios
{
    public class MelvatiaWcfUsuario : IMelvatiaWcfUsuario
    {
        public IEnumerable<IUsuario> Consultar(IUsuario iUsuario)
        {
            return Datos.BuscarUsuarios(iUsuario).Cast<IUsuario>().ToList();
        }

        public IUsuario Obtener(IUsuario iUsuario)
        {
            return Datos.BuscarUsuarios(iUsuario).FirstOrDefault();
        }

        public IMensaje Actualizar(IUsuario iUsuario) => throw new NotSupportedException();
        public IMensaje Agregar(IUsuario iUsuario) => throw new NotSupportedException();
        public IMensaje Desactivar(IUsuario iUsuario) => throw new NotSupportedException();
        public IMensaje Activar(IUsuario iUsuario) => throw new NotSupportedException();
        public List<IGrupoAutenticacion> ObtenerGruposAutenticacionEntidad(IEntidades iEntidad) => throw new NotSupportedException();
        public IMensaje EliminarUsuario(IUsuario iUsuario) => throw new NotSupportedException();
        public List<MelvatiaRol> ConsultarRoles(IUsuario iUsuario) => throw new NotSupportedException();
        public List<MelvatiaRol> ConsultarRolesActivos(IUsuario iUsuario) => throw new NotSupportedException();
        public IEnumerable<IUsuario> ConsultarPorSistema(IUsuario iUsuario, ISistema Isistema) => throw new NotSupportedException();
        public object ConsultarUsuariosRoles(IUsuario oUsuario) => throw new NotSupportedException();
        public string[] ConsultarCorreosUsuariosPorRol(IUsuario oUsuario) => throw new NotSupportedException();
        public object ConsultarUsuarios_Filtros(IUsuario iUsuario) => throw new NotSupportedException();
        public IEnumerable<IUsuario> ObtenerUsuario(IUsuario iUsuario) => throw new NotSupportedException();
        public object ConsultarUsuariosSistema_Filtros(IUsuario iUsuario) => throw new NotSupportedException();
    }
}
