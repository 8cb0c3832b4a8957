using System;

namespace MELVATIA.SIAP.Entidades.Interfaces
{
    /// <summary>
    /// Tipo de la entidad de Dependencia.
    /// </summary>
    public interface IDependencia
    {
        /// <summary>
        /// C鏚igo del programa.
        /// </summary>
        int? CodigoDependencia { get; set; }

        /// <summary>
        /// Several dependency codes carried together in one string, used when more than one
        /// dependency is sent at once.
        /// </summary>
        string Codigos { get; set; }

        /// <summary>
        /// Indicador de si la dependencia est seleccionada por el usuario.
        /// </summary>
        int? IndicadorSeleccionado { get; set; }

        /// <summary>
        /// Code of the user the dependency query or selection applies to.
        /// </summary>
        int? CodigoUsuario { get; set; }

        /// <summary>
        /// Descricaci髇 de la dependencia.
        /// </summary>
        string Descripcion { get; set; }

        /// <summary>
        /// Indica si la dependencia est activa.
        /// </summary>
        bool? IndicadorActivo { get; set; }

        /// <summary>
        /// Campo que almacena el c鏚igo del recurso asociado.
        /// </summary>
        int? CodigoAsociado { get; set; }

        /// <summary>
        /// Almacena el nombre de la dependencia
        /// </summary>
        string Nombre { get; set; }

        /// <summary>
        /// Dependencia Superior.
        /// </summary>
        IDependencia DependenciaSuperior { get; set; }

        /// <summary>
        /// C鏚igo de la Dependencia Superior.
        /// </summary>
        int? CodigoDependenciaSuperior { get; }

        /// <summary>
        /// Nombre de la Dependencia Superior.
        /// </summary>
        string NombreDependenciaSuperior { get; set; }

        /// <summary>
        /// Fecha de inicio de vigencia de la dependencia.
        /// </summary>
        DateTime? FechaInicioVigencia { get; set; }

        /// <summary>
        /// Fecha de fin de vigencia de la dependencia.
        /// </summary>
        DateTime? FechaFinVigencia { get; set; }

        /// <summary>
        /// C鏚igo del usuario que ingresa el registro de la dependencia.
        /// </summary>
        int? UsuarioAdicion { get; set; }

        /// <summary>
        /// Fecha en la que se ingresa el registro de la dependencia.
        /// </summary>
        DateTime? FechaAdicion { get; set; }

        /// <summary>
        /// C鏚igo del usuario que modifica el registro de la dependencia.
        /// </summary>
        int? UsuarioModificacion { get; set; }

        /// <summary>
        /// Fecha en la que se modifica el registro de la dependencia.
        /// </summary>
        DateTime? FechaModificacion { get; set; }

        /// <summary>
        /// Indicador de si la organizaci髇 es validadora o no 
        /// </summary>
        bool? IndicadorValidador { get; set; }
    }
}
