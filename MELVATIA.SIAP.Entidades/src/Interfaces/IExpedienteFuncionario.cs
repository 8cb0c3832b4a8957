/*
 * Declares the contract for an official's record as an entity of the MELVATIA.Seguridad framework,
 * exposing identity, contact, assignment, audit-trail and workload data as settable properties.
 * Most codes, flags and dates are nullable, so an implementer can tell an unset value from zero,
 * false or a real date. It holds no behaviour and enforces no relation between its members.
 */
namespace MELVATIA.SIAP.Entidades.Interfaces
{
    /// <summary>
    /// Representa los datos del ExpedienteFuncionario
    /// </summary>
    public interface IExpedienteFuncionario : MELVATIA.Seguridad.Entidades.Interfaces.IEntidad
    {
        /// <summary>
        /// Código del Usuario en la base de datos
        /// </summary>
        int? CodigoUsuario { get; set; }

        string CodigoEmpleado { get; set; }

        int? CodigoEstudio { get; set; }

        string UsuarioSia { get; set; }

        /// <summary>
        /// Código del Usuario en la base de datos
        /// </summary>
        int? UsuarioActual { get; set; }


        string NombreFuncionario { get; set; }

        /// <summary>
        /// Only a getter is declared, so callers cannot assign the full name; each implementer
        /// decides how it is produced.
        /// </summary>
        string NombreCompleto { get; }

        string Apellidos_Funcionario { get; set; }

        int? TipoIdentificacion { get; set; }

        string DescripcionTipoIdentificacion { get; set; }                   
 

        string Identificacion { get; set; }

        int? Nivel { get; set; }

        string CorreoElectronico { get; set; }

        string TelefonoHabitacion { get; set; }

        string TelefonoCelular { get; set; }

        string Direccion { get; set; }
  
        bool? IndicadorLicenciaConducir { get; set; }

        bool? IndicadorActivo { get; set; }

        /// <summary>
        /// Unlike most indicators here, this flag is non-nullable, so it has no unset state.
        /// </summary>
        bool IndicadorRol { get; set; }

        bool? IndicadorAuditoria { get; set; }

        bool? IndicadorOrdenNombre { get; set; }

        int? IndicadorSeleccionadoDestinatario { get; set; }

        int? IndicadorSeleccionadoDestinatarioAnterior { get; set; }

        System.DateTime? FechaIngresoEntidad { get; set; }

        System.DateTime? FechaIngresoAuditoria { get; set; }        
        
        string DescripcionPuesto { get; set; }

        string DescripcionDependencia { get; set; }

        /// <summary>
        /// The contract does not require FechaInicioVigencia to fall on or before FechaFinVigencia,
        /// and a null end date is representable.
        /// </summary>
        System.DateTime? FechaInicioVigencia { get; set; }

        System.DateTime? FechaFinVigencia { get; set; }

        /// <summary>
        /// Typed as IDetalleCampoCodificado rather than a plain code, so the status travels as an
        /// object of that type.
        /// </summary>
        IDetalleCampoCodificado Estado
        {
            get;
            set;
        }

        bool IndicadorCalificado { get; set; }

        int? UsuarioDestinatario { get; set; }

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

        bool IndicadorRespuestaNula { get; set; }

        bool? NivelAuditorSubAuditorAsistente { get; set; }

        bool? NivelDirectorJefeInspector { get; set; }


        string DescripcionEstadoRecomendacion
        {
            get;
            set;
        }

        System.DateTime? FechaNacimiento { get; set; }

        /// <summary>
        /// These three day counts are independent nullable integers; no relation among them is
        /// enforced here.
        /// </summary>
        int? DiasHabilesAnuales { get; set; }

        int? DiasAsignados { get; set; }

        int? DiasExcedidos { get; set; }

        /// <summary>
        /// Decimal allows fractional hours, for example 7.5 for a working day; null means no value.
        /// </summary>
        decimal? HorasRegistradas { get; set; }

        decimal? HorasLaboralesDiarias { get; set; }

        /// <summary>
        /// Carries XML as a plain string; parsing it and checking its shape are left to the reader.
        /// </summary>
        string FuncionariosXML { get; set; }

        /// <summary>
        /// The flags from here to the end are plain bool, so each always holds true or false.
        /// </summary>
        bool IndicadorSeguridad { get; set; }

        bool IndicadorFirma { get; set; }

        bool IndicadorParticipacion { get; set; }

        bool IndicadorNotificar { get; set; }

        bool IndicadorAdjuntarArchivo { get; set; }

    }
}
