namespace MELVATIA.Seguridad
{
    using Microsoft.IdentityModel.Claims;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using System.Collections.Generic;
	using System;
    using MELVATIA.Seguridad.Recursos;
    using System.Web;

    /// <summary>
    /// Concentra  los métodos para gestionar la autorización federada
    /// </summary>
    public class ProveedorAutorizacion : ClaimsAuthorizationManager
    {
        private const string _nombreAtributoRecurso = "resource";

        private static readonly List<string> _listaPoliticasUsuario = new List<string>();

		/// <summary>
        /// Constructor de la clase
        /// </summary>
        public ProveedorAutorizacion()
        {
            if(_listaPoliticasUsuario.Count <= 0)
            {
                throw new NotImplementedException(Recursos.Recursos.Default.implementacionMinimaPolitica);
            }
        }

        /// <summary>
		/// Constructor de la clase
        /// </summary>
        public ProveedorAutorizacion(object politicasUsuario)
        {
            XmlNodeList listaReferencias = politicasUsuario as XmlNodeList;
            foreach (XmlNode hijo in listaReferencias)
            {
                XmlTextReader lectorTexto = new XmlTextReader(new StringReader(hijo.OuterXml));
                lectorTexto.MoveToContent();
                string recursoPolitica = lectorTexto.GetAttribute(_nombreAtributoRecurso).ToUpper();
                _listaPoliticasUsuario.Add(recursoPolitica);
            }

            if(_listaPoliticasUsuario.Count <= 0)
            {
                throw new NotImplementedException(Recursos.Recursos.Default.implementacionMinimaPolitica);
            }
        }

        /// <summary>
        /// Método que se ejecuta sobre él evento CheckAccess. Valida que todos los 
        /// <para>recursos definidos para el usuario se encuentren dentro de los recursos permitidos.</para>
        /// </summary>
        /// <param name="contextoAutorizacion">Contiene el recurso solicitado y el usuario con sus reclamos.</param>
        /// <returns>Verdadero si el tipo del recurso está en las políticas o es la página de mensajes</returns>
        public override bool CheckAccess(AuthorizationContext contextoAutorizacion)
        {
            bool accesoValido = false;

            // las páginas comunes del sistema no pasan por este evento, ya que se valida por regla de IIS que el proveedor es el único que atiende 
            // dependiendo del contenido de la URL

            // Obtiene el atributo que contiene el recurso que autoriza la política
            Uri recurso = new Uri(contextoAutorizacion.Resource.First().Value);

            // valida si se está intentando acceder a un recurso autorizado
            string[] partesArchivo = null;
            string rutaRelativa = HttpContext.Current.Request.ApplicationPath == "/" ? recurso.AbsolutePath : recurso.AbsolutePath.Replace(HttpContext.Current.Request.ApplicationPath, string.Empty);
            if (recurso.Segments.Length > 0)
                partesArchivo = recurso.Segments[recurso.Segments.Length - 1].Split('.');

            if (partesArchivo != null && partesArchivo.Length > 0)
            {
                if (_listaPoliticasUsuario.Contains(partesArchivo[partesArchivo.Length - 1].ToUpper()))
                {
                    accesoValido = true;
                }
            }

            if (!accesoValido)
            {
                // obtiene la página de mensajes, a la que siempre se permite el acceso
                string paginaMensajes = ProveedorConfiguracion.Actual.PaginaAdministracionMensajes.Replace("~", "");
                accesoValido = rutaRelativa.Equals(paginaMensajes, StringComparison.OrdinalIgnoreCase);
            }

            return accesoValido;
        }
    }
}
