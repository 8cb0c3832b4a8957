using System;

namespace MELVATIA.SIAP.Entidades
{
    /// <summary>
    /// Fixed session key names; changing a value orphans anything already stored under the old key.
    /// </summary>
    public static class LlavesSesion
    {
        /// <summary>
        /// Objeto de la denuncia activa.
        /// </summary>
        public static String Denuncia
        {
            get { return "Denuncia"; }
        }
        /// <summary>
        /// Lista de documentos asociados a denuncias.
        /// </summary>
        public static String DocumentosDenuncia
        {
            // The key text differs from the property name, so code reading the session directly
            // must use this value.
            get { return "DocsDenuncia"; }
        }
    }
}
