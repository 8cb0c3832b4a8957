using System;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace MELVATIA.SIAP.AccesoDatos.Tests
{
    /// <summary>
    /// Ejecuta codigo dentro de una aplicacion ASP.NET alojada, durante una peticion, como la arma el host:
    /// configuracion, contenedor Unity y HttpContext (MELVATIA.SIAP.AccesoDatos lo lee por MelvatiaManejadorBitacora).
    /// Usa el Web.config de la carpeta de la prueba (el de MELVATIA.SIAP.Servicios en MELVATIA.SIAP.Servicios.Tests) o, si no hay, su App.config.
    /// </summary>
    public class AnfitrionWeb : MarshalByRefObject
    {
        private static AnfitrionWeb anfitrion;

        public static object Ejecutar(Func<string, object> accion, string dato = null)
        {
            if (anfitrion == null)
            {
                string carpeta = Path.Combine(Path.GetTempPath(), typeof(AnfitrionWeb).Assembly.GetName().Name);
                Directory.CreateDirectory(Path.Combine(carpeta, "bin"));
                foreach (string archivo in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
                    File.Copy(archivo, Path.Combine(carpeta, "bin", Path.GetFileName(archivo)), true);
                string configuracion = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Web.config");
                File.Copy(File.Exists(configuracion) ? configuracion : AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, Path.Combine(carpeta, "Web.config"), true);
                anfitrion = (AnfitrionWeb)ApplicationHost.CreateApplicationHost(typeof(AnfitrionWeb), "/", carpeta);
            }
            return anfitrion.EjecutarEnPeticion(accion, dato);
        }

        public object EjecutarEnPeticion(Func<string, object> accion, string dato)
        {
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("", "", TextWriter.Null));
            return accion(dato);
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
