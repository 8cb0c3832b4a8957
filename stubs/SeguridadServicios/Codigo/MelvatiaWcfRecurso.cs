// Sustituto (stand-in) del servicio MELVATIA Seguridad de recursos (IMelvatiaWcfRecurso): recursos de la semilla
// autorizados o no segun los roles del usuario.
using System;
using System.Collections.Generic;
using System.Linq;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Servicios.Interfaces;

namespace MELVATIA.Seguridad.Servicios
{
    public class MelvatiaWcfRecurso : IMelvatiaWcfRecurso
    {
        public IEnumerable<IRecurso> ObtenerNoAutorizadosPorUsuario(ISistema Isistema, IUsuario Iusuario, IValorCatalogo ItipoRecurso)
        {
            return Datos.RecursosDe(Isistema, ItipoRecurso).Except(Datos.Autorizados(Iusuario)).Cast<IRecurso>().ToList();
        }

        public List<IRecurso> ObtenerAutorizadosPorUsuario(ISistema Isistema, IUsuario Iusuario, IValorCatalogo ItipoRecurso)
        {
            return Datos.RecursosDe(Isistema, ItipoRecurso).Intersect(Datos.Autorizados(Iusuario)).Cast<IRecurso>().ToList();
        }

        /// <summary>
        /// Hijos autorizados del recurso con el nombre dado.
        /// </summary>
        public IEnumerable<IRecurso> ObtenerAutorizadosPorUsuarioRecurso(IUsuario Iusuario, IRecurso Irecurso)
        {
            List<MelvatiaRecurso> autorizados = Datos.Autorizados(Iusuario);
            return autorizados.Where(r => autorizados.Any(p => p.NombreRecurso == Irecurso.NombreRecurso && p.CodigoRecurso == r.RecursoPadre?.CodigoRecurso))
                .Cast<IRecurso>().ToList();
        }

        public IEnumerable<IRecurso> ObtenerAutorizadosPorConsecutivo(ISistema Isistema, IRecurso Irecurso)
        {
            return Datos.RecursosDe(Isistema, null).Where(r => r.ConsecutivoRecurso == Irecurso.ConsecutivoRecurso).Cast<IRecurso>().ToList();
        }

        /// <summary>
        /// Arbol de los recursos autorizados del sistema del usuario (CodigoSistema): raices con sus hijos.
        /// </summary>
        public List<IRecurso> ObtenerRecursosAutorizadosPorUsuarioRol(IUsuario Iusuario)
        {
            List<MelvatiaRecurso> autorizados = Datos.Autorizados(Iusuario).Where(r => r.CodigoSistema.ToString() == Iusuario.CodigoSistema).ToList();
            return autorizados.Where(r => !autorizados.Any(p => p.CodigoRecurso == r.RecursoPadre?.CodigoRecurso))
                .Select(r => Datos.Arbol(r, autorizados)).ToList();
        }

        public IMensaje Actualizar(IRecurso Irecurso) => throw new NotSupportedException();
        public IMensaje Agregar(IRecurso Irecurso) => throw new NotSupportedException();
        public IEnumerable<IRecurso> Consultar(IRecurso Irecurso) => throw new NotSupportedException();
        public object ConsultarZip(IRecurso Irecurso) => throw new NotSupportedException();
        public List<IRecurso> ObtenerAutorizadosPorUsuarioSimplificado(ISistema Isistema, IUsuario Iusuario, IValorCatalogo ItipoRecurso) => throw new NotSupportedException();
        public IEnumerable<IRecurso> ObtenerPorPerfilYTipoRecurso(IPerfil Iperfil) => throw new NotSupportedException();
        public IEnumerable<IRecurso> ObtenerPorPerfilYTipoRecursoSimplificado(IPerfil Iperfil) => throw new NotSupportedException();
        public IEnumerable<IRecurso> ObtenerPorPerfil(IPerfil Iperfil) => throw new NotSupportedException();
        public IRecurso Obtener(IRecurso Irecurso) => throw new NotSupportedException();
        public IMensaje ActualizarOrdenRecurso(IRecurso Irecurso) => throw new NotSupportedException();
        public IMensaje EliminarRecurso(IRecurso Irecurso) => throw new NotSupportedException();
        public IMensaje DesactivarRecursos(IRecurso Irecurso) => throw new NotSupportedException();
        public IMensaje CopiarRecurso(IRecurso Irecurso) => throw new NotSupportedException();
        public IEnumerable<IRecurso> ConsultarNoAsociadosPorPerfil(IPerfil Iperfil) => throw new NotSupportedException();
        public object ConsultarNoAsociadosPorPerfilZip(IPerfil Iperfil) => throw new NotSupportedException();
        public IEnumerable<IRecursoPerfil> ConsultarRecursosAsociadosPerfil(IRecursoPerfil IrecursoPerfil) => throw new NotSupportedException();
        public object ObtenerRecursosSeleccionadosPerfil(IPerfil Iperfil) => throw new NotSupportedException();
    }
}
