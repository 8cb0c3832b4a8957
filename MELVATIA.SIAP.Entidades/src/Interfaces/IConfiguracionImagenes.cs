using System;

namespace MELVATIA.SIAP.Entidades.Interfaces
{
    /// <summary>
    /// Tipo de la entidad de configuraci髇 de imagenes.
    /// </summary>
    public interface IConfiguracionImagenes : MELVATIA.Seguridad.Entidades.Interfaces.IEntidad
    {
        /// <summary>
        /// C鏚igo de la imagen.
        /// </summary>
        int? CodigoImagen { get; set; }
        /// <summary>
        /// C鏚igo del formato.
        /// </summary>
        int? CodigoFormato { get; set; }
        /// <summary>
        /// Entidad de Formato, asociada a la entidad de configuraci髇 de imagen.
        /// </summary>
        IFormatos Formato { get; set; }
        /// <summary>
        /// Descripcion del formato de la imagen.
        /// </summary>
        string DescripcionFormato { get;  }
        /// <summary>
        /// Nombre del archivo de la imageen.
        /// </summary>
        string NombreArchivo { get; set; }
        /// <summary>
        /// Ruta completa del archivo de la imagen.
        /// </summary>
        string RutaArchivo { get; set; }
        /// <summary>
        /// Descripcion del archivo de la imagen.
        /// </summary>
        string DescripcionArchivo { get; set; }
        /// <summary>
        /// Indicador de si la imagen esta activa.
        /// </summary>
        bool? IndicadorActivo { get; set; }
        /// <summary>
        /// Archivo binario de la imagen.
        /// </summary>
        byte[] Archivo { get; set; }
        /// <summary>
        /// Fecha en la que se puso la imagen en el servidor.
        /// </summary>
        DateTime? FechaCarga { get; set; }
        /// <summary>
        /// Usuario que ingresa el registro de la imagen en la base de datos.
        /// </summary>
        int? UsuarioAdicion { get; set; }
        /// <summary>
        /// Fecha en la que se ingresa el registro de la imagen en la base de datos.
        /// </summary>
        DateTime? FechaAdicion { get; set; }
        /// <summary>
        /// Usuario que modifica el registro de la imagen en la base de datos.
        /// </summary>
        int? UsuarioModificacion { get; set; }
        /// <summary>
        /// Fecha en la que se modifica el registro de la imagen en la base de datos.
        /// </summary>
        DateTime? FechaModificacion { get; set; }
    }
}
