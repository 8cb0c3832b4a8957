using System.Web;
using System.Web.Util;

namespace MELVATIA.Seguridad
{
    /// <summary>
    /// Se deshabilita la validación de cada entrada de la solicitud
    /// </summary>
    public class ProveedorValidacion: RequestValidator
    {

        /// <summary>
        /// Every value, whatever its source or key, is reported as valid.
        /// </summary>
        protected override bool IsValidRequestString(HttpContext context, string value, RequestValidationSource requestValidationSource, string collectionKey, out int validationFailureIndex)
        {
            // Must be assigned before returning; meaningful only when the result is false.
            validationFailureIndex = 0;
            return true;
        }
    }
}
