using Unity;
using Microsoft.Practices.Unity.Configuration;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace MELVATIA.Seguridad.ManejadorDependencias
{
    public class ContenedorTipos
    {
        /// <summary>
        /// Runs once, before first use, and loads the "unity" section into the shared container
        /// only if that section exists.
        /// </summary>
        static ContenedorTipos()
        {
            var container = new UnityContainer();
            Configuraciones = new List<string>();
            UnityConfigurationSection section = (UnityConfigurationSection)ConfigurationManager.GetSection("unity");
            // "unity" is recorded even when the section is missing, so the overload never tries to
            // load it again.
            Configuraciones.Add("unity");
            if (section != null)
                section.Configure(container);
            Container = container;
        }

        /// <summary>
        /// Interfaz que consume de el container los metodos para obtener instancias
        /// </summary>
        public static IUnityContainer Container { get; }

        /// <summary>
        /// Lista que verifica si la seccion de configuracion ya a sido utilizada
        /// </summary>
        private static List<string> Configuraciones { get; }

        /// <summary>
        /// Retorna una instancia desde el container
        /// </summary>
        public static T ObtenerInstancia<T>()
        {
            // 0. Inicializar objeto de retorno.
            T registro = default(T);
            //Si la configuración no es nula y aún no ha sido cargada, la instancia puede estar en esa seccion
            bool seccionPendiente = (ConfigurationManager.AppSettings["Configuracion"] != null) && (!Configuraciones.Contains(ConfigurationManager.AppSettings["Configuracion"]));
            //Si la seccion esta pendiente o la instancia esta en el Container
            if (seccionPendiente || Container.IsRegistered<T>())
            {
                //Inicializa el string para obtener la configuración
                string seccionConfigurada = ConfigurationManager.AppSettings["Configuracion"] ?? "unity";

                //Si la configuración no es nula y aún no ha sido cargada, carga la seccion
                if (seccionPendiente)
                    return ObtenerInstancia<T>(seccionConfigurada);

                // Reached when no "Configuracion" setting exists or its section was already
                // loaded.
                registro = Container.Resolve<T>();
            }
            // Gives default(T) when T is not registered.
            return registro;
        }

        /// <summary>
        /// Devuelve una instancia desde el unity
        /// Si la configracion no existe, la configura desde el sistema
        /// </summary>
        /// <param name="configuracion">Seccion de configuración a cargar en el unity, </param>
        public static T ObtenerInstancia<T>(string configuracion)
        {
            // Each section name is configured into the container at most once; a repeated name
            // resolves straight away.
            if (Configuraciones.Contains(configuracion))
                return Container.Resolve<T>();
            // The name is recorded before the section is read, so later calls skip loading it.
            Configuraciones.Add(configuracion);

            UnityConfigurationSection section = (UnityConfigurationSection)ConfigurationManager.GetSection(configuracion);
            section.Configure(Container);

            return Container.Resolve<T>();
        }
    }
}
