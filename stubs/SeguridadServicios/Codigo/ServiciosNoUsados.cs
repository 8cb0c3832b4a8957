// Sustituto (stand-in) de los servicios MELVATIA Seguridad que ningun programa de aqui llama: cada operacion
// lanza NotSupportedException.
using System;
using System.Collections.Generic;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Servicios.Interfaces;

namespace MELVATIA.Seguridad.Servicios
{
    public class MelvatiaWcfAutenticacionExterno : IMelvatiaWcfAutenticacionExterno
    {
        public bool AutenticarUsuario(IUsuario iUsuario) => throw new NotSupportedException();
        public List<IUsuario> ConsultarUsuario(IUsuario iUsuario) => throw new NotSupportedException();
        public int Modificar(IUsuario iUsuario) => throw new NotSupportedException();
        public bool AutenticarUsuarioSistema(ref IUsuario iUsuario) => throw new NotSupportedException();
    }

    public class MelvatiaWcfBitacoraError : IMelvatiaWcfBitacoraError
    {
        public IEnumerable<IBitacoraError> Consultar(IBitacoraError IbitacoraError, DateTime? fechaInicio, DateTime? fechaFinal) => throw new NotSupportedException();
        public IBitacoraError ConsultarDetalleError(IBitacoraError IbitacoraError) => throw new NotSupportedException();
    }

    public class MelvatiaWcfEntidades : IMelvatiaWcfEntidades
    {
        public IMensaje Actualizar(IEntidades Ientidad) => throw new NotSupportedException();
        public IEntidades Agregar(IEntidades Ientidad) => throw new NotSupportedException();
        public IMensaje Eliminar(IEntidades Ientidad) => throw new NotSupportedException();
        public IEnumerable<IEntidades> Consultar(IEntidades Ientidad) => throw new NotSupportedException();
        public IEnumerable<IEntidades> ConsultarEntidadesSuperioresDisponibles(IEntidades Ientidad) => throw new NotSupportedException();
        public IEnumerable<IEntidades> ConsultarMantenimiento(IEntidades Ientidad) => throw new NotSupportedException();
        public IEnumerable<IEntidades> ConsultarEstructuraEntidad(IEntidades Ientidad) => throw new NotSupportedException();
        public IEntidades Obtener(IEntidades Ientidad) => throw new NotSupportedException();
    }

    public class MelvatiaWcfGrupoAutenticacion : IMelvatiaWcfGrupoAutenticacion
    {
        public IMensaje Actualizar(IGrupoAutenticacion IgruposAutenticacion) => throw new NotSupportedException();
        public IMensaje Agregar(IGrupoAutenticacion IgruposAutenticacion) => throw new NotSupportedException();
        public IEnumerable<IGrupoAutenticacion> Consultar(IGrupoAutenticacion IgruposAutenticacion) => throw new NotSupportedException();
        public IMensaje Eliminar(IGrupoAutenticacion IgruposAutenticacion) => throw new NotSupportedException();
    }

    public class MelvatiaWcfImagen : IMelvatiaWcfImagen
    {
        public IImagen Obtener(IImagen Iimagen) => throw new NotSupportedException();
    }

    public class MelvatiaWcfParametrosAutenticacion : IMelvatiaWcfParametrosAutenticacion
    {
        public IMensaje Actualizar(IParametrosAutenticacion IparametrosAutenticacion) => throw new NotSupportedException();
        public IMensaje Agregar(IParametrosAutenticacion IparametrosAutenticacion) => throw new NotSupportedException();
        public IEnumerable<IParametrosAutenticacion> Consultar(IParametrosAutenticacion IparametrosAutenticacion) => throw new NotSupportedException();
        public IMensaje Eliminar(IParametrosAutenticacion IparametrosAutenticacion) => throw new NotSupportedException();
    }

    public class MelvatiaWcfPerfil : IMelvatiaWcfPerfil
    {
        public IMensaje Actualizar(IPerfil Iperfil, byte[] IperfilComprimido) => throw new NotSupportedException();
        public IMensaje Agregar(IPerfil Iperfil, byte[] IperfilComprimido) => throw new NotSupportedException();
        public IMensaje Eliminar(IPerfil Iperfil) => throw new NotSupportedException();
        public IEnumerable<IPerfil> Consultar(IPerfil Iperfil) => throw new NotSupportedException();
        public IEnumerable<IPerfil> ConsultarPerfilesPorRecursos(IPerfil Iperfil) => throw new NotSupportedException();
        public IMensaje DesactivarPerfiles(IPerfil Iperfil) => throw new NotSupportedException();
    }

    public class MelvatiaWcfRol : IMelvatiaWcfRol
    {
        public IMensaje Actualizar(IRol Irol) => throw new NotSupportedException();
        public IMensaje Agregar(IRol Irol) => throw new NotSupportedException();
        public IEnumerable<IRol> Consultar(IRol Irol) => throw new NotSupportedException();
        public IEnumerable<IRol> ConsultarRolesNoAsignadosUsuario(IUsuario Iusuario) => throw new NotSupportedException();
        public IEnumerable<MelvatiaPerfil> ConsultarPerfiles(IRol Irol) => throw new NotSupportedException();
        public List<IRol> ConsultarRolesPorPerfiles(IRol Irol) => throw new NotSupportedException();
        public List<IRol> ConsultarRolesPorSistemas(IRol Irol) => throw new NotSupportedException();
        public IMensaje EliminarRol(IRol Irol) => throw new NotSupportedException();
        public IMensaje DesactivarRoles(IRol Irol) => throw new NotSupportedException();
    }

    public class MelvatiaWcfServicioMensajeria : IMelvatiaWcfServicioMensajeria
    {
        public IMensaje AgregarServicioMensajeria(IServicioMensajeria IservicioMensajeria) => throw new NotSupportedException();
        public IMensaje ActualizarServicioMensajeria(IServicioMensajeria IservicioMensajeria) => throw new NotSupportedException();
        public List<IServicioMensajeria> ObtenerServicioMensajeriaPorSistema(ISistema Isistema, bool? activo) => throw new NotSupportedException();
        public List<IServicioMensajeria> ObtenerServicioMensajeria(IServicioMensajeria IservicioMensajeria) => throw new NotSupportedException();
        public IMensaje EliminarServicioMensajeria(IServicioMensajeria IservicioMensajeria) => throw new NotSupportedException();
    }
}
