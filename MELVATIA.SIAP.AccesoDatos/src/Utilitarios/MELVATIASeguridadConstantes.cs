namespace MELVATIA.SIAP.AccesoDatos.Utilitarios
{
    /// <summary>
    /// Clase que define las constantes de bases de datos de seguridad
    /// </summary>
    public class MELVATIASeguridadConstantes
    {
        /// <summary>
        /// Consecutivo del identificador de la transacción
        /// </summary>
        public const int CONSECUTIVO_TRANS = 7;

        /// <summary>
        /// Consecutivo del identificador de error
        /// </summary>
        public const int CONSECUTIVO_ERROR = 6;
    }
}
