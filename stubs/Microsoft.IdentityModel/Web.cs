// Reemplazo (stub) de Microsoft.IdentityModel.Web y .Protocols.WSFederation de Windows Identity Foundation 3.5:
// solo el evento de redireccion al proveedor de identidad con los parametros del mensaje de inicio de sesion.
using System.Collections.Generic;

namespace Microsoft.IdentityModel.Protocols.WSFederation
{
    public class SignInRequestMessage
    {
        public IDictionary<string, string> Parameters { get; } = new Dictionary<string, string>();
    }
}

namespace Microsoft.IdentityModel.Web
{
    using Microsoft.IdentityModel.Protocols.WSFederation;

    public class RedirectingToIdentityProviderEventArgs
    {
        public SignInRequestMessage SignInRequestMessage { get; set; }
    }

    public partial class WSFederationAuthenticationModule
    {
        protected virtual void OnRedirectingToIdentityProvider(RedirectingToIdentityProviderEventArgs e)
        {
        }
    }
}
