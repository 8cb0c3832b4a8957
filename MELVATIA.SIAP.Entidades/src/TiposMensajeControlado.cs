using System;

namespace MELVATIA.SIAP.Entidades
{
    /// <summary>
    /// Tipos de mensajes controlados para obtener validaciones especificas
    /// </summary>
    public static class TiposMensajeControlado
    {
        /// <summary>
        /// Informacion del usuario.
        /// </summary>
        public static String Informacion
        {
            // The trailing space after the colon is part of the prefix, so the user text can be
            // appended directly.
            get { return "MENSAJE CONTROLADO, Informacion: "; }
        }

        /// <summary>
        /// Advertencia al usuario.
        /// </summary>
        public static String Advertencia
        {
            get { return "MENSAJE CONTROLADO, Advertencia: "; }
        }

        /// <summary>
        /// Error al usuario.
        /// </summary>
        public static String Error
        {
            // All three prefixes share the same leading text, so a caller can test for any
            // controlled message with one prefix check before reading the type.
            get { return "MENSAJE CONTROLADO, Error: "; }
        }
    }
}
