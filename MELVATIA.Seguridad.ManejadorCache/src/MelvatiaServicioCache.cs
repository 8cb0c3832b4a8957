using System;
using System.Collections.Generic;
using System.Linq;
using MELVATIA.Seguridad.Entidades.Interfaces;

namespace MELVATIA.Seguridad.ManejadorCache
{
    using System;
    using System.Runtime.Caching;
    using System.Configuration;

    /// <summary>
    /// Clase que maneja el cache para los servicios de seguridad 
    /// </summary>
    public static class MelvatiaServicioCache
    {
        /// <summary>
        /// Instancia del cache.
        /// </summary>
        private static readonly ObjectCache Cache = MemoryCache.Default;

        /// <summary>
        /// mintuos de duración cache
        /// </summary>
        private static readonly double MinutosCacheServicios = 60.0;


        /// <summary>
        /// funcion que obtiene del cache
        /// </summary>
        /// <typeparam name="T">tipo de retorno</typeparam>
        /// <param name="nombreCache">llave para navegar cache</param>
        /// <returns>informacion del cache </returns>
        public static T ObtenerDeCache<T>(ISistema oSistema, string nombreCache)
        {
            // Builds the key as "CodigoSistema/nombre"; for system 5 and name "Menu" the key is
            // "5/Menu". The same key text is shared with ServicioCache, since both classes use
            // MemoryCache.Default.
            string llave = oSistema.CodigoSistema.ToString() + "/" + nombreCache;
            return Obtener<T>(llave);
        }
        /// <summary>
        /// funcion que obtiene del cache
        /// </summary>
        /// <typeparam name="T">tipo de retorno</typeparam>
        /// <param name="nombreCache">llave para navegar cache</param>
        /// <returns>informacion del cache </returns>
        /// 
        public static T ObtenerDeCache<T>(ISistema oSistema, IUsuario oUsuario, string nombreCache)
        {
            // Adds the user code between system and name; system 5, user 12 and "Menu" give
            // "5/12/Menu", so each user gets its own entry.
            string llave = oSistema.CodigoSistema.ToString() + "/" + oUsuario.CodigoUsuario.ToString() + "/" + nombreCache;
            return Obtener<T>(llave);
        }
        /// <summary>
        /// funcion que obtiene del cache
        /// </summary>
        /// <typeparam name="T">tipo de retorno</typeparam>
        /// <param name="nombreCache">llave para navegar cache</param>
        /// <returns>informacion del cache </returns>
        public static T ObtenerDeCache<T>(string nombreCache)
        {
          // The name is used as the key exactly as given, with no system or user prefix.
          return Obtener<T>(nombreCache);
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
            // The name is not prefixed here, so callers must pass the full composed key, such as
            // "5/12/Menu", to remove an entry stored under a system or user.
            string llave = nombreCache;
            // Obtener returns null when caching is switched off, so nothing is removed while
            // PermiteCacheServicios is not "true".
            if (Obtener<object>(llave) != null)
            {
                Cache.Remove(llave);
            }
        }
        /// <summary>
        /// función que obtiene informacion del cache
        /// </summary>
        /// <typeparam name="T"> tipo de retorno</typeparam>
        /// <param name="llave">llave del cache</param>
        /// <returns>información del cache</returns>
        private static T Obtener<T>(string llave)
        {
            // The setting is read again on every call, so changing it takes effect without a
            // restart. A missing or unparsable value makes TryParse write false, which switches
            // caching off.
            bool permiteCacheServicios;
            bool.TryParse(ConfigurationManager.AppSettings["PermiteCacheServicios"], out permiteCacheServicios);

            if (permiteCacheServicios)
            {
                if (!Cache.Contains(llave))
                {
                    return default(T);
                }
                else
                {
                    // A stored value of another type yields default(T), the same result as a
                    // missing entry, so callers cannot tell the two cases apart.
                    if (Cache[llave] is T)
                    {
                        return (T)Cache[llave];
                    }
                    else
                    {
                        return default(T);
                    }
                 
                }
                
            }
            return default(T);
        }


        /// <summary>
        /// funcion que agrega a cache.
        /// </summary>
        /// <param name="llave">nombre de la llave</param>
        /// <param name="objeto">objeto a consultar</param>
        private static void Agregar(string llave, object objeto)
        {
            // With caching off, the object is dropped silently and later reads return default(T).
            bool permiteCacheServicios;
            bool.TryParse(ConfigurationManager.AppSettings["PermiteCacheServicios"], out permiteCacheServicios);

            if (permiteCacheServicios)
            {
                double minutosDuracion;
                // Lifetime comes from MinutosCacheServicios and falls back to 60 minutes if that
                // setting is missing or not a number. A setting of "30" makes the entry expire 30
                // minutes after it is added.
                bool minutosConfigurados = double.TryParse(ConfigurationManager.AppSettings["MinutosCacheServicios"], out minutosDuracion);
                if (!minutosConfigurados)
                {
                    minutosDuracion = MinutosCacheServicios;
                }
                // The expiration is absolute, so reading an entry does not extend its life.
                CacheItemPolicy itemPolicy = new CacheItemPolicy { AbsoluteExpiration = DateTime.Now.AddMinutes(minutosDuracion) };

                if (Cache.Contains(llave))
                {
                    // The replaced entry gets the computed expiration too.
                    Cache.Set(llave, objeto, itemPolicy);
                }
                else
                {
                    Cache.Add(llave, objeto, itemPolicy);
                }
            }
        }
    }
}
