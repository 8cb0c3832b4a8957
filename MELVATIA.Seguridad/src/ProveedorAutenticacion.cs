namespace MELVATIA.Seguridad
{
    using System.Web;
    using Microsoft.IdentityModel.Web;
    using Microsoft.IdentityModel.Protocols.WSFederation;

    /// <summary>
    /// Concentra  los métodos para gestionar la autenticación federada
    /// </summary>
    public class ProveedorAutenticacion : WSFederationAuthenticationModule
    {
        private const string _nombreAtributoUrlAplicacion = "UrlAplicacion";

        /// <summary>
        /// Método que se ejecuta sobre él evento RedirectingToIdentityProvider
        /// </summary>
        /// <param name="argumentosEvento"></param>
        protected override void OnRedirectingToIdentityProvider(RedirectingToIdentityProviderEventArgs argumentosEvento)
        {
            ProveedorConfiguracion configuracion = ProveedorConfiguracion.Actual;
            // The parameter must be added before the base call so it is part of the sign-in
            // request when the redirect is built. Add throws if UrlAplicacion is already present.
            argumentosEvento.SignInRequestMessage.Parameters.Add(_nombreAtributoUrlAplicacion, configuracion.Aplicacion.Url);
            base.OnRedirectingToIdentityProvider(argumentosEvento);
        }
    }
}
