namespace MELVATIA.SIAP.Entidades.Interfaces
{
    /// <summary>
    /// Representa los datos de un módulo
    /// </summary>
    public interface IModulo
    {
        /// <summary>
        /// Código del módulo en la base de datos
        /// </summary>
        int? CodigoModulo { get; set; }

        /// <summary>
        /// Descripción o nombre del módulo
        /// </summary>
        string Descripcion { get; set; }

        /// <summary>
        /// Siglas de los módulos
        /// </summary>
        string Siglas { get; set; }

          /// <summary>
        /// Control para determinar si un módulo es Activo o Inactivo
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
