using System;
using System.Configuration;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Web;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: Xunit.TestFramework("MELVATIA.Seguridad.Tests.MarcoPruebas", "MELVATIA.Seguridad.Tests")]

namespace MELVATIA.Seguridad.Tests
{
    /// <summary>
    /// Antes de las pruebas: al iniciar System.Web, Mono pasa a la configuracion de sitio web, que fuera de un
    /// sitio no halla el .config de las pruebas. Se inicia una vez y se vuelve a la configuracion del ensamblado.
    /// </summary>
    public class MarcoPruebas : XunitTestFramework
    {
        public static Configuration Configuracion;

        public MarcoPruebas(IMessageSink mensajes) : base(mensajes)
        {
            RuntimeHelpers.RunClassConstructor(typeof(HttpRuntime).TypeHandle);
            Type tipo = typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem");
            object sistema = Activator.CreateInstance(tipo, true);
            typeof(ConfigurationManager).GetMethod("ChangeConfigurationSystem", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new[] { sistema });
            ConfigurationManager.GetSection("appSettings");
            Configuracion = (Configuration)tipo.GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sistema);
        }
    }
}
