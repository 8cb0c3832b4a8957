/*
 * Holds one nullable integer role code per system role, as settable properties with no behaviour;
 * null marks a role whose code is not set.
 */
namespace MELVATIA.SIAP.Entidades.Interfaces
{
    /// <summary>
    /// Representa los códigos de los roles del sistema
    /// </summary>
    public interface ISIARol
    {
        
        int? RolAdministradorSistema { get; set; }

        int? RolAuditor { get; set; }
        
        int? RolAsistenteAuditoria { get; set; }

        int? RolSubAuditor { get; set; }

        /// <summary>
        /// The name joins three role titles with underscores, but only a single code is declared
        /// for them.
        /// </summary>
        int? RolDirector_JefeAUD_LiderTecnico { get; set; }
        
        int? RolSupervisorAcuerdo { get; set; }

        int? RolInspectorAuditoria { get; set; }

        int? RolUsuarioAdministrativo { get; set; }

        int? RolEncargadoAutoevaluacion { get; set; }

        int? RolRevisorExterno { get; set; }

        int? RolEncargadoSeguimiento { get; set; }

        int? RolEncargadoLibrosLegales { get; set; }
        
        int? RolSupervisorPlanesAccion { get; set; }
        
        int? RolAutorizadorLibros { get; set; }

        int? RolEvaluadorCalidad { get; set; }

        int? RolSupervisorDenuncias { get; set; }
        
        int? RolTramitadorDenuncias { get; set; }

        /// <summary>
        /// Each role is its own property, so adding a role means adding a member here and in every
        /// implementer.
        /// </summary>
        int? RolEmisorResolucionDenuncia { get; set; }

    }

}
