// Reemplazo (stub) de Microsoft.IdentityModel.Claims de Windows Identity Foundation 3.5:
// solo los miembros que llama el codigo (identidad con sus claims, tipo y valor de cada claim, principal con sus
// identidades, administrador de autorizacion y su contexto).
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Security.Principal;

namespace Microsoft.IdentityModel.Claims
{
    public class Claim
    {
        public Claim(string claimType, string value)
        {
            ClaimType = claimType;
            Value = value;
        }

        public string ClaimType { get; private set; }

        public string Value { get; private set; }
    }

    public class ClaimCollection : List<Claim>
    {
    }

    public interface IClaimsIdentity : IIdentity
    {
        ClaimCollection Claims { get; }
    }

    public class ClaimsIdentityCollection : List<IClaimsIdentity>
    {
    }

    public interface IClaimsPrincipal : IPrincipal
    {
        ClaimsIdentityCollection Identities { get; }
    }

    public class AuthorizationContext
    {
        public Collection<Claim> Resource { get; } = new Collection<Claim>();
    }

    public class ClaimsAuthorizationManager
    {
        public virtual bool CheckAccess(AuthorizationContext context)
        {
            return true;
        }
    }
}
