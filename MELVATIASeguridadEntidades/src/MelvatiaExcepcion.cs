using System;
using MELVATIA.Seguridad.Entidades.Interfaces;

namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
    /// Excepcion controlada de la seguridad; si nace de un mensaje, lo conserva en Mensaje.
    /// </summary>
    public class MelvatiaExcepcion : Exception
    {
        public MelvatiaExcepcion(string mensaje) : base(mensaje)
        {
        }

        public MelvatiaExcepcion(IMensaje mensaje) : base(mensaje.Descripcion)
        {
            Mensaje = mensaje;
        }

        public IMensaje Mensaje { get; set; }
    }
}
