using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using MELVATIA.Seguridad;
using MELVATIA.Seguridad.Entidades.Interfaces;

namespace EjemploFirmaDigital
{
    /// <summary>
    /// Valida con FirmaDigital los certificados que genera ejemplos/CertificadosPrueba/certificados.sh
    /// (respondedor OCSP de openssl; usuario del sustituto de /Seguridad) e imprime el resultado de cada uno.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            string carpeta = ConfigurationManager.AppSettings["RutaCertificados"];
            foreach (string nombre in new[] { "vigente", "revocado", "vencido" })
            {
                X509Certificate2 certificado = new X509Certificate2(Path.Combine(carpeta, nombre + ".cer"));
                try
                {
                    IMensaje mensaje = new FirmaDigital().ValidarUsuarioFirmaDigital(certificado);
                    Console.WriteLine("{0}: aceptado, {1}, usuario {2}", nombre, mensaje.Codigo, mensaje.Descripcion);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("{0}: rechazado, {1}: {2}", nombre, ex.GetType().Name, ex.Message);
                }
            }
        }
    }
}
