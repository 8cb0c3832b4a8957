using MELVATIA.Seguridad.Entidades.Interfaces;
using System;

namespace MELVATIA.Seguridad.ManejadorCache
{
    using System;
    using System.Runtime.Caching;
    using System.Configuration;

    /// <summary>
    /// Clase que maneja el cache para los servicios de seguridad 
    /// </summary>
    public static class ServicioCache
    {
        /// <summary>
        /// Instancia del cache.
        /// </summary>
        private static ObjectCache cache = MemoryCache.Default;

        /// <summary>
        /// mintuos de duración cache
        /// </summary>
        private static double minutosCacheServicios = 60.0;


        /// <summary>
        /// funcion que obtiene del cache
        /// </summary>
        /// <param name="nombreCache">llave para navegar cache</param>
        /// <returns>informacion del cache </returns>
        public static object ObtenerDeCache(ISistema oSistema, string nombreCache)
        {
            // The key is "CodigoSistema/nombre", and the same text is shared with
            // MelvatiaServicioCache because both use MemoryCache.Default.
            string llave = oSistema.CodigoSistema.ToString() + "/" + nombreCache;
            return Obtener(llave);
        }

        /// <summary>
        /// funcion que obtiene del cache
        /// </summary>
        /// <param name="nombreCache">llave para navegar cache</param>
        /// <returns>informacion del cache </returns>
        /// 
        public static object ObtenerDeCache(ISistema oSistema, IUsuario oUsuario, string nombreCache)
        {
            // System, user and name are joined with "/"; system 5, user 12 and "Menu" give
            // "5/12/Menu".
            string llave = oSistema.CodigoSistema.ToString() + "/" + oUsuario.CodigoUsuario.ToString() + "/" + nombreCache;
            return Obtener( llave);
        }
        /// <summary>
        /// funcion que obtiene del cache
        /// </summary>
        /// <param name="nombreCache">llave para navegar cache</param>
        /// <returns>informacion del cache </returns>
        public static object ObtenerDeCache(string nombreCache)
        {
            // The name is used unchanged as the key.
            return Obtener(nombreCache);
        }
        /// <summary>
        /// función que agrega a cache.
        /// </summary>
        /// <param name="nombreCache">nombre de la llave</param>
        /// <param name="objeto">objeto a consultar</param>
        public static void AgregarACache(ISistema oSistema, string nombreCache, object objeto)
        {
            string llave = oSistema.CodigoSistema.ToString() + "/" + nombreCache;
            Agregar(llave, objeto);
        }
        /// <summary>
        /// función que agrega a cache.
        /// </summary>
        /// <param name="nombreCache">nombre de la llave</param>
        /// <param name="objeto">objeto a consultar</param>
        public static void AgregarACache(ISistema oSistema, IUsuario oUsuario, string nombreCache, object objeto)
        {
            string llave = oSistema.CodigoSistema.ToString() + "/" + oUsuario.CodigoUsuario.ToString() + "/" + nombreCache;
            Agregar(llave, objeto);
        }
        /// <summary>
        /// función que agrega a cache.
        /// </summary>
        /// <param name="nombreCache">nombre de la llave</param>
        /// <param name="objeto">objeto a consultar</param>
        public static void AgregarACache(string nombreCache, object objeto)
        {
            Agregar(nombreCache, objeto);
        }
        /// <summary>
        /// función que remueve informacion del cache.
        /// </summary>
        /// <param name="nombreCache">llave de busqueda</param>
        public static void RemoverDeCache(string nombreCache)
        {
            // Callers must pass the fully composed key; a system or user entry is not found by its
            // bare name.
            string llave = nombreCache;
            // When caching is off, Obtener returns null and the entry is left in place.
            if (Obtener(llave) != null)
            {
                cache.Remove(llave);
            }
        }
     
        /// <summary>
        /// función que obtiene informacion del cache
        /// </summary>
        /// <param name="llave">llave del cache</param>
        /// <returns>información del cache</returns>
        private static object Obtener(string llave)
        {
            // The setting is read again on every call; a missing or invalid value leaves caching
            // switched off.
            bool permiteCache;
            bool.TryParse(ConfigurationManager.AppSettings["PermiteCacheServicios"], out permiteCache);

            if (permiteCache)
            {
                if (!cache.Contains(llave))
                {
                    return null;
                }
                else
                {
                    // The value is returned as object, and callers must cast it themselves.
                    return cache[llave];
                }
            }
            return null;
        }

        /// <summary>
        /// funcion que agrega a cache.
        /// </summary>
        /// <param name="llave">nombre de la llave</param>
        /// <param name="objeto">objeto a consultar</param>
        private static void Agregar(string llave, object objeto)
        {
            bool permiteCache;
            bool.TryParse(ConfigurationManager.AppSettings["PermiteCacheServicios"], out permiteCache);

            if (permiteCache)
            {
                double minutosDuracion = 0;
                // The setting falls back to 60 minutes when missing or not a number; "15" gives an
                // entry that lives 15 minutes from now.
                bool minutosConfigurados = double.TryParse(ConfigurationManager.AppSettings["MinutosCacheServicios"], out minutosDuracion);
                if (!minutosConfigurados)
                {
                    minutosDuracion = minutosCacheServicios;
                }
                // The expiration is absolute and is not extended by reads.
                CacheItemPolicy itemPolicy = new CacheItemPolicy { AbsoluteExpiration = DateTime.Now.AddMinutes(minutosDuracion) };

                // Add does not overwrite: if the key already exists, the old value stays until it
                // expires and the new object is discarded.
                cache.Add(llave, objeto, itemPolicy);
            }
        }
    }
}
