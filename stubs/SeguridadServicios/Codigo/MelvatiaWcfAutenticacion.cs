// Sustituto (stand-in) del servicio MELVATIA Seguridad de autenticacion (IMelvatiaWcfAutenticacion) sobre la semilla.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Servicios.Interfaces;

namespace MELVATIA.Seguridad.Servicios
{
    public class MelvatiaWcfAutenticacion : IMelvatiaWcfAutenticacion
    {
        public bool AutenticarUsuario(IUsuario iUsuario)
        {
            MelvatiaUsuario usuario = Datos.BuscarUsuarios(iUsuario).FirstOrDefault();
            if (usuario != null && (usuario.IndBloqueado == true || usuario.IndicadorActivo != true))
                throw new FaultException("MENSAJE CONTROLADO, Error: El usuario está bloqueado o inactivo");
            return usuario != null && usuario.Clave == Datos.Codificar(iUsuario.Clave);
        }

        public List<IUsuario> ConsultarUsuario(IUsuario iUsuario)
        {
            return Datos.BuscarUsuarios(iUsuario).Cast<IUsuario>().ToList();
        }

        /// <summary>
        /// Cambia la clave (Clave, codificada o no) si ClaveActual, cuando viene, es la guardada.
        /// </summary>
        public int Modificar(IUsuario iUsuario)
        {
            MelvatiaUsuario usuario = Datos.Usuarios.FirstOrDefault(u => u.CodigoUsuario == iUsuario.CodigoUsuario);
            if (usuario == null)
                return 0;
            if (iUsuario.ClaveActual != null && usuario.Clave != (iUsuario.IndClaveActualCodificada == true ? iUsuario.ClaveActual : Datos.Codificar(iUsuario.ClaveActual)))
                throw new FaultException("MENSAJE CONTROLADO, Error: La clave actual no es correcta");
            if (iUsuario.Clave != null)
                usuario.Clave = iUsuario.IndClaveCodificada == true ? iUsuario.Clave : Datos.Codificar(iUsuario.Clave);
            usuario.IndClaveBloqueada = iUsuario.IndClaveBloqueada;
            usuario.FechaCambioClave = DateTime.Now;
            return 1;
        }

        public bool AutenticarUsuarioSistema(ref IUsuario iUsuario) => throw new NotSupportedException();
    }
}
