namespace MELVATIA.SIAP.AccesoDatos.Utilitarios
{
    /// <summary>
    /// The const values are copied into callers at compile time; the static fields are read at
    /// runtime.
    /// </summary>
    public class SiaConstantes
    {        
        /// <summary>
        /// Indica el nombre de la conexión
        /// </summary>

        public const string CONEXION = "SIA";

        /// <summary>
        /// Indica el nombre de la conexión de seguridad
        /// </summary>

        public const string CONEXIONSEGURIDAD = "SIA_SEGURIDAD";

        public static string DATA_SOURCE_BD_PRINCIPAL = "SIAConexion";

        public static int CommandTimeoutSQL = 300;      

    }
}
