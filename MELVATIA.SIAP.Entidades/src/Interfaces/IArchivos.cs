using System;

namespace MELVATIA.SIAP.Entidades.Interfaces
{
    /// <summary>
    /// Tipo de la entidad de archivos.
    /// </summary>
    public interface IArchivos
    {
        /// <summary>
        /// C鏚igo del archivo.
        /// </summary>
        int? CodigoArchivo { get; set; }
        /// <summary>
        /// Code of the notification the file belongs to.
        /// </summary>
        int? CodigoNotificacion { get; set; }
        /// <summary>
        /// Nombre del archivo.
        /// </summary>
        string NombreArchivo { get; set; }
        /// <summary>
        /// Representaci鏮 del array de bytes que representa el archivo.
        /// </summary>
        byte[] Archivo { get; set; }
        /// <summary>
        /// C鏚igo del usuario que ejecuta la acci髇.
        /// </summary>
        int? UsuarioAdicion { get; set; }
        /// <summary>
        /// Fecha de adici髇.
        /// </summary>
        DateTime? FechaAdicion { get; set; }
        /// <summary>
        /// C鏚igo del usuario que realiza la modificaci髇.
        /// </summary>
        int? UsuarioModificacion { get; set; }

        /// <summary>
        /// Fecha de modificaci髇.
        /// </summary>
        DateTime? FechaModificacion { get; set; }

        /// <summary>
        /// Extensi髇 del archivo.
        /// </summary>
        string Extension { get; set; }

        /// <summary>
        /// Identification number and email of the user who added the file. They are kept next to
        /// the user code.
        /// </summary>
        string CedulaUsuarioAdicion { get; set; }

        string CorreoUsuarioAdicion { get; set; }
    }
}
