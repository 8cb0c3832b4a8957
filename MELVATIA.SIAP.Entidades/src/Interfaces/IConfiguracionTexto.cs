using System;

namespace MELVATIA.SIAP.Entidades.Interfaces
{
    /// <summary>
    /// Tipo de la entidad de configuraci髇 de textos.
    /// </summary>
    public interface IConfiguracionTexto : MELVATIA.Seguridad.Entidades.Interfaces.IEntidad
    {
        /// <summary>
        /// C鏚igo del texto.
        /// </summary>
        int? CodigoTexto { get; set; }

        /// <summary>
        /// Nombre del texto.
        /// </summary>
        string NombreTexto { get; set; }
        /// <summary>
        /// Descripci鏮 del texto.
        /// </summary>
        string Texto { get; set; }

        /// <summary>
        /// Texto plano.
        /// </summary>
        string TextoPlano { get; set; }

        /// <summary>
        /// Nombre del proceso.
        /// </summary>
        string Proceso { get; set; }

        /// <summary>
        /// Indicador de si el texto esta activo
        /// </summary>
        bool? IndicadorActivo { get; set; }
        /// <summary>
        /// Usuario que ingresa el registro del texto.
        /// </summary>
        int? UsuarioAdicion { get; set; }
        /// <summary>
        /// Fecha en la que se ingresa el registro del texto.
        /// </summary>
        DateTime? FechaAdicion { get; set; }
        /// <summary>
        /// Usuario que modifica el registro del texto.
        /// </summary>
        int? UsuarioModificacion { get; set; }
        /// <summary>
        /// Fecha en la que se modifica el registro del texto.
        /// </summary>
        DateTime? FechaModificacion { get; set; }
    }
}
