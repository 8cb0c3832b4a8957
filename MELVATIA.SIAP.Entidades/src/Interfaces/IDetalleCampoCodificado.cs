using System;

namespace MELVATIA.SIAP.Entidades.Interfaces
{
    /// <summary>
    /// Tipo de la entidad detalle del campo codificado.
    /// </summary>
    public interface IDetalleCampoCodificado : MELVATIA.Seguridad.Entidades.Interfaces.IEntidad
    {
        /// <summary>
        /// C鏚igo del detalle.
        /// </summary>
        int? Codigo { get; set; }

        /// <summary>
        /// Campo que indica si el valor se encuentra seleccionado en caso de que el M俸odos consulte una lista.
        /// </summary>
        int? IndicadorSeleccionado { get; set; }

        /// <summary>
        /// C鏚igo del campo codificado.
        /// </summary>
        int? CodigoCampoCodificado { get; set; }

        /// <summary>
        /// C鏚igo del detalle campo codificado.
        /// </summary>
        int? CodigoDetalle { get; set; }

        /// <summary>
        /// Descripci髇
        /// </summary>
        string Descripcion { get; set; }

        /// <summary>
        /// Descripci髇 campo codificado.
        /// </summary>
        string DescripcionCampoCodificado { get; set; }

        /// <summary>
        /// C鏚igo del User que ingresa el registro del detalle campo codificado.
        /// </summary>
        int? UsuarioAdicion { get; set; }

        /// <summary>
        /// Fecha en la que se ingresa el registro de la detalle campo codificado.
        /// </summary>
        DateTime? FechaAdicion { get; set; }

        /// <summary>
        /// C鏚igo del usuario que modifica el registro del detalle campo codificado.
        /// </summary>
        int? UsuarioModificacion { get; set; }

        /// <summary>
        /// Fecha en la que se modifica el registro del detalle campo codificado.
        /// </summary>
        DateTime? FechaModificacion { get; set; }
        /// <summary>
        /// Estado
        /// </summary>
        bool Estado { get; set; }

        /// <summary>
        /// Indicador de tipo de informe
        /// </summary>
        bool? IndicadorTipoInforme { get; set; }

        /// <summary>
        /// A read-only value that is exposed as text, not as a number.
        /// </summary>
        string CodigoClaseTrabajo { get; }
    }
}
