/*
 * Reads the PermiteCacheServicios app setting to decide whether services may use the shared cache.
 */
namespace MELVATIA.SIAP.Servicios.Utilitarios
{
    using System.Configuration;

    public class Cache
    {
        /// <summary>
        /// Identifica si el servicio permite cache o no
        /// </summary>
        public static bool UsoCache()
        {
            var permiteCache = ConfigurationManager.AppSettings["PermiteCacheServicios"];
            if (!string.IsNullOrEmpty(permiteCache))
            {
                // Only the exact strings True and true enable caching. Example: TRUE, a missing
                // key or an empty value all return false.
                if (permiteCache.Equals("True") || permiteCache.Equals("true"))
                {
                    return true;
                }

                return false;
            }

            return false;
        }
    }
}
