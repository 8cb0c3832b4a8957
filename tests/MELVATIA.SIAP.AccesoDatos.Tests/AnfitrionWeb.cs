using System;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace MELVATIA.SIAP.AccesoDatos.Tests
{
    /// <summary>
    /// Ejecuta codigo dentro de una aplicacion ASP.NET alojada (con su Web.config), durante una peticion,
    /// para los metodos de 011 que leen HttpContext.Current por MelvatiaManejadorBitacora.
    /// </summary>
    public class AnfitrionWeb : MarshalByRefObject
    {
        private static AnfitrionWeb anfitrion;

        public static object Ejecutar(Func<object> accion)
        {
            if (anfitrion == null)
            {
                string carpeta = Path.Combine(Path.GetTempPath(), "MELVATIA.SIAP.AccesoDatos.Tests");
                Directory.CreateDirectory(Path.Combine(carpeta, "bin"));
                foreach (string dll in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
                    File.Copy(dll, Path.Combine(carpeta, "bin", Path.GetFileName(dll)), true);
                File.Copy(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, Path.Combine(carpeta, "Web.config"), true);
                anfitrion = (AnfitrionWeb)ApplicationHost.CreateApplicationHost(typeof(AnfitrionWeb), "/", carpeta);
            }
            return anfitrion.EjecutarEnPeticion(accion);
        }

        public object EjecutarEnPeticion(Func<object> accion)
        {
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("", "", TextWriter.Null));
            return accion();
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
