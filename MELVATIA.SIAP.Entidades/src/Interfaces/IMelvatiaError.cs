using MELVATIA.Seguridad.Entidades;

namespace MELVATIA.SIAP.Entidades.Interfaces
{
    /// <summary>
    /// Error data sent together with the context of where the error happened.
    /// </summary>
    public interface IMelvatiaError
    {
        /// <summary>
        /// The error payload itself.
        /// </summary>
        MelvatiaErrorEnvio Error { get; set; }

        /// <summary>
        /// Contiene le nombre del m貴ulo donde se emite et error
        /// </summary>
        string Sistema { get; set; }

        /// <summary>
        /// Contine el nombre de la clase donde se emite el error
        /// </summary>
        int Entidad { get; set; }

        /// <summary>
        /// Contiene el c鏚igo del recurso div笍ido donde se emite el error
        /// </summary>
        int? Recurso { get; set; }

        /// <summary>
        /// Contiene el Usuario que realiza la acci髇 que gener el error
        /// </summary>
        int? Usuario { get; set; }

        /// <summary>
        /// Contiene el Nombre de la clase del m俸odo que genero el error
        /// </summary>
        string NombreClase { get; set; }

        /// <summary>
        /// Contiene el nombre del m俸odo generador del error
        /// </summary>
        string NombreMetodo { get; set; }

        /// <summary>
        /// Message type used to classify the error.
        /// </summary>
        TiposMensaje TipoError { get; set; }
    }
}
