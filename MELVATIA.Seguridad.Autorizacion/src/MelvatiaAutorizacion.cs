using System;
using System.Configuration;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Enumerados;
using MELVATIA.Seguridad.ManejadorBitacora;
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.Seguridad.Servicios.Proxies;
using Microsoft.IdentityModel.Claims;
using System.Linq;

namespace MELVATIA.Seguridad.Autorizacion
{
    /// <summary>
    /// Administra una serie de métodos en útiles a la hora de querer administrar la autorización en el sistema.
    /// </summary>
    public class MelvatiaAutorizacion
    {
        /// <summary>
        /// Obtiene los recursos no autorizados por usuario
        /// </summary>
        /// <param name="oSistema">Información del sistema.</param>
        /// <param name="oUsuario">Usuario que se va a evaluar.</param>
        /// <param name="oTipoRecurso">Tipo de recurso.</param>
        /// <returns>Lista de recursos no autorizados</returns>
        public static List<IRecurso> ObtenerNoAutorizadosPorUsuario(ISistema oSistema, IUsuario oUsuario, IValorCatalogo oTipoRecurso)
        {
            // ToList runs inside the using block so all results are read before the proxy is
            // disposed.
            using (MelvatiaPxyRecurso oProxyParaRecurso = new MelvatiaPxyRecurso())
                return oProxyParaRecurso.ObtenerNoAutorizadosPorUsuario(oSistema, oUsuario, oTipoRecurso).ToList();
        }

        /// <summary>
        /// Obtiene los recursos autorizados por usuario
        /// </summary>
        /// <param name="oSistema">Información del sistema.</param>
        /// <param name="oUsuario">Usuario que se va a evaluar.</param>
        /// <param name="oTipoRecurso">Tipo de Recurso.</param>
        /// <returns>Lista de recursos autorizados</returns>
        public static List<IRecurso> ObtenerAutorizadosPorUsuario(ISistema oSistema, IUsuario oUsuario, IValorCatalogo oTipoRecurso)
        {
            using (MelvatiaPxyRecurso oProxyParaRecurso = new MelvatiaPxyRecurso())
                return oProxyParaRecurso.ObtenerAutorizadosPorUsuario(oSistema, oUsuario, oTipoRecurso).ToList();
        }

        /// <summary>
        /// Obtiene un XML con los recursos autorizados por usuario
        /// </summary>
        /// <param name="oSistema">Información del sistema.</param>
        /// <param name="oUsuario">Usuario que se va a evaluar.</param>
        /// <param name="oTipoRecurso">Tipo de recurso.</param>
        /// <returns>XML con Lista de recursos autorizados</returns>
        public string ObtenerAutorizadosPorUsuarioXML(ISistema oSistema, IUsuario oUsuario, IValorCatalogo oTipoRecurso)
        {
            List<IRecurso> lstRecursos;
            // The list is filled before the proxy is disposed, and the XML is built after that
            // without the service.
            using (MelvatiaPxyRecurso oProxyParaRecurso = new MelvatiaPxyRecurso())
                lstRecursos = oProxyParaRecurso.ObtenerAutorizadosPorUsuario(oSistema, oUsuario, oTipoRecurso).ToList();
            // 128 is only the starting capacity; the builder grows as resources are appended.
            StringBuilder sbXML = new StringBuilder(128);
            sbXML.Append("<RecursosAutorizados>");
            foreach (IRecurso oRecurso in lstRecursos)
                sbXML.Append(oRecurso);
            sbXML.Append("</RecursosAutorizados>");
            return sbXML.ToString();
        }

        /// <summary>
        /// Obtiene un XML con los recursos no autorizados por usuario
        /// </summary>
        /// <param name="oSistema">Información del sistema.</param>
        /// <param name="oUsuario">Usuario que se va a evaluar.</param>
        /// <param name="oTipoRecurso">Tipo de recurso.</param>
        /// <returns>XML con Lista de recursos no autorizados</returns>
        public string ObtenerNoAutorizadosPorUsuarioXML(ISistema oSistema, IUsuario oUsuario, IValorCatalogo oTipoRecurso)
        {
            List<IRecurso> lstRecursos;
            using (MelvatiaPxyRecurso oProxyParaRecurso = new MelvatiaPxyRecurso())
                lstRecursos = oProxyParaRecurso.ObtenerNoAutorizadosPorUsuario(oSistema, oUsuario, oTipoRecurso).ToList();
            StringBuilder sbXML = new StringBuilder(128);
            sbXML.Append("<RecursosNoAutorizados>");
            foreach (IRecurso oRecurso in lstRecursos)
                sbXML.Append(oRecurso);
            sbXML.Append("</RecursosNoAutorizados>");
            return sbXML.ToString();
        }

        /// <summary>
        /// Obtiene el usuario actual
        /// </summary>
        public static IUsuario ObtenerUsuarioActual
        {
            get  // Por defecto, esta propiedad sólo tendrá el usuario del directorio activo
            {
                // Each read builds a new instance from the container and calls the service again,
                // so cache the result if it is needed more than once.
                IUsuario oUsuarioPrincipal = ContenedorTipos.ObtenerInstancia<IUsuario>();
                // The cast throws InvalidCastException unless the thread principal is a Windows
                // Identity Foundation claims principal; only the first identity is read.
                IClaimsPrincipal oInformacionAD = (IClaimsPrincipal)Thread.CurrentPrincipal;
                IClaimsIdentity oUsuarioAD = oInformacionAD.Identities[0];
                // The identity's name is the only key used to look the user up in the
                // service.
                oUsuarioPrincipal.IdentificacionUsuario = oUsuarioAD.Name;

                using (MelvatiaPxyUsuario oProxyUsuario = new MelvatiaPxyUsuario())
                {
                    // The audit log is started for the bare identifier before the lookup replaces
                    // the object, with a fixed loopback address and zero as the last argument.
                    MelvatiaManejadorBitacora.Inicializar(oUsuarioPrincipal, true, "127.0.0.1", 0);
                    // FirstOrDefault yields null when the service finds no match, so callers get
                    // null rather than an exception.
                    oUsuarioPrincipal = oProxyUsuario.Consultar(oUsuarioPrincipal).FirstOrDefault();
                }
                return oUsuarioPrincipal;
            }
        }

        /// <summary>
        /// Funcionalidad que valida es estrictamente para el UI y permite determinar si el tipo de usuario logueado puede acceder a la página actual
        /// </summary>
        /// <param name="listaTiposUsuario">Lista de enumerados que representa a los tipos de usuario que tienen permiso de acceso a la página como tal, en está lista se deben agregar todos los tipos de usuario permitidos</param>
        public static void AccesosPaginaTipoUsuario(List<EnumTipoUsuario> listaTiposUsuario)
        {
            // The property is read once so the check and the message refer to the same user.
            IUsuario usuarioActual = ObtenerUsuarioActual;
            // Both sides are compared as integers, so CodigoValor must convert to the enum's
            // numeric value. An empty list never matches and always denies access, and a null
            // current user fails here with NullReferenceException.
            Boolean permisosUsuario = listaTiposUsuario.Any(tipoUsuario => Convert.ToInt32(usuarioActual.TipoUsuario.CodigoValor) == Convert.ToInt32(tipoUsuario));
            if(!permisosUsuario)
                throw new MelvatiaExcepcion("MENSAJE CONTROLADO, Advertencia : El tipo de usuario: '" + usuarioActual.TipoUsuario.NombreCatalogo + "' no tiene derechos de acceso sobre está página.");
        }

        /// <summary>
        /// Obtiene el sistema tomando el código del sistema de la configuración.
        /// </summary>
        public static ISistema ObtenerSistema
        {
            get
            {
                String sCodigoSistema = ConfigurationManager.AppSettings["CodigoSistema"];
                ISistema oSistema = ContenedorTipos.ObtenerInstancia<ISistema>();
                // A missing CodigoSistema setting converts to 0 rather than failing, while a
                // non-numeric value throws FormatException.
                oSistema.CodigoSistema = Convert.ToInt32(sCodigoSistema);

                using (MelvatiaPxySistema oProxyParaSistema = new MelvatiaPxySistema())
                    oSistema = oProxyParaSistema.Obtener(oSistema);

                return oSistema;
            }
        }
    }
}
