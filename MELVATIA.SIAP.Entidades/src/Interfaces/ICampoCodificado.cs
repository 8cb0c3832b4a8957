using System;

namespace MELVATIA.SIAP.Entidades.Interfaces
{
    /// <summary>
    /// Tipo de la entidad de campo codificado.
    /// </summary>
    public interface ICampoCodificado
    {
        /// <summary>
        /// C鏚igo del campo codificado.
        /// </summary>
        int? CodigoCampoCodificado { get; set; }
        /// <summary>
        /// Descripci鏮 del campo codificado.
        /// </summary>
        string Descripcion { get; set; }
        /// <summary>
        /// Usuario que ingresa el registro del campo codificado.
        /// </summary>
        int? UsuarioAdicion { get; set; }
        /// <summary>
        /// Fecha en la que se ingresa el registro del campo codificado..
        /// </summary>
        DateTime? FechaAdicion { get; set; }
        /// <summary>
        /// Usuario que modifica el registro del campo codificado.
        /// </summary>
        int? UsuarioModificacion { get; set; }
        /// <summary>
        /// Fecha en la que se modifica el registro del campo codificado.
        /// </summary>
        DateTime? FechaModificacion { get; set; }
    }
}
