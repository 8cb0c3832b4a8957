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
            var conteoCache = ConfigurationManager.AppSettings["PermiteCacheServicios"];
            if (!string.IsNullOrEmpty(conteoCache))
            {
                if (conteoCache.Equals("True") || conteoCache.Equals("true"))
                {
                    return true;
                }

                return false;
            }

            return false;
        }
    }
}
