/*
 * Replaces one appSettings value in the configuration held by MarcoPruebas, removing the key and
 * adding it back with the new value. Tests that change settings hold Bloqueo while they do so, so
 * concurrent tests do not see each other's values.
 */
using System.Configuration;

namespace MELVATIA.Seguridad.Tests
{
    /// <summary>
    /// Cambia valores de appSettings durante una prueba.
    /// </summary>
    public static class Configuracion
    {
        public static readonly object Bloqueo = new object();

        public static void Fijar(string llave, string valor)
        {
            KeyValueConfigurationCollection valores = MarcoPruebas.Configuracion.AppSettings.Settings;
            valores.Remove(llave);
            valores.Add(llave, valor);
        }
    }
}
