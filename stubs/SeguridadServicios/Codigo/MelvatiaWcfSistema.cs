// Sustituto (stand-in) del servicio MELVATIA Seguridad de sistemas (IMelvatiaWcfSistema): consultas sobre la semilla.
using System;
using System.Collections.Generic;
using System.Linq;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Servicios.Interfaces;

namespace MELVATIA.Seguridad.Servicios
{
    public class MelvatiaWcfSistema : IMelvatiaWcfSistema
    {
        public ISistema Obtener(ISistema Isistema)
        {
            return Datos.Sistemas.FirstOrDefault(s => s.CodigoSistema == Isistema.CodigoSistema);
        }

        public IEnumerable<ISistema> ConsultarSistemaUsuario(IUsuario Iusuario)
        {
            return Datos.BuscarUsuarios(Iusuario).Take(1).SelectMany(u => u.Sistemas).Cast<ISistema>().ToList();
        }

        public ISistema Actualizar(ISistema Isistema) => throw new NotSupportedException();
        public ISistema Agregar(ISistema Isistema) => throw new NotSupportedException();
        public IEnumerable<ISistema> Consultar(ISistema Isistema) => throw new NotSupportedException();
        public IEnumerable<ISistema> ConsultarPorNombre(ISistema Isistema) => throw new NotSupportedException();
        public IMensaje Desactivar(ISistema Isistema) => throw new NotSupportedException();
        public IMensaje Activar(ISistema Isistema) => throw new NotSupportedException();
        public IMensaje Eliminar(ISistema Isistema) => throw new NotSupportedException();
        public IEnumerable<ISistema> ConsultarSistemasFiltro(ISistema Isistema) => throw new NotSupportedException();
    }
}
