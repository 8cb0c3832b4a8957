// Reemplazo (stub) de los modulos HTTP de Windows Identity Foundation 3.5 y su seccion microsoft.identityModel:
// WSFederationAuthenticationModule (401 -> redireccion al emisor con SignInRequestMessage; la sesion es la cookie de
// FormsAuthentication) y ClaimsAuthorizationModule (claimsAuthorizationManager con sus nodos de politica).
using System;
using System.Configuration;
using System.Linq;
using System.Security.Principal;
using System.Web;
using System.Web.Security;
using System.Xml;

namespace Microsoft.IdentityModel.Configuration
{
    /// <summary>
    /// Unlike the typed section in WIF, this handler returns the raw XML node, and Servicio reads
    /// elements under its service child by XPath.
    /// </summary>
    public class MicrosoftIdentityModelSection : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            return section;
        }

        public static XmlElement Servicio(string elemento)
        {
            XmlNode seccion = (XmlNode)ConfigurationManager.GetSection("microsoft.identityModel");
            return (XmlElement)seccion.SelectSingleNode("service/" + elemento);
        }
    }
}

namespace Microsoft.IdentityModel.Claims
{
    public class ClaimsIdentity : GenericIdentity, IClaimsIdentity
    {
        public const string Nombre = "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name";

        public ClaimsIdentity(string nombre) : base(nombre, "Federation")
        {
            Claims.Add(new Claim(Nombre, nombre));
        }

        public ClaimCollection Claims { get; } = new ClaimCollection();
    }

    public class ClaimsPrincipal : GenericPrincipal, IClaimsPrincipal
    {
        public ClaimsPrincipal(IClaimsIdentity identidad) : base(identidad, null)
        {
            Identities.Add(identidad);
        }

        public ClaimsIdentityCollection Identities { get; } = new ClaimsIdentityCollection();
    }
}

namespace Microsoft.IdentityModel.Web
{
    using Microsoft.IdentityModel.Claims;
    using Microsoft.IdentityModel.Configuration;
    using Microsoft.IdentityModel.Protocols.WSFederation;

    public partial class WSFederationAuthenticationModule : IHttpModule
    {
        public void Init(HttpApplication aplicacion)
        {
            // The session comes only from the Forms authentication cookie, unlike WIF, which reads
            // its own session token; a valid, unexpired ticket becomes a principal with one name
            // claim.
            aplicacion.AuthenticateRequest += (s, e) =>
            {
                HttpCookie cookie = HttpContext.Current.Request.Cookies[FormsAuthentication.FormsCookieName];
                FormsAuthenticationTicket ticket = cookie == null ? null : FormsAuthentication.Decrypt(cookie.Value);
                if (ticket != null && !ticket.Expired)
                    HttpContext.Current.User = System.Threading.Thread.CurrentPrincipal = new ClaimsPrincipal(new ClaimsIdentity(ticket.Name));
            };
            aplicacion.EndRequest += (s, e) =>
            {
                HttpContext contexto = HttpContext.Current;
                if (contexto.Response.StatusCode != 401)
                    return;
                XmlElement federacion = MicrosoftIdentityModelSection.Servicio("federatedAuthentication/wsFederation");
                RedirectingToIdentityProviderEventArgs argumentos = new RedirectingToIdentityProviderEventArgs { SignInRequestMessage = new SignInRequestMessage() };
                argumentos.SignInRequestMessage.Parameters["wa"] = "wsignin1.0";
                argumentos.SignInRequestMessage.Parameters["wtrealm"] = federacion.GetAttribute("realm");
                argumentos.SignInRequestMessage.Parameters["wctx"] = "ru=" + contexto.Request.RawUrl;
                OnRedirectingToIdentityProvider(argumentos);
                contexto.Response.Redirect(federacion.GetAttribute("issuer") + "?" + string.Join("&", argumentos.SignInRequestMessage.Parameters
                    .Select(p => p.Key + "=" + HttpUtility.UrlEncode(p.Value))), false);
            };
        }

        public void Dispose()
        {
        }
    }

    public class ClaimsAuthorizationModule : IHttpModule
    {
        private static ClaimsAuthorizationManager _administrador;

        public void Init(HttpApplication aplicacion)
        {
            aplicacion.AuthorizeRequest += (s, e) =>
            {
                HttpContext contexto = HttpContext.Current;
                if (!(contexto.User is IClaimsPrincipal))
                    return;
                if (_administrador == null)
                {
                    XmlElement elemento = MicrosoftIdentityModelSection.Servicio("claimsAuthorizationManager");
                    _administrador = (ClaimsAuthorizationManager)Activator.CreateInstance(Type.GetType(elemento.GetAttribute("type"), true), elemento.ChildNodes);
                }
                AuthorizationContext autorizacion = new AuthorizationContext();
                // Only the request URL goes in as resource, with no action, unlike WIF, which also
                // passes the HTTP method.
                autorizacion.Resource.Add(new Claim(ClaimsIdentity.Nombre, contexto.Request.Url.AbsoluteUri));
                if (!_administrador.CheckAccess(autorizacion))
                {
                    contexto.Response.StatusCode = 401;
                    aplicacion.CompleteRequest();
                }
            };
        }

        public void Dispose()
        {
        }
    }
}
