/*
 * Hosts a folder as an ASP.NET application and pushes single requests through it. Crear first
 * copies every DLL next to the test into the folder's bin, so the host's app domain can load this
 * type and the controls under test, and then returns a proxy. Because the class derives from
 * MarshalByRefObject, Procesar runs inside the hosted domain and only the captured response text
 * comes back.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace MELVATIA.Seguridad.Tests
{
    /// <summary>
    /// Aloja una carpeta como aplicacion ASP.NET (como lo hace el servidor) y procesa solicitudes en ella.
    /// </summary>
    public class AnfitrionWeb : MarshalByRefObject
    {
        public static AnfitrionWeb Crear(string carpeta)
        {
            string bin = Path.Combine(carpeta, "bin");
            Directory.CreateDirectory(bin);
            // Existing copies are overwritten, so a reused folder picks up the current builds.
            foreach (string dll in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
                File.Copy(dll, Path.Combine(bin, Path.GetFileName(dll)), true);
            return (AnfitrionWeb)ApplicationHost.CreateApplicationHost(typeof(AnfitrionWeb), "/", carpeta);
        }

        public string Procesar(string pagina, string consulta)
        {
            StringWriter salida = new StringWriter();
            // The page path and query are relative to the "/" root given in Crear, and the whole
            // response is written into salida.
            HttpRuntime.ProcessRequest(new SimpleWorkerRequest(pagina, consulta, salida));
            return salida.ToString();
        }

        /// <summary>
        /// A null lease keeps the remote object alive indefinitely, so the proxy stays usable
        /// between requests.
        /// </summary>
        public override object InitializeLifetimeService() { return null; }
    }
}
