using System;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace MELVATIA.SIAP.Servicios.Tests
{
    /// <summary>
    /// Ejecuta codigo en una aplicacion ASP.NET alojada con el Web.config de 016, durante una peticion,
    /// como la arma el host: configuracion, contenedor Unity y HttpContext.
    /// </summary>
    public class AnfitrionWeb : MarshalByRefObject
    {
        private static AnfitrionWeb anfitrion;

        public static object Ejecutar(Func<string, object> accion, string dato = null)
        {
            if (anfitrion == null)
            {
                string carpeta = Path.Combine(Path.GetTempPath(), "MELVATIA.SIAP.Servicios.Tests");
                Directory.CreateDirectory(Path.Combine(carpeta, "bin"));
                foreach (string archivo in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
                    File.Copy(archivo, Path.Combine(carpeta, "bin", Path.GetFileName(archivo)), true);
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Web.config"), Path.Combine(carpeta, "Web.config"), true);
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
