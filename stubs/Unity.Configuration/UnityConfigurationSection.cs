// Reemplazo (stub) de la seccion de configuracion de Unity.Configuration, que ningun registro sirve.
// Lee <unity><container><register type="..." mapTo="..."/></container></unity> y registra cada
// correspondencia en el contenedor de Unity 5 (paquete NuGet Unity).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Unity;

namespace Microsoft.Practices.Unity.Configuration
{
    public class UnityConfigurationSection : ConfigurationSection
    {
        private readonly List<KeyValuePair<string, string>> registros = new List<KeyValuePair<string, string>>();

        protected override void DeserializeSection(XmlReader reader)
        {
            XElement seccion = XElement.Load(reader);
            foreach (XElement registro in seccion.Descendants().Where(e => e.Name.LocalName == "register"))
                registros.Add(new KeyValuePair<string, string>((string)registro.Attribute("type"), (string)registro.Attribute("mapTo")));
        }

        /// <summary>
        /// Registra en el contenedor cada tipo con su implementacion.
        /// </summary>
        public void Configure(IUnityContainer container)
        {
            foreach (KeyValuePair<string, string> registro in registros)
            {
                Type tipo = ObtenerTipo(registro.Key);
                container.RegisterType(tipo, registro.Value == null ? tipo : ObtenerTipo(registro.Value));
            }
        }

        private static Type ObtenerTipo(string nombre)
        {
            Type tipo = Type.GetType(nombre);
            if (tipo == null)
                tipo = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(nombre.Split(',')[0].Trim())).FirstOrDefault(t => t != null);
            if (tipo == null)
                throw new ConfigurationErrorsException("Tipo no encontrado en la seccion unity: " + nombre);
            return tipo;
        }
    }
}
