namespace MELVATIA.SIAP.Entidades.Interfaces
{
    /// <summary>
    /// Mensaje del sistema SIP
    /// </summary>
    public interface IMensajeSia
    {
        /// <summary>
        /// Código que representa el código del mensaje.
        /// </summary>
        SIAMensaje.Tiposmensaje Codigo { get; set; }

        /// <summary>
        /// Texto de la descripción del mensaje.
        /// </summary>
        string Descripcion { get; set; }

        /// <summary>
        /// Datos del error XML o con otro formato
        /// </summary>
        string Datos { get; set; }

        /// <summary>
        /// Holds an arbitrary payload alongside the text in Datos; callers must know its runtime
        /// type to use it.
        /// </summary>
        object DatosObjeto { get; set; }

        /// <summary>
        /// Builds the message text for a code; the count and minimum and maximum default to zero
        /// when a message needs no such values.
        /// </summary>
        string parseoErrorCodigo(SIAMensaje.Tiposmensaje codigoError, MELVATIA.Seguridad.Entidades.TiposMensaje msjFWK = MELVATIA.Seguridad.Entidades.TiposMensaje.Devuelve, int numeroClaves = 0, int minimo = 0, int maximo = 0);
    }
}
