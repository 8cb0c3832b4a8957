namespace MELVATIA.SIAP.Entidades.Interfaces
{
    /// <summary>
    /// Representa los datos del ParametroGeneral
    /// </summary>
    public interface IParametroGeneral : MELVATIA.Seguridad.Entidades.Interfaces.IEntidad
    {
        /// <summary>
        /// Código del ParametroGeneral en la base de datos
        /// </summary>
        int? CodigoParametroGeneral { get; set; }

        /// <summary>
        /// Owning module as a full object; DescripcionModulo repeats its name as a flat text field.
        /// </summary>
        IModulo Modulo { get; set; }

        /// <summary>
        /// Parameter type comes from a coded field detail; DescripcionTipo repeats its description
        /// as text.
        /// </summary>
        IDetalleCampoCodificado TipoParametro { get; set; }

        /// <summary>
        /// Descripción del parámetro
        /// </summary>
        string Descripcion { get; set; }

        /// <summary>
        /// Nombre del parámetro
        /// </summary>
        string Nombre { get; set; }

        /// <summary>
        /// Valor del parámetro
        /// </summary>
        string Valor { get; set; }

        string DescripcionModulo { get; set; }

        string DescripcionTipo { get; set; }

        /// <summary>
        /// Validity window bounds; either may be null, leaving that end open.
        /// </summary>
        System.DateTime? FechaInicioVigencia { get; set; }

        System.DateTime? FechaFinVigencia { get; set; }

        bool IndicadorConsulta { get; set; }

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

        /// <summary>
        /// Read-only text form of the code meant for display in a grid.
        /// </summary>
        string CodigoParametroGeneralGrid
        {
            get;
        }
        /// <summary>
        /// Carries several parameters serialized as XML text in a single value.
        /// </summary>
        string ParametrosGeneralesXML 
        {
            get; set; 
        }
    }

}
