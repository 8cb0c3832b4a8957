using MELVATIA.SIAP.Entidades.Interfaces;

namespace MELVATIA.SIAP.Entidades
{
    /// <summary>
    /// This class holds the numeric codes of the system roles. Every code is nullable, so an unset
    /// role stays null rather than 0.
    /// </summary>
    public class SIARol : ISIARol
    {
        /// <summary>
        /// Code of the system administrator role.
        /// </summary>
        public int? RolAdministradorSistema { get; set; }

        /// <summary>
        /// C鏚igo del rol de Auditor.
        /// </summary>
        public int? RolAuditor { get; set; }

        /// <summary>
        /// C鏚igo del rol de asistente de auditor韆..
        /// </summary>
        public int? RolAsistenteAuditoria { get; set; }

        /// <summary>
        /// C鏚igo del rol de subauditor... (Nuevo...)
        /// </summary>
        public int? RolSubAuditor { get; set; }

        /// <summary>
        /// One code shared by the director, audit chief and technical lead roles.
        /// </summary>
        public int? RolDirector_JefeAUD_LiderTecnico { get; set; }

        /// <summary>
        /// Code of the agreement supervisor role.
        /// </summary>
        public int? RolSupervisorAcuerdo { get; set; }

        /// <summary>
        /// Rol que es el inspector de Auditor韆..
        /// </summary>
        public int? RolInspectorAuditoria { get; set; }

        /// <summary>
        /// Rol que representa al usuario Administrativo del sistema Analitico.
        /// </summary>
        public int? RolUsuarioAdministrativo { get; set; }

        /// <summary>
        /// Rol que representa al Encargado de Autoevaluaci髇.
        /// </summary>
        public int? RolEncargadoAutoevaluacion { get; set; }

        /// <summary>
        /// Rol que representa al Revisor Externo.
        /// </summary>
        public int? RolRevisorExterno { get; set; }

        /// <summary>
        /// Rol que representa al Encargado de Seguimiento.
        /// </summary>
        public int? RolEncargadoSeguimiento { get; set; }
        /// <summary>
        /// Rol que representa al Encargado de Libros Legales.
        /// </summary>
        public int? RolEncargadoLibrosLegales { get; set; }

        /// <summary>
        /// Rol de supervisor de planes de acci髇.
        /// </summary>
        public int? RolSupervisorPlanesAccion { get; set; }

        /// <summary>
        /// Rol Autorizador de libros.
        /// </summary>
        public int? RolAutorizadorLibros { get; set; }
        /// <summary>
        /// Rol de evaluador de calidad.
        /// </summary>
        public int? RolEvaluadorCalidad { get; set; }

        /// <summary>
        /// Codes of the complaint-handling roles. These are integer codes, whereas the matching
        /// members on IDenuncia are yes/no flags.
        /// </summary>
        public int? RolSupervisorDenuncias { get; set; }

        public int? RolTramitadorDenuncias { get; set; }

        public int? RolEmisorResolucionDenuncia { get; set; }
    }
}
