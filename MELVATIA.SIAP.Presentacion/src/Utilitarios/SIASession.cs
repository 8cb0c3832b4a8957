using System.Web;

namespace MELVATIA.SIAP.Presentacion.Utilitarios
{
    public static class SIASession
    {
        /// <summary>
        /// Indica si la sesión actual tiene un valor en la llave dada.
        /// </summary>
        public static bool SessionHasValue(string llave)
        {
            return HttpContext.Current.Session != null && HttpContext.Current.Session[llave] != null;
        }
    }
}
