namespace MELVATIA.SIAP.Entidades.Interfaces
{
    /// <summary>
    /// Representa los datos del tipo de resolución
    /// </summary>
    public interface ITipoResolucion
    {
        /// <summary>
        /// Null until the resolution type is stored and receives its code.
        /// </summary>
        int? CodigoTipoResolucion { get; set; }

        string Nombre { get; set; }

        string Descripcion { get; set; }

        /// <summary>
        /// Detail type comes from a coded field detail; the two read-only members below expose its
        /// code and description.
        /// </summary>
        IDetalleCampoCodificado TipoDetalle { get; set; }

        /// <summary>
        /// Read-only; taken from TipoDetalle, so it cannot be set on its own.
        /// </summary>
        int? CodigoTipoDetalle { get; }

        string DescripcionTipoDetalle { get; }

        /// <summary>
        /// Nullable, so a type may be neither active nor inactive until it is set.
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
