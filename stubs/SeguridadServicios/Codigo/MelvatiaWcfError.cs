// Sustituto (stand-in) del servicio central de errores MELVATIA Seguridad (IMelvatiaWcfError): guarda el error en
// memoria, lo escribe en la salida del servidor y devuelve el texto para el usuario.
using System;
using System.Linq;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Servicios.Interfaces;

namespace MELVATIA.Seguridad.Servicios
{
    public class MelvatiaWcfError : IMelvatiaWcfError
    {
        /// <summary>
        /// Un mensaje controlado se devuelve tal cual (su texto tras ':'); cualquier otro, como error interno.
        /// </summary>
        public string Administrar(IError error)
        {
            int numero;
            lock (Datos.Errores)
            {
                Datos.Errores.Add(error);
                numero = Datos.Errores.Count;
            }
            string texto = error.Error?.Message ?? "";
            Console.WriteLine("Error {0} del sistema {1} en {2}.{3}: {4}", numero, error.Sistema, error.NombreClase, error.NombreMetodo, texto);
            return "Error " + numero + ":" + (texto.Contains("MENSAJE CONTROLADO") ? texto.Split(':').Last()
                : " Ha ocurrido un error interno. Comuníquese con el administrador del sistema.");
        }

        public void AdministrarSinRetorno(IError error) => throw new NotSupportedException();
    }
}
