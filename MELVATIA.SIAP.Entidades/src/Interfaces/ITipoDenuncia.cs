namespace MELVATIA.SIAP.Entidades.Interfaces
{
    /// <summary>
    /// Representa los datos del tipo de denuncia
    /// </summary>
    public interface ITipoDenuncia
    {     
        /// <summary>
        /// Null until the complaint type is stored and receives its code.
        /// </summary>
        int? CodigoTipoDenuncia { get; set; }

        /// <summary>
        /// Short name, kept apart from the longer description.
        /// </summary>
        string Nombre { get; set; }

        string Descripcion { get; set; }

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
