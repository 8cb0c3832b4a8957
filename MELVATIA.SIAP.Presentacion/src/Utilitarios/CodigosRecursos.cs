/*
 * Maps named public fields to fixed string codes, each written as REC followed by digits, inside
 * one static class that has no methods and no state beyond these values. The fields sit in blocks
 * separated by blank lines. Most blocks open with a field whose name has no Imb, followed by
 * Imb-named fields that usually carry higher numbers than the opener. Other code reaches a value
 * only through a field name, so the compiler checks that the name exists but never checks the
 * string it holds. Two fields can hold the same string, and names that differ by one letter, by
 * plural or by case hold different strings, so every reference must match the declared name
 * exactly.
 */
namespace MELVATIA.SIAP.Presentacion.Utilitarios
{
    /// <summary>
    /// A static class cannot be instantiated or subclassed, so these fields are its whole surface.
    /// Static readonly fields differ from const: callers in other assemblies read the value from
    /// this assembly at run time instead of copying it in at compile time, so a changed code
    /// reaches them without rebuilding them. For the same reason, these fields cannot be used as
    /// switch case labels or attribute arguments. The initializers run once, before the first field
    /// is read, and no code in the class assigns the fields afterwards.
    /// </summary>
    public static class CodigosRecursos
    {
        /// <summary>
        /// REC0000 is the lowest code in the class. This block runs from REC0000 to REC0005 with no
        /// gaps, in declaration order.
        /// </summary>
        public static readonly string SIA = "REC0000";
        public static readonly string SIANotificacionesPersonalizadas = "REC0001";
        public static readonly string SIAImbAgregarNotificacion = "REC0002";
        public static readonly string SIAImbActualizarNotificacion = "REC0003";
        public static readonly string SIAImbEliminarNotificacion = "REC0004";
        /// <summary>
        /// This name begins with lowercase imb and has no SIA prefix. The same holds for
        /// imbAgregarEvidenciasEPM, imbGenerarReporteCCIDestinatario and imbFiltraAsignarCCI
        /// further down, so a search on the SIA prefix misses all four.
        /// </summary>
        public static readonly string imbGenerarReporteNotificacion = "REC0005";

        /// <summary>
        /// The codes go REC0124, REC0125, REC0126, then REC0128 and REC0129. Neighbouring entries
        /// are not always one apart, so no code can be worked out by adding to another one.
        /// </summary>
        public static readonly string SIAProcedimientos = "REC0124";
        public static readonly string SIAImbAgregarProcedimiento = "REC0125";
        public static readonly string SIAImbActualizarProcedimiento = "REC0126";
        /// <summary>
        /// Filter entries are spelled Filtra here and in many other blocks, but Filtrar elsewhere,
        /// for example SIAImbFiltrarRecomendaciones and SIAimbFiltrarMatrizRiesgo. A search on one
        /// spelling misses the other.
        /// </summary>
        public static readonly string SIAImbFiltraProcedimiento = "REC0128";
        /// <summary>
        /// This name carries no suffix and holds REC0129. The many other report fields all extend
        /// this stem with a suffix and each holds its own code, so a shortened or longer name
        /// selects a different value.
        /// </summary>
        public static readonly string SIAImbGenerarReporte = "REC0129";

        /// <summary>
        /// This pair forms a block of its own at REC4041 and REC4042, far from the REC0124 run
        /// above even though its names also mention Procedimiento. A code's number does not show
        /// which block it is declared in.
        /// </summary>
        public static readonly string SIAAgregarArchivoProcedimiento = "REC4041";
        public static readonly string SIAActualizarArchivoProcedimiento = "REC4042";

        /// <summary>
        /// The four codes here go from REC1095 straight to REC1097, so they are not consecutive.
        /// </summary>
        public static readonly string SIAExpedienteFuncionario = "REC1093";
        public static readonly string SIAAccionConsultarExpedientes = "REC1094";
        public static readonly string SIAImbActualizarExpedienteFuncionario = "REC1095";
        /// <summary>
        /// REC1097 ends this run. No field in the class holds REC1096.
        /// </summary>
        public static readonly string SIAImbSincronizarExpedientesFuncionario = "REC1097";

        /// <summary>
        /// The add entry holds REC1140 and the update entry REC4022, so codes that pair up by name
        /// need not be numeric neighbours.
        /// </summary>
        public static readonly string SIAImbAgregarCursoFormacionAcademica = "REC1140";
        public static readonly string SIAImbActualizarCursoFormacionAcademica = "REC4022"; 

        /// <summary>
        /// Declaration order has no effect on the values, and here it also does not follow numeric
        /// order: REC4038 is declared before REC4032 to REC4037.
        /// </summary>
        public static readonly string SIAImbAgregarDetalleLaboral = "REC4038"; 
        public static readonly string SIAImbAgregarSupervisorAsistente = "REC4032";
        /// <summary>
        /// SIAImbAgregarDependencias (REC4033) differs from SIAImbAgregarDependencia (REC1073,
        /// further down) only by its final s. Likewise, SIAImbAgregarPuestosEX (REC4034) differs
        /// from SIAImbAgregarPuestos (REC1085) only by its suffix. The compiler accepts either
        /// name, so picking the wrong one silently gives a different code.
        /// </summary>
        public static readonly string SIAImbAgregarDependencias = "REC4033";
        public static readonly string SIAImbAgregarPuestosEX = "REC4034";
        public static readonly string SIAImbEliminarSupervisorAsistente = "REC4035";
        public static readonly string SIAImbEliminarDependencias = "REC4036";
        public static readonly string SIAImbEliminarPuestos = "REC4037";
        

        /// <summary>
        /// Delete for academic courses sits apart from its add entry but keeps the
        /// adjacent number REC1141.
        /// </summary>
        public static readonly string SIAImbEliminarCursoFormacionAcademica = "REC1141";

        /// <summary>
        /// The consult entry here holds REC4054, well apart from the REC0228 to REC0230 run that it
        /// is grouped with.
        /// </summary>
        public static readonly string SIAActividadRelevante = "REC0228";
        public static readonly string SIAImbAgregarActividadRelevante = "REC0229";
        public static readonly string SIAImbActualizarActividadRelevante = "REC0230";
        public static readonly string SIAImbConsultarActividadRelevante = "REC4054";

        /// <summary>
        /// The codes go REC0161 to REC0163 and then REC0165 and REC0166.
        /// SIAImbReplicarDiasNoHabiles (REC0166) is a different field from SIAImbReplicar (REC3969)
        /// in the SIAPlanAnualTrabajo block.
        /// </summary>
        public static readonly string SIADiaNoHabiles = "REC0161";
        public static readonly string SIAImbAgregarDiaNoHabil = "REC0162";
        public static readonly string SIAImbActualizarDiaNoHabil = "REC0163";
        public static readonly string SIAImbFiltraDiasNoHabiles = "REC0165";
        public static readonly string SIAImbReplicarDiasNoHabiles = "REC0166";

        /// <summary>
        /// This block is consecutive from REC0238 to REC0241. SIAImbGuardarCausaPR (REC0596)
        /// belongs to the SiaRegistrarPruebaRecomendaciones block, not this one.
        /// </summary>
        public static readonly string SIACausas = "REC0238";
        public static readonly string SIAImbAgregarCausas = "REC0239";
        public static readonly string SIAImbActualizarCausas = "REC0240";
        public static readonly string SIAImbConsultarCausas = "REC0241";

        /// <summary>
        /// SIAImbFiltrarRecomendaciones (REC1044) and SIAImbFiltraRecomendaciones (REC0670, in the
        /// SiaEstablecerPlanMejoras block) differ by a single letter r and hold different codes.
        /// </summary>
        public static readonly string SIATrasladarRecomendaciones = "REC1042";
        public static readonly string SIAImbTrasladarRecomendaciones = "REC1043";
        public static readonly string SIAImbFiltrarRecomendaciones = "REC1044";

        /// <summary>
        /// The codes are consecutive from REC0376 to REC0378. The SIAComponentesRiesgoInherente
        /// block uses the separate REC0330 range, although the names share the RiesgoInherente
        /// stem.
        /// </summary>
        public static readonly string SIARiesgoInherente = "REC0376";
        public static readonly string SIAImbAgregarRiesgoInherente = "REC0377";
        public static readonly string SIAImbActualizarRiesgoInherente = "REC0378";

        /// <summary>
        /// The codes run from REC0044 to REC0047 without gaps and in declaration order.
        /// </summary>
        public static readonly string SIAAreasAuditoria = "REC0044";
        public static readonly string SIAImbAgregarAreaAuditoria = "REC0045";
        public static readonly string SIAImbActualizarAreaAuditoria = "REC0046";
        public static readonly string SIAImbConsultarAreaAuditoria = "REC0047";

        /// <summary>
        /// The opening field uses the Sia casing while its entries use SIAImb. The run goes from
        /// REC0565 to REC0568, continues with REC0574 and ends with REC4043 for
        /// SIAImbEliminarEvidenciaCCI.
        /// </summary>
        public static readonly string SiaResponderCCI = "REC0565";
        public static readonly string SIAImbResponderCCI = "REC0566";
        public static readonly string SIAImbGenerarResponderCCI = "REC0567";
        public static readonly string SIAImbFiltraResponderCCI = "REC0568";
        public static readonly string SIAImbConcluirCCI = "REC0574";
        public static readonly string SIAImbEliminarEvidenciaCCI = "REC4043";

        /// <summary>
        /// The codes here are declared out of numeric order: REC0506, REC0505, REC0503, then
        /// REC0507 onward. REC0511 is skipped between SIAImbAgregarObservacion and
        /// SIAImbActualizarObservacion.
        /// </summary>
        public static readonly string SiaRevisarAprobarPrograma = "REC0501";
        public static readonly string SIAImbRevisarPrograma = "REC0506";
        public static readonly string SIAImbRevocarEstado = "REC0505";
        public static readonly string SIAImbExcluirProcedimiento = "REC0503";
        public static readonly string SIAImbAprobarPrograma = "REC0507";
        public static readonly string SIAImbGenerarAprobarPrograma = "REC0508";
        public static readonly string SIAImbFiltraRevisarAprobar = "REC0509";
        /// <summary>
        /// SIAImbAgregarObservacion is the plain name. The suffixed versions PR (REC0602), CAP
        /// (REC0644), 2EP (REC0777), Control (REC4101), EPMA (REC2297), RRA (REC1617) and RRS
        /// (REC1538) are separate fields with separate codes, so the suffix alone decides which
        /// code a caller receives.
        /// </summary>
        public static readonly string SIAImbAgregarObservacion = "REC0510";
        public static readonly string SIAImbActualizarObservacion = "REC0512";
        public static readonly string SIAImbAgregarDetallePrueba = "REC0513";
        public static readonly string SIAImbActualizarDetallePrueba = "REC0514";
        public static readonly string SIAImbActualizaPrograma = "REC0515";
        /// <summary>
        /// The lowercase imb after SIA is part of this name. C# identifiers are case-sensitive, so
        /// writing SIAImbSolicitarRevisionPrograma would not compile. Its code, REC4172, lies far
        /// above the REC0501 to REC0515 run.
        /// </summary>
        public static readonly string SIAimbSolicitarRevisionPrograma = "REC4172";


        /// <summary>
        /// The codes start at REC0576 and rise with gaps to REC0606. From SIAImbAgregarHallazgo
        /// onward, the entries jump to the REC4030 to REC4244 range.
        /// </summary>
        public static readonly string SiaRegistrarPruebaRecomendaciones = "REC0576";
        public static readonly string SIAImbRegistrarPrueba = "REC0577";
        public static readonly string SIAImbConcluirPrueba = "REC0579";
        public static readonly string SIAImbRevisarPrueba = "REC0580";
        /// <summary>
        /// Validar appears with many suffixes across the class, such as AsuntoLegal,
        /// Autoevaluacion, Asignacion, MatrizRiesgo, General and Trabajo. Each is its own field
        /// with its own code, and this one holds REC0581.
        /// </summary>
        public static readonly string SIAImbValidarPrueba = "REC0581";
        public static readonly string SIAImbFiltraPruebasRecomendaciones = "REC0582";
        public static readonly string SIAImbGenerarReportePruebas = "REC0584";
        /// <summary>
        /// SIAImbGuardarConsecuencias (REC0597) is a different field from
        /// SIAImbAgregarConsecuencias (REC0253) in the SIAAdministrarConsecuencias block.
        /// </summary>
        public static readonly string SIAImbGuardarCausaPR = "REC0596";
        public static readonly string SIAImbGuardarConsecuencias = "REC0597";
        public static readonly string SIAImbNuevaRecomendacion = "REC0598";
        /// <summary>
        /// SIAImbActualizarRecomendacion (REC0599) and SIAImbActualizarRecomendacionMR (REC0972)
        /// share a stem. Only the MR suffix separates them.
        /// </summary>
        public static readonly string SIAImbActualizarRecomendacion = "REC0599";
        public static readonly string SIAImbAsociarRecomendacion = "REC0600";
        public static readonly string SIAImbAgregarObservacionPR = "REC0602";
        public static readonly string SIAImbActualizarObservacionPR = "REC0603";
        /// <summary>
        /// The papel-trabajo loading names exist in several variants: plain (REC0605), Hallazgo
        /// (REC4176), RRA (REC1624) and RRS (REC1545). Each holds a distinct code.
        /// </summary>
        public static readonly string SIAImbCargarPapelTrabajo = "REC0605";
        public static readonly string SIAImbActualizarPapelTrabajo = "REC0606";
        /// <summary>
        /// Entries with Hallazgo in the name are spread over REC4030, REC4031, REC4139 and REC4174
        /// to REC4177 instead of forming one run.
        /// </summary>
        public static readonly string SIAImbAgregarHallazgo = "REC4030";
        public static readonly string SIAImbEliminarHallazgo = "REC4031";
        public static readonly string SIAImbEliminarPapelTrabajoPruebaHallazgo = "REC4139";
        public static readonly string SIAImbAgregarObsHallazgos = "REC4174";
        public static readonly string SIAImbActualizarObsHallazgo = "REC4175";
        public static readonly string SIAImbCargarPapelTrabajoHallazgo = "REC4176";
        public static readonly string SIAImbActualizarPapelTrabajoHallazgo = "REC4177";
        /// <summary>
        /// The last three codes, REC4242 to REC4244, are consecutive and are the highest in this
        /// block.
        /// </summary>
        public static readonly string SIAImbPrevisualizarInformeBorrador = "REC4242";
        public static readonly string SIAImbAgregarEvidenciaObservacion = "REC4243";
        public static readonly string SIAImbActualizarEvidenciaObservacion = "REC4244";


        /// <summary>
        /// REC0631 and REC0632 open this block, and the codes then jump to REC0644 and REC0645.
        /// </summary>
        public static readonly string SiaRegistrarControlAvancePruebas = "REC0631";
        public static readonly string SIAImbGuardarAvanceEstudio = "REC0632";
        public static readonly string SIAImbAgregarObservacionCAP = "REC0644";
        public static readonly string SIAImbActualizarObservacionCAP = "REC0645";

        /// <summary>
        /// This pair holds REC4097 and REC4098. A blank line keeps it apart, even though its names
        /// end in CAP like the two entries just above.
        /// </summary>
        public static readonly string SIAImbAgregarBitacoraAvanceCAP = "REC4097";
        public static readonly string SIAImbActualizarBitacoraAvanceCAP = "REC4098";

        public static readonly string SiaOficializarEstudio = "REC0664";
        public static readonly string SIAImbOficializarEstudio = "REC0665";
        /// <summary>
        /// The SIAGradoAvance entries start here with no blank line before them. Their range,
        /// REC0273 to REC0276, is unrelated to the REC0664 and REC0665 pair above.
        /// </summary>
        public static readonly string SIAGradoAvance = "REC0273";
        public static readonly string SIAImbAgregarGradoAvance = "REC0274";
        public static readonly string SIAImbConsultarGradosAvance = "REC0275";
        public static readonly string SIAImbActualizarGradoAvance = "REC0276";

        /// <summary>
        /// Besides SIAImbGenerarInformePreliminar (REC0658), the class has
        /// SIAImbGenerarInformePreliminarAud (REC1676) and SIAImbGenerarInformePreliminarIS
        /// (REC1662). Each suffix selects a different code.
        /// </summary>
        public static readonly string SiaGenerarInformePreliminar = "REC0656";
        public static readonly string SIAImbGenerarInformePreliminar = "REC0658";

        /// <summary>
        /// These are three consecutive codes, REC0307 to REC0309.
        /// </summary>
        public static readonly string SIAEventosDesencadenantes = "REC0307";
        public static readonly string SIAImbAgregarEventoDesencadenante = "REC0308";
        public static readonly string SIAImbActualizarEventoDesencadenante = "REC0309";

        /// <summary>
        /// REC0340 is followed by REC0342, not REC0341. SIAFactorConsolidar (REC3603) is a separate
        /// block.
        /// </summary>
        public static readonly string SIAFactorCalculo = "REC0340";
        public static readonly string SIAImbAgregarFactorCalculo = "REC0342";
        public static readonly string SIAImbActualizarFactorCalculo = "REC0343";

        /// <summary>
        /// Six consecutive codes, REC0484 to REC0489, declared in numeric order.
        /// </summary>
        public static readonly string SiaEstablecerPrograma = "REC0484";
        public static readonly string SIAImbIncluirProgramaEstudio = "REC0485";
        public static readonly string SIAImbActualizarProgramaEstudio = "REC0486";
        public static readonly string SIAImbEliminarProgramaEstudio = "REC0487";
        public static readonly string SIAImbGenerarReporteProgramaEstudio = "REC0488";
        public static readonly string SIAImbFiltraProgramaEstudio = "REC0489";
        
        /// <summary>
        /// REC1084 to REC1086 are consecutive, and the report entry jumps to REC4099.
        /// </summary>
        public static readonly string SIAPuestos = "REC1084";
        public static readonly string SIAImbAgregarPuestos = "REC1085";
        public static readonly string SIAImbActualizarPuestos = "REC1086";
        public static readonly string SIAImbGenerarReportePuestos = "REC4099";
        
        /// <summary>
        /// The codes REC1072 to REC1074 are consecutive and declared in numeric order.
        /// </summary>
        public static readonly string SIADependencias = "REC1072";
        public static readonly string SIAImbAgregarDependencia = "REC1073";
        public static readonly string SIAImbActualizarDependencia = "REC1074";

        /// <summary>
        /// The numbers rise with gaps from REC0766 to REC0778, then three consult entries take
        /// REC4051 to REC4053. The 2 in SIAImbAgregarObservacion2EP is part of that name, while its
        /// update partner is SIAImbActualizarObservacionEP without it.
        /// </summary>
        public static readonly string SiaEvaluarPlanMejoras = "REC0766";
        public static readonly string SIAImbGenerarReporteEP = "REC0768";
        public static readonly string SIAImbAprobarPlan = "REC0771";
        public static readonly string SIAImbAgregarObservacion2EP = "REC0777";
        public static readonly string SIAImbActualizarObservacionEP = "REC0778";
        /// <summary>
        /// These three consult entries are consecutive (REC4051 to REC4053), just after REC4049 and
        /// REC4050 of the SiaEstablecerPlanMejoras block.
        /// </summary>
        public static readonly string SIAImbConsultarEvidenciasEP = "REC4051";
        public static readonly string SIAImbConsultarObservacionesEP = "REC4052";
        public static readonly string SIAImbConsultarResponsablesEP = "REC4053";

        /// <summary>
        /// REC0971 to REC0973 are consecutive, followed by REC0976, REC0977 and REC0984.
        /// </summary>
        public static readonly string SiaModificarRecomendaciones = "REC0971";
        public static readonly string SIAImbActualizarRecomendacionMR = "REC0972";
        public static readonly string SIAImbConsultarRecomendaciones = "REC0973";
        public static readonly string SIAImbGuardarActividades = "REC0976";
        public static readonly string SIAImbActualizarActividad = "REC0977";
        public static readonly string SIAImbActualizarAvance = "REC0984";

        /// <summary>
        /// SIAImbAgregarActividades (REC0864) is not the same field as SIAImbAgregarActividadesEPM
        /// (REC0698) or SIAImbAgregarActividadesPMOA (REC2210). The suffix, or the lack of one,
        /// selects the code.
        /// </summary>
        public static readonly string SiaControlAvancePlanMejoras = "REC0790";
        public static readonly string SIAImbAgregarActividades = "REC0864";
        public static readonly string SIAImbActualizarActividades = "REC0865";
        public static readonly string SIAImbAgregarEvidencias = "REC0873";
        public static readonly string SIAImbActualizarEvidencias = "REC0874";
        /// <summary>
        /// SIAImbAgregarEvidencias (REC0873) and SIAImbAgregarEvidenciaControl (REC0878) differ in
        /// both plural and suffix, and each has its own update partner one number higher.
        /// </summary>
        public static readonly string SIAImbAgregarEvidenciaControl = "REC0878";
        public static readonly string SIAImbActualizarEvidenciaControl = "REC0879";
        /// <summary>
        /// This pair holds REC4101 and REC4102, outside the REC0790 to REC0879 span of the rest of
        /// the block.
        /// </summary>
        public static readonly string SIAImbAgregarObservacionControl = "REC4101";
        public static readonly string SIAImbActualizarObservacionControl = "REC4102";

        /// <summary>
        /// The opener, REC0669, sits just below REC0670 of the filter entry. The other entries rise
        /// with gaps to REC0743, and the two consult entries use REC4049 and REC4050.
        /// </summary>
        public static readonly string SiaEstablecerPlanMejoras = "REC0669";
        public static readonly string SIAImbFiltraRecomendaciones = "REC0670";
        public static readonly string SIAImbDarRespuesta = "REC0680";
        public static readonly string SIAImbFinalizarPlanMejoras = "REC0682";
        public static readonly string SIAImbAgregarActividadesEPM = "REC0698";
        public static readonly string SIAImbActualizarActividadesEPM = "REC0699";
        public static readonly string SIAImbEliminarActividades = "REC0700";
        public static readonly string imbAgregarEvidenciasEPM = "REC0742";
        public static readonly string SIAImbActualizarEvidenciasEPM = "REC0743";
        public static readonly string SIAImbConsultarActividadesEPM = "REC4049";
        public static readonly string SIAImbConsultarEvidenciasEPM = "REC4050";

        /// <summary>
        /// REC0885 to REC0888 are consecutive, followed by REC0891 and then REC4138.
        /// </summary>
        public static readonly string SIAAlmacenarDescargarArchivo = "REC0885";
        public static readonly string SIAImbAgregarDocumento = "REC0886";
        public static readonly string SIAImbActualizarDocumento = "REC0887";
        public static readonly string SIAImbFiltraDocumentos = "REC0888";
        public static readonly string SIAImbGenerarReporteDocumentos = "REC0891";
        public static readonly string SIAImbDescargarArchivo = "REC4138";

        /// <summary>
        /// These entries have ES-suffixed counterparts in the SiaEstudiosSeguimiento block
        /// (REC1347, REC1348 and REC1350) that hold different codes.
        /// </summary>
        public static readonly string SiaEstudiosAuditoria = "REC0436";
        public static readonly string SIAImbAgregarEstudioAuditoria = "REC0437";
        public static readonly string SIAImbActualizarEstudioAuditoria = "REC0438";
        public static readonly string SIAImbFiltraEstudioAuditoria = "REC0440";
        public static readonly string SIAImbReporteEstudioAuditoria = "REC4181";

        /// <summary>
        /// REC0545 to REC0550 are declared in order, then REC4115 is declared before REC0551, so
        /// the last two lines are out of numeric order.
        /// </summary>
        public static readonly string SiaAsignarAprobarCCI = "REC0545";
        public static readonly string SIAImbAgregarCCIDestinatario = "REC0546";
        public static readonly string SIAImbActualizarCCIDestinatario = "REC0547";
        public static readonly string SIAImbEliminarCCIDestinatario = "REC0548";
        public static readonly string SIAImbRevisarCCIDestinatarios = "REC0549";
        public static readonly string SIAImbAprobarCCIDestinatarios = "REC0550";
        public static readonly string imbGenerarReporteCCIDestinatario = "REC4115";
        public static readonly string imbFiltraAsignarCCI = "REC0551";

        /// <summary>
        /// REC0537 to REC0539. SIAImbGuardarAsignarEncargados is a different field from
        /// SIAImbGuardarAsignarEncargadosAuditoria (REC1582) and from SIAImbAsignarEncargados
        /// (REC3562).
        /// </summary>
        public static readonly string SiaAsignarEncargadosEstudio = "REC0537";
        public static readonly string SIAImbGuardarAsignarEncargados = "REC0538";
        public static readonly string SIAImbFiltraAsignarEncargados = "REC0539";

        /// <summary>
        /// The update entry holds REC1168, while the filter entry holds REC4040, far from the
        /// block's REC1167 opener.
        /// </summary>
        public static readonly string SiaParametrosGenerales = "REC1167";
        public static readonly string SIAImbActualizarParametroGeneral = "REC1168";
        public static readonly string SIAImbFiltraParametrosGenerales = "REC4040";

        /// <summary>
        /// This block has a single field, REC1151, and no Imb entries.
        /// </summary>
        public static readonly string SiaCamposCodificados = "REC1151"; 

        /// <summary>
        /// The codes are consecutive from REC1181 to REC1183.
        /// </summary>
        public static readonly string SIAConfiguracionTextos = "REC1181";
        public static readonly string SIAImbActualizarConfiguracionTextos = "REC1182";
        public static readonly string SIAImbFiltraTextos = "REC1183";

        /// <summary>
        /// The codes go REC0181 to REC0183, then REC0191 for the consult entry.
        /// </summary>
        public static readonly string SIATiposEstudioAuditoria = "REC0181";
        public static readonly string SIAImbAgregarTipoEstudioAuditoria = "REC0182";
        public static readonly string SIAImbActualizarTipoEstudioAuditoria = "REC0183";
        public static readonly string SIAImbConsultarTipoEstudioAuditoria = "REC0191";

        /// <summary>
        /// The codes are consecutive from REC1154 to REC1156.
        /// </summary>
        public static readonly string SiaAlertasYNotificaciones = "REC1154";
        public static readonly string SIAImbActualizarAlertasYNotificaciones = "REC1155";
        public static readonly string SIAImbFiltraAlertasYNotificaciones = "REC1156";

        /// <summary>
        /// The codes go REC0390 to REC0392, then REC0400 for the consult entry.
        /// </summary>
        public static readonly string SIATiposDocumento = "REC0390";
        public static readonly string SIAImbAgregarTiposDocumento = "REC0391";
        public static readonly string SIAImbActualizarTiposDocumento = "REC0392";
        public static readonly string SIAImbConsultarTiposDocumento = "REC0400";
        
        /// <summary>
        /// The codes are consecutive from REC0414 to REC0416.
        /// </summary>
        public static readonly string SIATipoEntidades = "REC0414";
        public static readonly string SIAImbAgregarTipoEntidades = "REC0415";
        public static readonly string SIAImbActualizarTipoEntidades = "REC0416";

        /// <summary>
        /// The add name is singular (SIAImbAgregarTipoAuditoria) while the update name is plural
        /// (SIAImbActualizarTiposAuditoria). Each must be written exactly as declared.
        /// </summary>
        public static readonly string SIATiposAuditoria = "REC0033";
        public static readonly string SIAImbAgregarTipoAuditoria = "REC0034";
        public static readonly string SIAImbActualizarTiposAuditoria = "REC0035";

        /// <summary>
        /// The same split appears here: SIAImbAgregarTipoRiesgo is singular and
        /// SIAImbActualizarTiposRiesgo is plural.
        /// </summary>
        public static readonly string SIATiposRiesgo = "REC0320";
        public static readonly string SIAImbAgregarTipoRiesgo = "REC0321";
        public static readonly string SIAImbActualizarTiposRiesgo = "REC0322";

        /// <summary>
        /// The codes are consecutive from REC0103 to REC0106. The consult entry comes before the
        /// update entry both in the list and in number.
        /// </summary>
        public static readonly string SIASubProcesos = "REC0103";
        public static readonly string SIAImbAgregarSubProcesos = "REC0104";
        public static readonly string SIAImbConsultarSubProcesos = "REC0105";
        public static readonly string SIAImbActualizarSubProcesos = "REC0106";

        /// <summary>
        /// The opener uses the Sia casing. The codes REC0069 to REC0072 are consecutive.
        /// </summary>
        public static readonly string SiaSubGruposRiesgo = "REC0069";
        public static readonly string SIAImbAgregarSubGrupoRiesgo = "REC0070";
        public static readonly string SIAImbActualizarSubGrupoRiesgo = "REC0071";
        public static readonly string SIAImbFiltraSubGruposRiesgo = "REC0072";

        /// <summary>
        /// The codes are consecutive from REC0086 to REC0089.
        /// </summary>
        public static readonly string SIAProcesos = "REC0086";
        public static readonly string SIAImbAgregarProcesos = "REC0087";
        public static readonly string SIAImbActualizarProcesos = "REC0088";
        public static readonly string SIAImbFiltraProcesos = "REC0089";

        /// <summary>
        /// The codes are consecutive from REC0365 to REC0367.
        /// </summary>
        public static readonly string SIAProbabilidades = "REC0365";
        public static readonly string SIAImbAgregarProbabilidades = "REC0366";
        public static readonly string SIAImbActualizarProbabilidades = "REC0367";

        /// <summary>
        /// SIAImbAgregarObjetivos (REC0193) here and SIAImbAgregarObjetivo (REC0021) in the next
        /// block differ only by a trailing s. The update pair, REC0194 and REC0022, differs the
        /// same way.
        /// </summary>
        public static readonly string SIAObjetivosEstudio = "REC0192";
        public static readonly string SIAImbAgregarObjetivos = "REC0193";
        public static readonly string SIAImbActualizarObjetivos = "REC0194";
        public static readonly string SIAImbFiltraObjetivos = "REC0195";

        /// <summary>
        /// The codes go REC0020 to REC0022, then REC0024 and REC0032.
        /// </summary>
        public static readonly string SIAObjetivos = "REC0020";
        public static readonly string SIAImbAgregarObjetivo = "REC0021";
        public static readonly string SIAImbActualizarObjetivo = "REC0022";
        public static readonly string SIAImbConsultarObjetivos = "REC0024";
        /// <summary>
        /// REC0032 sits just below REC0033 of SIATiposAuditoria, so neighbouring numbers can belong
        /// to unrelated blocks.
        /// </summary>
        public static readonly string SIAImbGenerarReporteObjetivos = "REC0032";

        /// <summary>
        /// The codes go REC0150 to REC0152, then REC0160.
        /// </summary>
        public static readonly string SIANormasControl = "REC0150";
        public static readonly string SIAImbAgregarNormasControl = "REC0151";
        public static readonly string SIAImbActualizarNormasControl = "REC0152";
        public static readonly string SIAImbConsultarNormasControl = "REC0160";

        /// <summary>
        /// The consult name here is spelled Consulta, not Consultar, as are
        /// SIAImbConsultaEntidades, SIAImbConsultaCalificacion and SIAImbConsultaConsecuencia. A
        /// search on Consultar misses all four.
        /// </summary>
        public static readonly string SIAFormatosPapelTrabajo = "REC0401";
        public static readonly string SIAImbAgregarFormatos = "REC0402";
        public static readonly string SIAImbActualizarFormatos = "REC0403";
        public static readonly string SIAImbConsultaFormatos = "REC0412";

        /// <summary>
        /// The codes are consecutive from REC0210 to REC0213.
        /// </summary>
        public static readonly string SIAJustificaciones = "REC0210";
        public static readonly string SIAImbAgregarJustificaciones = "REC0211";
        public static readonly string SIAImbActualizarJustificaciones = "REC0212";
        public static readonly string SIAImbFiltraJustificaciones = "REC0213";
        
        /// <summary>
        /// The codes are consecutive from REC0350 to REC0353.
        /// </summary>
        public static readonly string SIAImpactos = "REC0350";
        public static readonly string SIAImbAgregarImpactos = "REC0351";
        public static readonly string SIAImbActualizarImpactos = "REC0352";
        public static readonly string SIAImbConsultarImpactos = "REC0353";

        /// <summary>
        /// The codes go REC0057 to REC0059, then REC0061.
        /// </summary>
        public static readonly string SIAGruposRiesgo = "REC0057";
        public static readonly string SIAImbAgregarGrupoRiesgo = "REC0058";
        public static readonly string SIAImbActualizarGrupoRiesgo = "REC0059";
        public static readonly string SIAImbFiltraGruposRiesgo = "REC0061";

        /// <summary>
        /// The codes go REC0330 to REC0332, then REC0339.
        /// </summary>
        public static readonly string SIAComponentesRiesgoInherente = "REC0330";
        public static readonly string SIAImbAgregarComponentesRiesgoInherente = "REC0331";
        public static readonly string SIAImbActualizarComponentesRiesgoInherente = "REC0332";
        public static readonly string SIAImbConsultarComponentesRiesgoInherente = "REC0339";

        /// <summary>
        /// The codes go REC0424 to REC0426, then REC0434.
        /// </summary>
        public static readonly string SIAEntidadesAuditoria = "REC0424";
        public static readonly string SIAImbAgregarEntidades = "REC0425";
        public static readonly string SIAImbActualizarEntidades = "REC0426";
        public static readonly string SIAImbConsultaEntidades = "REC0434";

        /// <summary>
        /// This block and the three after it share one shape: three consecutive codes, then a jump
        /// for the last entry (REC0306, REC0294, REC0272 and REC0261 respectively).
        /// </summary>
        public static readonly string SIAClaseRiesgo = "REC0296";
        public static readonly string SIAImbAgregarClaseRiesgo = "REC0297";
        public static readonly string SIAImbActualizarClaseRiesgo = "REC0298";
        public static readonly string SIAImbConsultarClaseRiesgo = "REC0306";

        public static readonly string SIAEncabezado = "REC0285";
        public static readonly string SIAImbAgregarEncabezado = "REC0286";
        public static readonly string SIAImbActualizarEncabezado = "REC0287";
        public static readonly string SIAImbConsultarEncabezado = "REC0294";

        public static readonly string SIACalificacionPapelTrabajo = "REC0262";
        public static readonly string SIAImbAgregarCalificacion = "REC0263";
        public static readonly string SIAImbActualizarCalificacion = "REC0264";
        public static readonly string SIAImbConsultaCalificacion = "REC0272";

        public static readonly string SIAAdministrarConsecuencias = "REC0252";
        public static readonly string SIAImbAgregarConsecuencias = "REC0253";
        public static readonly string SIAImbActualizarConsecuencias = "REC0254";
        public static readonly string SIAImbConsultaConsecuencia = "REC0261";

        /// <summary>
        /// The codes go REC0949, then REC0951 and REC0954.
        /// </summary>
        public static readonly string SiaActualizarEsquemaAprobacion = "REC0949";
        public static readonly string SIAImbConsultarEstudios = "REC0951";
        public static readonly string SIAImbActualizarEsquema = "REC0954";

        /// <summary>
        /// This is a single-field block at REC0940.
        /// </summary>
        public static readonly string SIAGenerarInformeOficiosAlmacenados = "REC0940";

        /// <summary>
        /// This field holds REC1668, the same string as SIAOficializarEstudioSeguimiento further
        /// down. The two names differ only in the case of Sia, and their values are equal, so a
        /// comparison against either one matches both.
        /// </summary>
        public static readonly string SiaOficializarEstudioSeguimiento = "REC1668";
        public static readonly string SIAImbOficializarEstudioSeguimiento = "REC1669";


        /// <summary>
        /// The codes go REC1197 to REC1199, then REC1212.
        /// </summary>
        public static readonly string SIAGradosCumplimiento = "REC1197";
        public static readonly string SIAImbAgregarGradosCumplimiento = "REC1198";
        public static readonly string SIAImbActualizarGradosCumplimiento = "REC1199";
        public static readonly string SIAImbConsultarGradosCumplimiento = "REC1212";

       
        public static readonly string SIATipoProcesoLegal = "REC1213";
        public static readonly string SIAImbAgregarTipoProcesoLegal = "REC1214";
        public static readonly string SIAImbActualizarTipoProcesoLegal = "REC12115";
        public static readonly string SIAImbConsultarTipoProcesoLegal = "REC1229"; 

        /// <summary>
        /// The codes run REC2083 to REC2086 and then REC2088. The Excel entry, REC2171, is declared
        /// before the evidence pair REC2110 and REC2111, out of numeric order.
        /// </summary>
        public static readonly string SiaRegistrarAcuerdos = "REC2083";
        public static readonly string SIAImbAgregarAcuerdos = "REC2084";
        public static readonly string SIAImbActualizarAcuerdos = "REC2085";
        public static readonly string SIAImbFiltrarAcuerdos = "REC2086";
        public static readonly string SIAImbGenerarReporteAcuerdosRA = "REC2088";
        /// <summary>
        /// The RA suffix on these report names separates them from SIAImbGenerarReporteAcuerdos
        /// (REC2423) in the report block further down.
        /// </summary>
        public static readonly string SIAImbGenerarExcelReporteAcuerdosRA = "REC2171";
        public static readonly string SIAImbAgregarEvidenciasRA = "REC2110";
        public static readonly string SIAImbActualizarEvidenciasRA = "REC2111";


        /// <summary>
        /// The codes go REC1899 to REC1902, then REC1904. The evidence pair uses the suffix RAd
        /// (REC1926 and REC1927), which is distinct from the RA pair in the block above.
        /// </summary>
        public static readonly string SiaRegistrarAdvertencias = "REC1899";
        public static readonly string SIAImbAgregarAdvertencia= "REC1900";
        public static readonly string SIAImbActualizarAdvertencia = "REC1901";
        public static readonly string SIAImbFiltrarAdvertencia = "REC1902";
        public static readonly string SIAImbGenerarReporteAdvertencia = "REC1904";
        public static readonly string SIAImbAgregarEvidenciasRAd = "REC1926";
        public static readonly string SIAImbActualizarEvidenciasRAd = "REC1927";
        /// <summary>
        /// REC1990, declared last, holds the Excel report and sits just below REC1991, the opener
        /// of the next block.
        /// </summary>
        public static readonly string SIAImbGenerarReporteExcelAdvertencia = "REC1990";

        /// <summary>
        /// The codes jump from REC1695 to REC1783. The two report entries use the Sia casing and
        /// hold REC4092 and REC4094.
        /// </summary>
        public static readonly string SiaRegistrarAsuntosLegales = "REC1692";
        public static readonly string SIAImbAgregarAsuntoLegal = "REC1693";
        public static readonly string SIAImbValidarAsuntoLegal = "REC1694"; 
        public static readonly string SIAImbFiltraAsuntoLegal = "REC1695";
        public static readonly string SIAImbCargarAsuntoLegal = "REC1783";
        public static readonly string SIAImbActualizarEvidenciaAsuntoLegal = "REC1784";
        public static readonly string SiaImbGenerarReporteAsuntoLegal = "REC4092";
        public static readonly string SiaImbGenerarReporteExcelAsuntoLegal = "REC4094";

        /// <summary>
        /// The Excel entry, REC2082, is declared before the evidence pair REC2018 and REC2019.
        /// </summary>
        public static readonly string SiaRegistrarRecomendacionesEntesExternos = "REC1991";
        public static readonly string SIAImbAgregarRecomendacionesEntesExternos = "REC1992";
        public static readonly string SIAImbActualizarRecomendacionesEntesExternos = "REC1993";
        public static readonly string SIAImbFiltrarRecomendacionesEntesExternos = "REC1994";
        public static readonly string SIAImbGenerarReporteRecomendacionesEntesExternos = "REC1996";
        public static readonly string SIAImbGenerarReporteExcelRecomendacionesEntesExternos = "REC2082";
        public static readonly string SIAImbAgregarEvidenciasRREE= "REC2018";
        public static readonly string SIAImbActualizarEvidenciasRREE= "REC2019";

        /// <summary>
        /// There are three entries: REC1798 and two reports at REC4093 and REC4095. Those reports
        /// interleave numerically with REC4092 and REC4094 in the block above.
        /// </summary>
        public static readonly string SiaRegistrarRelacionesHechos = "REC1798";
        public static readonly string SiaImbGenerarReporteRelacionesHechos = "REC4093";
        public static readonly string SiaImbGenerarReporteExcelRelacionesHechos = "REC4095";

        /// <summary>
        /// This is a single-field block at REC2345, one below REC2346 of
        /// SIAReporteRecomendacionesAuditoria in the next block.
        /// </summary>
        public static readonly string SIAExpedienteDigitalEstudios = "REC2345";

        /// <summary>
        /// Most fields here come as a report field followed by a generating field, for example
        /// REC2440 with REC2499 and REC2421 with REC2423. SIAReporteAsuntosLegalesRelacionesHechos,
        /// SIAReporteAvancePlanTrabajo and SIAReporteBalancedScorecard have no such partner.
        /// </summary>
        public static readonly string SIAReporteActividades = "REC2440";
        public static readonly string SIAImbGenerarReporteActividades = "REC2499";
        public static readonly string SIAReporteAcuerdos = "REC2421";
        public static readonly string SIAImbGenerarReporteAcuerdos = "REC2423";
        public static readonly string SIAReporteAdvertencias = "REC2390";
        public static readonly string SAIImbGenerarReporteAdvertencias = "REC2392";
        public static readonly string SIAReporteAsuntosLegalesRelacionesHechos = "REC2366";
        public static readonly string SIAReporteAuditoriaOtrasAuditorias = "REC2442";
        public static readonly string SIAImbGenerarInformeAuditoriasOA = "REC2444";
        public static readonly string SIAReporteAvancePlanTrabajo = "REC2456";
        public static readonly string SIAReporteBalancedScorecard = "REC2441";
        public static readonly string SIAReporteControlTiempos = "REC2463";
        public static readonly string SIAImbGenerarControlTiempos = "REC2493";
        public static readonly string SIAReporteRecomendacionesAuditoria = "REC2346";
        public static readonly string SIAImbGenerarReporteRecomendaciones = "REC2348";
        public static readonly string SIAReporteRecomendacionesEntesExternos = "REC2405";
        public static readonly string SIAImbGenerarReporteEntesExternos = "REC2407";

        /// <summary>
        /// The codes go REC1272 to REC1275, then REC1321 and REC1322.
        /// </summary>
        public static readonly string SIAGuiaAuditoria = "REC1272";
        public static readonly string SIAImbAgregarGuiaAuditoria = "REC1273";
        public static readonly string SIAImbActualizarGuiaAuditoria = "REC1274";
        public static readonly string SIAImbFiltraGuia = "REC1275";
        public static readonly string SIAImbAgregarOtroItemGuia = "REC1321";
        public static readonly string SIAImbActualizarOtroItemGuia = "REC1322";

        /// <summary>
        /// The consult entry holds REC1258, numbered before the add entry REC1259 and the update
        /// entry REC1260.
        /// </summary>
        public static readonly string SIATipoInforme = "REC1257";
        public static readonly string SIAImbConsultarTipoInforme = "REC1258";
        public static readonly string SIAImbAgregarTipoInforme = "REC1259";
        public static readonly string SIAImbActualizarTipoInforme = "REC1260";

        /// <summary>
        /// The codes are consecutive from REC1231 to REC1233.
        /// </summary>
        public static readonly string SIATiposGuiaAuditoria = "REC1231";
        public static readonly string SIAImbAgregarTiposGuiaAuditoria = "REC1232";
        public static readonly string SIAImbActualizarTiposGuiaAuditoria = "REC1233";
        
        /// <summary>
        /// The codes are consecutive from REC1248 to REC1250.
        /// </summary>
        public static readonly string SIATiposRespuesta = "REC1248";
        public static readonly string SIAImbAgregarTiposRespuesta = "REC1249";
        public static readonly string SIAImbActualizarTiposRespuesta = "REC1250";

        /// <summary>
        /// The only two fields here are consecutive, REC1581 and REC1582.
        /// </summary>
        public static readonly string SiaAsignarEncargadosAuditoria = "REC1581";
        public static readonly string SIAImbGuardarAsignarEncargadosAuditoria = "REC1582";

        /// <summary>
        /// The codes go REC1495 to REC1498, then REC1502.
        /// </summary>
        public static readonly string SIAAsignarEnviarGuiasRevision = "REC1495";
        public static readonly string SIAImbAgregarGuiaRevision = "REC1496";
        public static readonly string SIAImbActualizarGuiaRevision = "REC1497";
        public static readonly string SIAImbEliminarGuiaRevision = "REC1498";
        public static readonly string SIAImbEnviarGuiaRevision = "REC1502";

        /// <summary>
        /// The codes are declared as REC1452, REC1453, REC1454, REC1457 and REC1479, with REC1455
        /// last.
        /// </summary>
        public static readonly string SIAEstablecerAuditoria = "REC1452";
        public static readonly string SIAImbAgregarAuditoria = "REC1453";
        public static readonly string SIAImbActualizarAuditoria = "REC1454";
        public static readonly string SIAImbGenerarReporteEA = "REC1457";
        public static readonly string SIAImbValidar = "REC1479";
        public static readonly string SIAImbFiltraAuditoria = "REC1455";

        /// <summary>
        /// The pair holds REC1674 and REC1676, skipping REC1675.
        /// </summary>
        public static readonly string SiaGenerarInformeAuditoria = "REC1674";
        public static readonly string SIAImbGenerarInformePreliminarAud = "REC1676";

        /// <summary>
        /// The pair holds REC1684 and REC1686. SIAImbOficializarEstudioOtrasAuditorias is distinct
        /// from SIAImbOficializarEstudio (REC0665) and from SIAImbOficializarEstudioSeguimiento
        /// (REC1669).
        /// </summary>
        public static readonly string SiaOficializarEstudioAuditoria = "REC1684";
        public static readonly string SIAImbOficializarEstudioOtrasAuditorias = "REC1686";

        /// <summary>
        /// The codes are declared REC1599, REC1600, REC1602, REC1604, REC1624 and REC1625, then
        /// REC1617 and REC1618. SIAImbFiltraPruebas (REC1602) is a different field from
        /// SIAImbFiltraPruebasRecomendaciones (REC0582).
        /// </summary>
        public static readonly string SIARegistrarResultadosAuditoria = "REC1599";
        public static readonly string SIAImbRegistrarPruebaRRA = "REC1600";
        public static readonly string SIAImbFiltraPruebas = "REC1602";
        public static readonly string SIAImbGenerarReportePruebasRA = "REC1604";
        public static readonly string SIAImbCargarPapelTrabajoRRA = "REC1624";
        public static readonly string SIAImbActualizarPapelTrabajoRRA = "REC1625";
        public static readonly string SIAImbAgregarObservacionRRA = "REC1617";
        public static readonly string SIAImbActualizarObservacionRRA = "REC1618";


        /// <summary>
        /// REC2334 and REC2340 are followed by REC4044 to REC4047, declared in the order Eliminar,
        /// Consultar, Insertar, Actualizar.
        /// </summary>
        public static readonly string SIAResponderGuiasRevision = "REC2334";
        public static readonly string SIAImbConcluirGuia = "REC2340";
        public static readonly string SIAImbEliminarEvidenciaGuiaRevision = "REC4044";
        public static readonly string SIAImbConsultarEvidenciaGuiaRevision = "REC4045";
        public static readonly string SIAImbInsertarEvidenciaGuiaRevision = "REC4046";
        public static readonly string SIAImbActualizarEvidenciaGuiaRevision = "REC4047";

        /// <summary>
        /// The codes are REC2175, REC2176, REC2179, REC2192 and REC2194, then REC2210 to REC2212
        /// and REC2254 to REC2255. SIAimbGenerarReportePlanMejorasPMOA uses lowercase imb, unlike
        /// the rest of the block.
        /// </summary>
        public static readonly string SiaEstablecerPlanMejorasAuditorias = "REC2175";
        public static readonly string SIAImbConsultarPruebas = "REC2176";
        public static readonly string SIAimbGenerarReportePlanMejorasPMOA = "REC2179";
        public static readonly string SIAImbDarRespuestaPMOA = "REC2192";
        public static readonly string SIAImbFinalizarPlanMejorasPMOA = "REC2194";
        public static readonly string SIAImbAgregarActividadesPMOA = "REC2210";
        public static readonly string SIAImbActualizarActividadesPMOA = "REC2211";
        public static readonly string SIAImbEliminarActividadesPMOA = "REC2212";
        public static readonly string SIAImbAgregarEvidenciasPMOA = "REC2254";
        public static readonly string SIAImbActualizarEvidenciasPMOA = "REC2255";

        /// <summary>
        /// These five entries, REC4222 to REC4226, all use the SIAimb casing. A blank line
        /// separates them from the SIAImb entries above that share the PMOA suffix.
        /// </summary>
        public static readonly string SIAimbAgregarAvancePMOA = "REC4222";
        public static readonly string SIAimbActualizarAvancePMOA = "REC4223";
        public static readonly string SIAimbEliminarAvancePMOA = "REC4224";
        public static readonly string SIAimbAgregarEvidenciaControlPMOA = "REC4225";
        public static readonly string SIAimbActualizarEvidenciaControlPMOA = "REC4226";

        /// <summary>
        /// REC2280 is followed by two pairs, REC2294 to REC2295 and REC2297 to REC2298.
        /// </summary>
        public static readonly string SiaEvaluarPlanMejorasAuditorias = "REC2280";
        public static readonly string SIAImbAgregarEvidenciasEPMA = "REC2294";
        public static readonly string SIAImbActualizarEvidenciasEPMA = "REC2295";
        public static readonly string SIAImbAgregarObservacionEPMA = "REC2297";
        public static readonly string SIAImbActualizarObservacionEPMA = "REC2298";

        /// <summary>
        /// The codes are consecutive from REC2464 to REC2467, and the consult entry comes before
        /// the add entry.
        /// </summary>
        public static readonly string SIAAbogados = "REC2464";
        public static readonly string SIAImbConsultarAbogados = "REC2465";
        public static readonly string SIAImbAgregarAbogados = "REC2466";
        public static readonly string SIAmbActualizarAbogados = "REC2467";

        /// <summary>
        /// This field, REC1516, is declared first but numbered above the REC1346 to REC1350 run
        /// that follows with no blank line between them. The report entry in that run holds
        /// REC4171.
        /// </summary>
        public static readonly string SiaAsignarEncargadosEstudioSeguimiento = "REC1516";
        public static readonly string SiaEstudiosSeguimiento = "REC1346";
        public static readonly string SIAImbAgregarEstudioAuditoriaES = "REC1347";
        public static readonly string SIAImbActualizarEstudioAuditoriaES = "REC1348";
        public static readonly string SIAImbFiltraEstudioAuditoriaES = "REC1350";
        public static readonly string SIAImbReporteEstudioSeguimiento = "REC4171";

        /// <summary>
        /// The pair is consecutive, REC1661 and REC1662.
        /// </summary>
        public static readonly string SiaGenerarInformeSeguimiento = "REC1661";
        public static readonly string SIAImbGenerarInformePreliminarIS = "REC1662";

        public static readonly string SIAOficializarEstudioSeguimiento = "REC1668";
        
        /// <summary>
        /// The codes are declared REC1522, REC1527 and REC1545, then REC1538 and REC1539, so the
        /// last pair is numbered below the entry before it.
        /// </summary>
        public static readonly string SIARegistrarResultadosSeguimiento = "REC1522";
        public static readonly string SIAImbGenerarReporteRRS = "REC1527";
        public static readonly string SIAImbCargarPapelTrabajoRRS = "REC1545";
        public static readonly string SIAImbAgregarObservacionRRS = "REC1538";
        public static readonly string SIAImbActualizarObservacionRRS = "REC1539";

        /// <summary>
        /// The codes go REC3513 to REC3516, then REC3518.
        /// </summary>
        public static readonly string SIAEncargadosAutoEvaluaciones = "REC3513";
        public static readonly string SIAImbAgregarEncargadosAutoEvaluaciones = "REC3514";
        public static readonly string SIAImbActualizarEncargadosAutoEvaluaciones = "REC3515";
        public static readonly string SIAImbFiltraEncargadosAutoEvaluaciones = "REC3516";
        public static readonly string SIAImbGenerarReporteEncargadosAutoEvaluaciones = "REC3518";

        /// <summary>
        /// The codes are consecutive from REC3500 to REC3502, below the REC3513 block above even
        /// though this block is declared after it.
        /// </summary>
        public static readonly string SIAControlCircundante = "REC3500";
        public static readonly string SIAImbAgregarControlCircundante = "REC3501";
        public static readonly string SIAImbActualizarControlCircundante = "REC3502";

        /// <summary>
        /// The codes go REC3539 to REC3543, then REC3559, then REC3562 to REC3564.
        /// </summary>
        public static readonly string SIAEstablecerAutoevaluaciones = "REC3539";
        public static readonly string SIAImbCrearAutoevaluacion = "REC3540";
        public static readonly string SIAImbActualizarAutoevaluacion = "REC3541";
        public static readonly string SIAImbFiltraAutoevaluaciones = "REC3542";
        public static readonly string SIAImbGenerarRepAutoevaluaciones = "REC3543";
        public static readonly string SIAImbValidarAutoevaluacion = "REC3559";
        public static readonly string SIAImbAsignarEncargados = "REC3562";
        public static readonly string SIAImbActualizarEncargados = "REC3563";
        public static readonly string SIAImbEliminarEncargados = "REC3564";
        /// <summary>
        /// REC4114 here is one below REC4115 of imbGenerarReporteCCIDestinatario, another case of
        /// adjacent numbers in unrelated blocks.
        /// </summary>
        public static readonly string SIAImbGenerarReporteItemsEncargadoPercepcion = "REC4114";
        


        /// <summary>
        /// The codes jump from REC3582 to REC3595, then continue with REC4048 and REC4107.
        /// </summary>
        public static readonly string SIAResponderAutoevaluaciones = "REC3572";
        public static readonly string SIAImbGenerarReporteResponderGuiaAutoevaluacion = "REC3578";
        public static readonly string SIAImbConcluirGuiaAutoevaluacion = "REC3580";
        public static readonly string SIAImbAgregarEvidenciasAutoevaluacion = "REC3581";
        public static readonly string SIAImbActualizarEvidenciasAutoevaluacion = "REC3582";
        public static readonly string SIAImbGuardarResponderGuiaAutoevaluacion = "REC3595";
        public static readonly string SIAImbConsultarEvidenciasResponderAutoevaluacion = "REC4048";
        public static readonly string SIAImbEliminarEvidenciasAutoevaluacion = "REC4107";

        /// <summary>
        /// The pair is consecutive, REC3598 and REC3599.
        /// </summary>
        public static readonly string SiaGenerarResultadosAutoEvaluaciones = "REC3598";
        public static readonly string SIAImbGenerarResultadosAutoEvaluaciones = "REC3599";

        /// <summary>
        /// This block opens at REC3602, but its entries start at REC3628. REC3603 belongs to
        /// SIAFactorConsolidar and REC3601 to SIAEstablecerMatrizRiesgo, both declared below.
        /// </summary>
        public static readonly string SIAAsignarCalificacionMatrizRiesgo = "REC3602";
        public static readonly string SIAImbCrearAsignacionMR = "REC3628";
        public static readonly string SIAImbActualizarAsignacionMR = "REC3629";
        public static readonly string SIAImbFiltrarAsignacionMR = "REC3630";
        public static readonly string SIAImbGenerarReporteAsignacionMR = "REC3631";
        public static readonly string SIAImbValidarAsignacion = "REC3644";
        public static readonly string SIAImbHabilitarProcesosSubProcesos = "REC3653";
        public static readonly string SIAImbModificarConfiguracion = "REC3654";
        public static readonly string SIAImbSeleccionarProcesosSubprocesos = "REC3655";
        /// <summary>
        /// The entries here go REC3628 to REC3631, REC3644, REC3653 to REC3655, and this one at
        /// REC3657.
        /// </summary>
        public static readonly string SIAImbAsociarCalificadores = "REC3657";
        

        /// <summary>
        /// The codes are consecutive from REC3603 to REC3605. These names use the lowercase SIAimb
        /// casing, unlike the SIAImb block above.
        /// </summary>
        public static readonly string SIAFactorConsolidar = "REC3603";
        public static readonly string SIAimbAgregarFactorConsolidarRiesgo = "REC3604";
        public static readonly string SIAimbActualizarFactorConsolidarRiesgo = "REC3605";

        /// <summary>
        /// This block opens at REC3601, lower than both blocks above it. Its entries start at
        /// REC3695 and end at REC3722.
        /// </summary>
        public static readonly string SIAEstablecerMatrizRiesgo = "REC3601";
        public static readonly string SIAimbAgregarMatrizRiesgo = "REC3695";
        public static readonly string SIAimbActualizarMatrizRiesgo = "REC3696";
        public static readonly string SIAimbFiltrarMatrizRiesgo = "REC3697";
        public static readonly string SIAimbValidarMatrizRiesgo = "REC3716";
        public static readonly string SIAimbConcluirMatrizRiesgo = "REC3719";
        /// <summary>
        /// The last three entries are spaced three apart: REC3716, REC3719 and REC3722.
        /// </summary>
        public static readonly string SIAimbAnularMatrizRiesgo = "REC3722";

        /// <summary>
        /// The codes go REC3617 to REC3619, then REC3621. The Generar names here and in the next
        /// two blocks mix singular and plural: SIAimbGenerarTipoImprevistos,
        /// SIAimbGenerarTiposTrabajos and SIAimbGenerarTiposCosto.
        /// </summary>
        public static readonly string SIATiposImprevistos = "REC3617";
        public static readonly string SIAimbAgregarTipoImprevistos = "REC3618";
        public static readonly string SIAimbActualizarTipoImprevistos = "REC3619";
        public static readonly string SIAimbGenerarTipoImprevistos = "REC3621";

        /// <summary>
        /// The codes go REC3661 to REC3663, then REC3665.
        /// </summary>
        public static readonly string SIATiposTrabajos = "REC3661";
        public static readonly string SIAimbAgregarTipoTrabajo = "REC3662";
        public static readonly string SIAimbActualizarTipoTrabajo = "REC3663";
        public static readonly string SIAimbGenerarTiposTrabajos = "REC3665";

        /// <summary>
        /// The codes go REC3738 to REC3740, then REC3742.
        /// </summary>
        public static readonly string SIATiposCostos = "REC3738";
        public static readonly string SIAimbAgregarTiposCosto = "REC3739";
        public static readonly string SIAimbActualizarTiposCosto = "REC3740";
        public static readonly string SIAimbGenerarTiposCosto = "REC3742";

        /// <summary>
        /// The codes go REC3803 to REC3805, then REC3807.
        /// </summary>
        public static readonly string SIAProyectosAuditoria = "REC3803";
        public static readonly string SIAimbAgregarProyectoAuditoria = "REC3804";
        public static readonly string SIAimbActualizarProyectoAuditoria = "REC3805";
        public static readonly string SIAimbGenerarProyectoAuditoria = "REC3807";

        /// <summary>
        /// This block opens at REC3842 and skips REC3843, which SIACostosTrabajosRealizados holds
        /// further down. The entries continue with REC3844 to REC3846, REC3848, REC3859 and
        /// REC3871.
        /// </summary>
        public static readonly string SIAEstablecerPlanTrabajo = "REC3842";
        public static readonly string SIAimbAgregarPlanTrabajo = "REC3844";
        public static readonly string SIAimbActualizarPlanTrabajo = "REC3845";
        public static readonly string SIAimbFiltrarPlanTrabajo = "REC3846";
        public static readonly string SIAimbGenerarReportePlanTrabajo = "REC3848";
        public static readonly string SIAimbValidarGeneral = "REC3859";
        public static readonly string SIAimbValidarProcesoSubProceso = "REC3871";

        /// <summary>
        /// The opener, REC3615, is close to REC3601 to REC3605 above. Its entries hold REC3674,
        /// REC3677 and REC4157.
        /// </summary>
        public static readonly string SIACalificarProcesosSubprocesosMatrizRiesgo = "REC3615";
        public static readonly string SIAimbConcluirCalificacion = "REC3674";
        public static readonly string SIAimbCalificarItemMatriz = "REC3677";
        public static readonly string SIAimbReversarConcluirCalificacion = "REC4157";

        /// <summary>
        /// The pair is REC3727 and REC3729.
        /// </summary>
        public static readonly string SIAGenerarArchivoPriorizacionResultados = "REC3727";
        public static readonly string SIAimbGenerarArchivoPriorizacion = "REC3729";

        /// <summary>
        /// The codes go REC3750 to REC3752, then REC3754.
        /// </summary>
        public static readonly string SIATiposFormacionAcademica = "REC3750";
        public static readonly string SIAimbAgregarTipoFormacionAcademica = "REC3751";
        public static readonly string SIAimbActualizarTipoFormacionAcademica = "REC3752";
        public static readonly string SIAimbGenerarTiposFormacionAcademica = "REC3754";

        /// <summary>
        /// The codes go REC3760 to REC3762, then REC3764.
        /// </summary>
        public static readonly string SIATiposSalario = "REC3760";
        public static readonly string SIAimbAgregarTipoSalario = "REC3761";
        public static readonly string SIAimbActualizarTipoSalario = "REC3762";
        public static readonly string SIAimbGenerarTiposSalario = "REC3764";

        /// <summary>
        /// The pair is consecutive, REC3772 and REC3773.
        /// </summary>
        public static readonly string SIAReporteFuncionarios = "REC3772";
        public static readonly string SIAimbGenerarReporteFuncionarios = "REC3773";

        /// <summary>
        /// REC3787 opens the block and REC3791 and REC3792 follow. The filter entry, REC3788, is
        /// declared last even though it is the lowest of the three entries.
        /// </summary>
        public static readonly string SIAConsolidarProcesosSubprocesosMatrizRiesgo = "REC3787";
        public static readonly string SIAimbRevisar = "REC3791";
        public static readonly string SIAimbConcluir = "REC3792";
        public static readonly string SIAimbFiltrarConsolidarProcesosSubprocesos = "REC3788";

        /// <summary>
        /// REC3821 to REC3825 are consecutive. The later entries of this block continue at REC3829,
        /// REC4108 and REC3841, in that order, and then REC4167 to REC4169.
        /// </summary>
        public static readonly string SIARegistrarImprevistos = "REC3821";
        public static readonly string SIAimbRegistrarImprevisto = "REC3822";
        public static readonly string SIAimbActualizarImprevisto = "REC3823";
        public static readonly string SIAimbFiltrarImprevistos = "REC3824";
        public static readonly string SIAimbGenerarReporteImprevistos = "REC3825";
        /// <summary>
        /// SIAimbValidar and SIAImbValidar differ only in the casing of "imb" and hold
        /// different codes. A wrong casing compiles against the wrong permission, with no error.
        /// </summary>
        public static readonly string SIAimbValidar = "REC3829";
        public static readonly string SIAimbReversarImprevisto = "REC4108";
        public static readonly string SIAimbEliminarImprevisto = "REC3841";
        /// <summary>
        /// The three comprobante entries here use the verb Registrar and hold REC4167 to REC4169,
        /// consecutively.
        /// </summary>
        public static readonly string SIAimbRegistrarComprobanteImprevisto = "REC4167";
        public static readonly string SIAimbActualizarComprobanteImprevisto = "REC4168";
        public static readonly string SIAimbEliminarComprobanteImprevisto = "REC4169";

        /// <summary>
        /// REC3874 to REC3878 are consecutive. They are followed by REC3892, REC4173 and REC3894 in
        /// that order, then by REC4062 and REC4164 to REC4166. Here the comprobante entries use the
        /// verb Agregar.
        /// </summary>
        public static readonly string SIATrabajosRealizados = "REC3874";
        public static readonly string SIAimbRegistrarTrabajoRealizado = "REC3875";
        public static readonly string SIAimbActualizarTrabajoRealizado = "REC3876";
        public static readonly string SIAimbFiltrarTrabajosRealizados = "REC3877";
        public static readonly string SIAimbGenerarReporteTrabajosRealizados = "REC3878";
        public static readonly string SIAimbValidarTrabajo = "REC3892";
        public static readonly string SIAimbReversarTrabajo = "REC4173";
        public static readonly string SIAimbEliminarTrabajo = "REC3894";
        public static readonly string SIAimbGenerarReporteTrabajosImprevistos = "REC4062";
        public static readonly string SIAimbAgregarComprobanteTrabajo = "REC4164";
        public static readonly string SIAimbActualizarComprobanteTrabajo = "REC4165";
        public static readonly string SIAimbEliminarComprobanteTrabajo = "REC4166";

        /// <summary>
        /// The pair is REC3896 and REC3898. SIAimbGenerarReporteAutoevaluaciones differs from
        /// SIAImbGenerarRepAutoevaluaciones (REC3543) in casing and in Reporte versus Rep.
        /// </summary>
        public static readonly string SIAReporteAutoevaluaciones = "REC3896";
        public static readonly string SIAimbGenerarReporteAutoevaluaciones = "REC3898";

        /// <summary>
        /// The pair is consecutive, REC3904 and REC3905.
        /// </summary>
        public static readonly string SIAReporteEjecucionPlanTrabajo = "REC3904";
        public static readonly string SIAImbGenerarReporteEjecucionPlan = "REC3905";

        /// <summary>
        /// The pair is REC4085 and REC4086. SIAImbGenerarReporteConsolidadoTrabajosImprevistos is a
        /// different field from SIAimbGenerarReporteTrabajosImprevistos (REC4062).
        /// </summary>
        public static readonly string SIAReporteConsolidadoTrabajosImprevistos = "REC4085";
        public static readonly string SIAImbGenerarReporteConsolidadoTrabajosImprevistos = "REC4086";

        /// <summary>
        /// The entries here are REC3909 and REC3911, then REC3913 to REC3915, consecutively.
        /// </summary>
        public static readonly string SIACostosTrabajosRealizados = "REC3843";
        public static readonly string SIAimbFiltrarCostosTrabajosRealizados = "REC3909";
        public static readonly string SIAimbGenerarReporteCostosTrabajosRealizados = "REC3911";
        public static readonly string SIAimbDetalleCostosPorRegistro = "REC3913";
        public static readonly string SIAimbCostosDirectosDetalle = "REC3914";
        public static readonly string SIAimbCostosIndirectosDetalle = "REC3915";

        /// <summary>
        /// The codes go REC3936 to REC3938, then REC3940. The Aud suffix keeps these fields apart
        /// from SIAImbAgregarProcedimiento (REC0125) and its neighbours at the top.
        /// </summary>
        public static readonly string SIAProcedimientosAuditoria = "REC3936";
        public static readonly string SIAimbAgregarProcedimientoAud = "REC3937";
        public static readonly string SIAimbActualizarProcedimientoAud = "REC3938";
        public static readonly string SIAimbGenerarReporteProcedimientosAud = "REC3940";

        /// <summary>
        /// The codes run REC3966 to REC3971, REC3983 to REC3986, REC3988, and REC3991 to REC3992.
        /// SIAimbFiltraPlanAnual uses lowercase imb inside a block that otherwise uses SIAImb.
        /// </summary>
        public static readonly string SIAPlanAnualTrabajo = "REC3966";
        public static readonly string SIAImbAgregarPlanAnual = "REC3967";
        public static readonly string SIAImbActualizarPlanAnual = "REC3968";
        public static readonly string SIAImbReplicar = "REC3969";
        public static readonly string SIAimbFiltraPlanAnual = "REC3970";
        public static readonly string SIAImbGenerarReportePlanAnual = "REC3971";
        public static readonly string SIAImbConcluirPlanAnual = "REC3983";
        public static readonly string SIAImbRevisarPlanAnual = "REC3984";
        public static readonly string SIAImbAprobarPlanAnual = "REC3985";
        public static readonly string SIAImbEjecutarPlanAnual = "REC3986";
        public static readonly string SIAImbAnularPlanAnual = "REC3988";
        public static readonly string SIAImbAgregarObservacionPlanAnual = "REC3991";
        public static readonly string SIAImbActualizarObservacionPlanAnual = "REC3992";
        /// <summary>
        /// REC4158 is one above REC4157 of SIAimbReversarConcluirCalificacion, so neighbouring
        /// numbers again belong to different blocks.
        /// </summary>
        public static readonly string SIAImbExportarInformeEjecucion = "REC4158";
        /// <summary>
        /// No blank line separates this pair, REC4023 and REC4024, from the block above, although
        /// its numbers fall between that block's REC3992 and REC4158.
        /// </summary>
        public static readonly string SIAInformePlanTrabajo = "REC4023";
        public static readonly string SIAImbGenerarInformePlanTrabajo = "REC4024";

        /// <summary>
        /// The codes are consecutive from REC4026 to REC4029. SIAConsultarImagenes holds REC4028
        /// and has no Imb in its name, unlike the other entries here.
        /// </summary>
        public static readonly string SIAConfiguracionImagenes = "REC4026";
        public static readonly string SIAImbActualizarConfiguracionImagenes = "REC4027";
        public static readonly string SIAConsultarImagenes = "REC4028";
        public static readonly string SIAImbGenerarReporteImagenes = "REC4029";

        /// <summary>
        /// The codes are REC4065, REC4066 and REC4068, then REC4076 and REC4084.
        /// </summary>
        public static readonly string SIAPlantillaReporte = "REC4065";
        public static readonly string SIAImbActualizarPlantilla = "REC4066";
        public static readonly string SIAImbGenerarReportePlantilla = "REC4068";
        public static readonly string SIAImbActualizarDetallePlantilla = "REC4076";
        public static readonly string SIAImbPrevisualizarPlantilla = "REC4084";

        /// <summary>
        /// The codes are consecutive from REC4116 to REC4119.
        /// </summary>
        public static readonly string SIAClasificacionTrabajos = "REC4116";
        public static readonly string SIAImbAgregarClasificacionPlan = "REC4117";
        public static readonly string SIAImbActualizarClasificacionPlan = "REC4118";
        public static readonly string SIAImbGenerarReporteClasificacion = "REC4119";

        /// <summary>
        /// The consult entry is declared last, but its code, REC4123, sits between the opener
        /// REC4122 and the add entry REC4124.
        /// </summary>
        public static readonly string SIATipoRecomendacion = "REC4122";
        public static readonly string SIAImbAgregarTipoRecomendacion = "REC4124";
        public static readonly string SIAImbActualizarTipoRecomendacion = "REC4125";
        public static readonly string SIAImbConsultarTipoRecomendacion = "REC4123";

        /// <summary>
        /// The codes go REC4133 to REC4135, then REC4137.
        /// </summary>
        public static readonly string SIAClasificacionRevision = "REC4133";
        public static readonly string SIAImbAgregarClasifRevision = "REC4134";
        public static readonly string SIAImbActualizarClasifRevision = "REC4135";
        public static readonly string SIAImbGenerarReporteClasifRevision = "REC4137";

        /// <summary>
        /// The codes are consecutive from REC4140 to REC4142.
        /// </summary>
        public static readonly string SIAConsultarTiemposPlanTrabajo = "REC4140";
        public static readonly string SIAImbFiltrarConsultarTiempos = "REC4141";
        public static readonly string SIAImbGenerarReporteConsultarTiempos = "REC4142";

        /// <summary>
        /// The codes run REC4149 to REC4152. SIAImbAgregarLibros here differs from
        /// SIAimbAgregarLibro (REC4188) by both casing and plural.
        /// </summary>
        public static readonly string SIALibros = "REC4149";
        public static readonly string SIAImbAgregarLibros = "REC4150";
        public static readonly string SIAImbActualizarLibros = "REC4151";
        public static readonly string SIAImbConsultarLibros = "REC4152";

        /// <summary>
        /// The codes are consecutive from REC4214 to REC4217, and the next block continues without
        /// a gap at REC4218 to REC4221.
        /// </summary>
        public static readonly string SIATiposDenuncias = "REC4214";
        public static readonly string SIAImbAgregarTipoDenuncia = "REC4215";
        public static readonly string SIAImbActualizarTipoDenuncia = "REC4216";
        public static readonly string SIAImbConsultarTipoDenuncia = "REC4217";

        public static readonly string SIATiposResolucion = "REC4218";
        public static readonly string SIAImbAgregarTipoResolucion = "REC4219";
        public static readonly string SIAImbActualizarTipoResolucion = "REC4220";
        public static readonly string SIAImbConsultarTipoResolucion = "REC4221";

        /// <summary>
        /// REC4227 opens this block, and REC4229 to REC4240 follow consecutively. REC4228 belongs
        /// to SiaAutorizacionLibro further down.
        /// </summary>
        public static readonly string SIARegistrarDenuncias = "REC4227";
        public static readonly string SIAImbConsultarDenunciasRegistro = "REC4229";
        public static readonly string SIAImbGenerarReporteConsulta = "REC4230";
        public static readonly string SIAImbRegistrarDenuncia = "REC4231";
        public static readonly string SIAImbActualizarDenuncia = "REC4232";
        public static readonly string SIAImbEliminarDenuncia = "REC4233";
        public static readonly string SIAImbFinalizarRegistro = "REC4234";
        public static readonly string SIAImbGenerarReporteDenuncia = "REC4235";
        public static readonly string SIAImbRegistrarDocDenuncia = "REC4236";
        public static readonly string SIAImbConsultarDocsDenunciasRegistro = "REC4237";
        public static readonly string SIAImbActualizarDocDenuncia = "REC4238";
        public static readonly string SIAImbEliminarDocDenuncia = "REC4239";
        /// <summary>
        /// The last entry holds REC4240, and the next block opens at REC4241.
        /// </summary>
        public static readonly string SIAImbGenerarInformeDenuncia = "REC4240";

        /// <summary>
        /// This block opens at REC4241, and its entries run consecutively from REC4273 to REC4294.
        /// Four names spell Denucia while the rest spell Denuncia, so each reference must use the
        /// exact spelling declared.
        /// </summary>
        public static readonly string SIATramitarDenuncia = "REC4241";
        public static readonly string SIAImbConsultarDenuciasTramite = "REC4273";
        public static readonly string SIAImbActualizarDenuciaTramite = "REC4274";
        public static readonly string SIAImbTrasladarDenuciaRevision = "REC4275";
        public static readonly string SIAImbRevisarDenucia = "REC4276";
        public static readonly string SIAImbGuardarResolucionDenuncia = "REC4277";
        public static readonly string SIAImbAprobarResolucionDenuncia = "REC4278";
        public static readonly string SIAImbRegistrarDocEvidenciaDenuncia = "REC4279";
        public static readonly string SIAImbConsultarDocsEvidenciasDenuncias = "REC4280";
        public static readonly string SIAImbActualizarDocEvidenciaDenuncia = "REC4281";
        public static readonly string SIAImbEliminarDocEvidenciaDenuncia = "REC4282";
        public static readonly string SIAImbConsultarCriteriosDenuncia = "REC4283";
        public static readonly string SIAImbInsertarCriterioDenuncia = "REC4284";
        public static readonly string SIAImbActualizarCriterioDenuncia = "REC4285";
        public static readonly string SIAImbEliminarCriterioDenuncia = "REC4286";
        public static readonly string SIAImbRegistrarDocCritDenuncia = "REC4287";
        public static readonly string SIAImbConsultarDocsCritDenuncias = "REC4288";
        public static readonly string SIAImbActualizarDocCritDenuncia = "REC4289";
        public static readonly string SIAImbEliminarDocCritDenuncia = "REC4290";
        public static readonly string SIAImbGenerarInformeTramiteDenuncia = "REC4291";
        public static readonly string SIAImbComunicarRecepcionDenuncia = "REC4292";
        public static readonly string SIAImbComunicarResolucionDenunciante = "REC4293";
        public static readonly string SIAImbComunicarResolucionFuncionario = "REC4294";

        /// <summary>
        /// These entries continue directly from the block above, at REC4295 to REC4303,
        /// consecutively.
        /// </summary>
        public static readonly string SIAImbAsociarGuiaRevisionDenuncia = "REC4295";
        public static readonly string SIAImbEliminarGuiaRevisionDenuncia = "REC4296";
        public static readonly string SIAImbResponderGuiaRevisionDenuncia = "REC4297";
        public static readonly string SIAImbConcluirGuiaRevisionDenuncia = "REC4298";
        public static readonly string SIAImbConsultarEvidenciasGuiaRevisionDenuncias = "REC4299";
        public static readonly string SIAImbAgregarEvidenciaGuiaRevisionDenuncias = "REC4300";
        public static readonly string SIAImbActualizarEvidenciaGuiaRevisionDenuncias = "REC4301";
        public static readonly string SIAImbEliminarEvidenciaGuiaRevisionDenuncias = "REC4302";
        public static readonly string SIAImbConsultarEsquemaRevisionDenuncia = "REC4303"; 

        /// <summary>
        /// The codes are consecutive from REC4153 to REC4156.
        /// </summary>
        public static readonly string SIARazonesLibros = "REC4153";
        public static readonly string SIAImbAgregarRazonesLibros = "REC4154";
        public static readonly string SIAImbActualizarRazonesLibros = "REC4155";
        public static readonly string SIAImbConsultarRazonesLibros = "REC4156";

        /// <summary>
        /// The codes are consecutive from REC4159 to REC4163.
        /// </summary>
        public static readonly string SIAEncargadosLibrosLegales = "REC4159";
        public static readonly string SIAImbAgregarEncargadosLibrosLegales = "REC4160";
        public static readonly string SIAImbActualizarEncargadosLibrosLegales = "REC4161";
        public static readonly string SIAImbFiltraEncargadosLibrosLegales = "REC4162";
        public static readonly string SIAImbGenerarReporteEncargadosLibrosLegales = "REC4163";

        /// <summary>
        /// The codes are consecutive from REC4186 to REC4196, and every name here uses the SIAimb
        /// casing.
        /// </summary>
        public static readonly string SIAEstablecerLibrosLegales = "REC4186";
        public static readonly string SIAimbFiltraLibrosLegales = "REC4187";
        public static readonly string SIAimbAgregarLibro = "REC4188";
        public static readonly string SIAimbActualizarLibro = "REC4189";
        public static readonly string SIAimbAgregarDocFormulario = "REC4190";
        public static readonly string SIAimbActualizarDocFormulario = "REC4191";
        public static readonly string SIAimbEliminarDocFormulario = "REC4192";
        public static readonly string SIAimbAgregarObservacionLibro = "REC4193";
        public static readonly string SIAimbActualizarObservacionLibro = "REC4194";
        public static readonly string SIAimbAgregarPlantillaLibro = "REC4195";
        public static readonly string SIAimbGenerarReporteLibro = "REC4196";

        /// <summary>
        /// The codes are consecutive from REC4143 to REC4147.
        /// </summary>
        public static readonly string SIASupervisoresAcuerdo = "REC4143";
        public static readonly string SIAImbAgregarSupervisorAcuerdo = "REC4144";
        public static readonly string SIAImbActualizarSupervisorAcuerdo = "REC4145";
        public static readonly string SIAImbFiltrarSupervisorAcuerdo = "REC4146";
        public static readonly string SIAImbGenerarReporteSupervisorAcuerdo = "REC4147";
        /// <summary>
        /// These two fields, REC4184 and REC4185, follow with no blank line before them but do not
        /// continue the REC4143 to REC4147 run above.
        /// </summary>
        public static readonly string SIAReporteIndicadoresGestion = "REC4184";
        public static readonly string SIAImbGenerarReporteIndicadoresGestion = "REC4185";

        /// <summary>
        /// The pair holds REC4201 and REC4202. SiaAperturaCierreLibro follows directly with a lower
        /// number, REC4197, and starts another run with no blank line in between.
        /// </summary>
        public static readonly string SIAReporteGestionEstrategicaUA = "REC4201";
        public static readonly string SIAImbGenerarReporteGestionEstrategicaUA = "REC4202";
        /// <summary>
        /// The entries run from REC4198 to REC4212, but REC4200 is declared before REC4198 and
        /// REC4199. REC4201 and REC4202 belong to the pair just above.
        /// </summary>
        public static readonly string SiaAperturaCierreLibro = "REC4197";
        public static readonly string SIAimbFiltraSolicitudLibro = "REC4200";
        public static readonly string SIAimbAgregarSolicitudLibro = "REC4198";
        public static readonly string SIAimbActualizarSolicitudLibro = "REC4199";
        public static readonly string SIAimbAgregarDocSolicitud = "REC4203";
        public static readonly string SIAimbActualizarDocSolicitud = "REC4204";
        public static readonly string SIAimbEliminarDocSolicitud = "REC4205";
        public static readonly string SIAimbTramitarSolicitudes = "REC4206";
        public static readonly string SIAimbDarRespuestaSolicitud = "REC4207";
        public static readonly string SIAimbAgregarDocumentoRespuesta = "REC4208";
        public static readonly string SIAimbActualizarDocumentoRespuesta = "REC4209";
        public static readonly string SIAimbEnviarRespuestaSubsanacion = "REC4210";
        public static readonly string SIAimbAnularSolicitud =  "REC4211";
        /// <summary>
        /// REC4212 ends this run. The SiaAutorizacionLibro block below picks up at REC4228 and
        /// REC4245.
        /// </summary>
        public static readonly string SIAimbExportarTramite = "REC4212";


        /// <summary>
        /// This block opens at REC4228. Its entries run consecutively from REC4245 to REC4272,
        /// followed by a single REC4304.
        /// </summary>
        public static readonly string SiaAutorizacionLibro = "REC4228";
        public static readonly string SIAimbFiltraAutorizacionLibro = "REC4245";
        public static readonly string SIAimbRecibirSolicitud = "REC4246";
        public static readonly string SIAimbAsociarGuiasVerificacion = "REC4247";
        public static readonly string SIAimbEliminarGuiasVerificacion = "REC4248";
        public static readonly string SIAimbResponderGuiasVerificacion = "REC4249";
        public static readonly string SIAImbConsultarEvidenciasGuiasVerificacion = "REC4250";
        public static readonly string SIAImbAgregarEvidenciaGuiaVerificacion = "REC4251";
        public static readonly string SIAImbActualizarEvidenciaGuiaVerificacion = "REC4252";
        public static readonly string SIAImbEliminarEvidenciaGuiaVerificacion = "REC4253";
        public static readonly string SIAImbConcluirGuiaVerificacion = "REC4254";
        public static readonly string SIAimbInsertarResolucionTramite = "REC4255";
        public static readonly string SIAimbActualizarResolucionTramite = "REC4256";
        public static readonly string SIAimbEliminarResolucionTramite = "REC4257";
        public static readonly string SIAimbInsertarDocumentoResolucion = "REC4258";
        public static readonly string SIAimbActualizarDocumentoResolucion = "REC4259";
        public static readonly string SIAimbEnviarResolucionTramite = "REC4260";
        public static readonly string SIAimbInsertarSubsanacionTramite = "REC4261";
        public static readonly string SIAimbActualizarSubsanacionTramite = "REC4262";
        public static readonly string SIAImbInsertarDocumentoSubsanacion = "REC4263";
        public static readonly string SIAImbActualizarDocumentoSubsanacion = "REC4264";
        public static readonly string SIAimbEnviarSolicitudSubsanacionTramite = "REC4265";
        public static readonly string SIAimbAceptarSolicitudTramite = "REC4266";
        public static readonly string SIAimbDenegarSolicitudTramite = "REC4267";
        public static readonly string SIAimbInsertarInformeAceptar = "REC4268";
        public static readonly string SIAimbInsertarInformeDenegar = "REC4269";
        public static readonly string SIAimbInsertarRazonesLibro = "REC4270";
        public static readonly string SIAimbInsertarGenerarLibroDigital = "REC4271";
        public static readonly string SIAimbGenerarInformeAutorizacion = "REC4272";
        /// <summary>
        /// REC4304 follows REC4303, the last code among the SIATramitarDenuncia entries, instead of
        /// continuing this block's REC4272 run.
        /// </summary>
        public static readonly string SIAimbEliminarSolicitudSubsanacion = "REC4304";
    }
}
