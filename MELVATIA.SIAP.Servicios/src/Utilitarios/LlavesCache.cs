/*
 * Holds the string names of cache entries as constants, so code that reads and code that writes an
 * entry can share one spelling. The class has no access modifier, so it is internal to this
 * assembly. The constants are plain text values with no behaviour, and each one identifies a
 * separate entry.
 */
namespace MELVATIA.SIAP.Servicios.Utilitarios
{
    /// <summary>
    /// Each value equals its constant's name except TiposFormacion, so a key typed as a literal
    /// string must match the value, not the name.
    /// </summary>
    static class LlavesCache
    {
        /// <summary>
        /// Two constants with the same value would share one cache entry, so a new key needs a
        /// value that is not already listed here.
        /// </summary>
        public const string AreasAuditoria = "AreasAuditoria";
        public const string GruposRiesgo = "GruposRiesgo";
        public const string ParametrosGenerales = "ParametrosGenerales";
        public const string Modulos = "Modulos";
        public const string Dependencias = "Dependencias";
        public const string Puestos = "Puestos";
        public const string TiposEstudioAuditoria = "TiposEstudioAuditoria";
        public const string SubGruposRiesgo = "SubGruposRiesgo";
        public const string TiposAuditoria = "TiposAuditoria";
        /// <summary>
        /// Objetivos is a prefix of ObjetivosEstudio and ObjetivosPrograma, so any lookup or
        /// removal by prefix rather than by exact key would touch all three.
        /// </summary>
        public const string Objetivos = "Objetivos";
        public const string Procesos = "Procesos";
        public const string SubProcesos = "SubProcesos";
        public const string Justificaciones = "Justificaciones";
        public const string ActividadesRelevantes = "ActividadesRelevantes";
        public const string ObjetivosEstudio = "ObjetivosEstudio";
        /// <summary>
        /// ConsultaPlan is likewise a prefix of ConsultaPlanSeguimiento.
        /// </summary>
        public const string ConsultaPlan = "ConsultaPlan";
        public const string ConsultaPlanSeguimiento = "ConsultaPlanSeguimiento";
        public const string DiasNoHabiles = "DiasNoHabiles";
        /// <summary>
        /// Procedimientos is a prefix of ProcedimientosAuditoria, and the two keys that follow end
        /// with it.
        /// </summary>
        public const string Procedimientos = "Procedimientos";
        public const string EstudiosProcedimientos = "EstudiosProcedimientos";
        public const string RecomendacionesProcedimientos = "RecomendacionesProcedimientos";
        public const string ClasesRiesgo = "ClasesRiesgo";
        public const string TiposRiesgo = "TiposRiesgo";
        public const string Eventos = "Eventos";
        public const string Impactos = "Impactos";
        public const string Probabilidades = "Probabilidades";
        public const string FactorSUGEF = "FactorSUGEF";
        public const string FactoresConsolidarRiesgo = "FactoresConsolidarRiesgo";
        /// <summary>
        /// RiesgoInherente also appears inside ComponentesRiesgoInherente.
        /// </summary>
        public const string RiesgoInherente = "RiesgoInherente";
        public const string Alertas = "Alertas";
        /// <summary>
        /// ConfiguracionAlertas is a prefix of the Asuntos and Procesos keys that follow it, and it
        /// contains Alertas above.
        /// </summary>
        public const string ConfiguracionAlertas = "ConfiguracionAlertas";
        public const string ConfiguracionAlertasAsuntos = "ConfiguracionAlertasAsuntos";
        public const string ConfiguracionAlertasProcesos = "ConfiguracionAlertasProcesos";
        public const string EstadisticasProgramaEstudio = "EstadisticasProgramaEstudio";
        public const string Encabezados = "Encabezados";
        public const string ObjetivosPrograma = "ObjetivosPrograma";
        public const string ProgramaEstudio = "ProgramaEstudio";
        public const string DestinatarioCCI = "DestinatarioCCI";
        public const string ItemDestinatarioCCI = "ItemDestinatarioCCI";
        /// <summary>
        /// Causas and Consecuencias each have a Prueba variant that begins with the same text.
        /// </summary>
        public const string Causas = "Causas";
        public const string CausasPrueba = "CausasPrueba";
        public const string NormasControl = "NormasControl";
        public const string Consecuencias = "Consecuencias";
        public const string ConsecuenciasPrueba = "ConsecuenciasPrueba";
        public const string CalificacionesPapelTrabajo = "CalificacionesPapelTrabajo";
        public const string FormatosPapelTrabajo = "FormatosPapelTrabajo";
        public const string ComponentesRiesgoInherente = "ComponentesRiesgoInherente";
        public const string TiposDocumento = "TiposDocumento";
        public const string DetallesRiesgosInherentes = "DetallesRiesgosInherentes";
        public const string GradosAvance = "GradosAvance";
        public const string DocumentoDestinatario = "DocumentoDestinatario";
        public const string TipoEntidades = "TipoEntidades";
        public const string EntidadesAuditoria = "EntidadesAuditoria";
        public const string CargarArchivos = "CargarArchivos";
        public const string TiposProcesosLegales = "TiposProcesosLegales";
        public const string GradosCumplimiento = "GradosCumplimiento";
        public const string Abogados = "Abogados";
        public const string TiposRespuesta = "TiposRespuesta";
        public const string TiposGuiaAuditoria = "TiposGuiaAuditoria";
        public const string ControlCircundante = "ControlCircundante";
        public const string TipoInformeAuditoria = "TipoInformeAuditoria";
        public const string TiposImprevistos = "TiposImprevistos";
        public const string TiposTrabajos = "TiposTrabajos";
        public const string TiposSalarios = "TiposSalarios";
        /// <summary>
        /// The value is TiposFormacionAcademica, the only one here that differs from its constant's
        /// name; renaming either side changes which entry is used.
        /// </summary>
        public const string TiposFormacion = "TiposFormacionAcademica";
        public const string ProyectosAuditoria = "ProyectosAuditoria";
        public const string ProcedimientosAuditoria = "ProcedimientosAuditoria";
        public const string TipoRecomendacion = "TipoRecomendacion";
        public const string Libros = "Libros";
        public const string TiposDenuncia = "TiposDenuncia";
        public const string Denuncias = "Denuncias";
        public const string CargaDocumentoCancelada = "CargaDocumentoCancelada";
        /// <summary>
        /// Changing any value here moves reads and writes to a different entry, so data stored
        /// under the old text is no longer found through this constant.
        /// </summary>
        public const string TiposResolucion = "TiposResolucion";
    }
}
