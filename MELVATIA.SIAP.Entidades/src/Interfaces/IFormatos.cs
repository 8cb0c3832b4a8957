namespace MELVATIA.SIAP.Entidades.Interfaces
{
    /// <summary>
    /// Representa los datos de Formato
    /// </summary>
    public interface IFormatos : MELVATIA.Seguridad.Entidades.Interfaces.IEntidad
    {
        /// <summary>
        /// Código de Formato en la base de datos
        /// </summary>
        int? CodigoFormato
        {
            // Null before the record has been stored and received its database code.
            get;
            set;
        }

        /// <summary>
        /// Descripción de Formato
        /// </summary>
        string Descripcion
        {
            get;
            set;
        }

        /// <summary>
        /// Extensión o formato del archivo
        /// </summary>
        string Extension
        {
            // Kept as free text; no leading dot or letter case is enforced here.
            get;
            set;
        }

        /// <summary>
        /// TamannoMaximo
        /// </summary>
        int TamannoMaximo
        {
            // Non-nullable, so an unset format reports zero as its maximum size; no unit is given
            // by this contract.
            get;
            set;
        }


        /// <summary>
        /// Indicador de Activo
        /// </summary>
        bool? IndicadorActivo { get; set; }

        /// <summary>
        /// Usuario que adicionó el registro
        /// </summary>
        int? UsuarioAdicion
        {
            get;
            set;
        }

        /// <summary>
        /// Fecha en que se adicionó el registro
        /// </summary>
        System.DateTime? FechaAdicion
        {
            get;
            set;
        }

        /// <summary>
        /// Usuario que modificó por última vez el registro
        /// </summary>
        int? UsuarioModificacion
        {
            get;
            set;
        }

        /// <summary>
        /// Fecha en que se modificó por última vez el registro
        /// </summary>
        System.DateTime? FechaModificacion
        {
            get;
            set;
        }

    }
}
