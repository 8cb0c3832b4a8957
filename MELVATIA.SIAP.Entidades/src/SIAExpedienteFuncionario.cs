using System;
using System.Runtime.Serialization;
using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades;

namespace MELVATIA.SIAP.Entidades
{
    /// <summary>
    /// Informacion de un funcionario basado en el expediente de RRHH
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(MelvatiaEntidad))]
    [KnownType(typeof(SIAExpedienteFuncionario))]
    public class SIAExpedienteFuncionario : MelvatiaEntidad, IExpedienteFuncionario
    {
        /// <summary>
        /// Codigo de usuario.
        /// </summary>
        [DataMember]
        public int? CodigoUsuario { get; set; }

        /// <summary>
        /// Codigo del empleado.
        /// </summary>
        [DataMember]
        public string CodigoEmpleado { get; set; }

        /// <summary>
        /// Codigo de estudio del empleado.
        /// </summary>
        [DataMember]
        public int? CodigoEstudio { get; set; }

        /// <summary>
        /// Codigo SIA del usuario.
        /// </summary>
        [DataMember]
        public string UsuarioSia { get; set; }

        /// <summary>
        /// Nombre del funcionario.
        /// </summary>
        [DataMember]
        public string NombreFuncionario { get; set; }

        /// <summary>
        /// No summary; the name alone does not say which user is meant, so check callers before
        /// reusing it.
        /// </summary>
        [DataMember]
        public int? UsuarioActual { get; set; }

        /// <summary>
        /// Nombre completo del funcionario
        /// </summary>
        public string NombreCompleto
        {
            // Not a DataMember, so it is recomputed on the receiving side from the serialized name
            // parts rather than sent.
            get
            {
                // Null and true both give the name followed by the surname; only an explicit false
                // puts the surname first, for example "Perez Ana" instead of "Ana Perez".
                if (IndicadorOrdenNombre.HasValue)
                {
                    // A null part is treated as empty text by string concatenation, so a missing
                    // surname leaves a trailing space and never throws.
                    if (!IndicadorOrdenNombre.Value)
                        return Apellidos_Funcionario + " " + NombreFuncionario;
                    else
                        return NombreFuncionario + " " + Apellidos_Funcionario;
                }
                else
                    return NombreFuncionario + " " + Apellidos_Funcionario;
            }
        }

        /// <summary>
        /// Apellidos del funcionario.
        /// </summary>
        [DataMember]
        public string Apellidos_Funcionario { get; set; }

        /// <summary>
        /// Tipo de identificacion del funcionario.
        /// </summary>
        [DataMember]
        public int? TipoIdentificacion { get; set; }

        /// <summary>
        /// Descripcion del tipo de identificacion
        /// </summary>
        [DataMember]
        public string DescripcionTipoIdentificacion { get; set; }

        /// <summary>
        /// Identificacion del funcionario a contactar.
        /// </summary>
        [DataMember]
        public String Identificacion { get; set; }

        /// <summary>
        /// Nivel del funcionario.
        /// </summary>
        [DataMember]
        public int? Nivel { get; set; }

        /// <summary>
        /// Correo electronico del funcionario a contactar.
        /// </summary>
        [DataMember]
        public String CorreoElectronico { get; set; }

        /// <summary>
        /// Campo que representa el telefono habitacion.
        /// </summary>
        [DataMember]
        public String TelefonoHabitacion { get; set; }

        /// <summary>
        /// Campo que representa el telefono celular.
        /// </summary>
        [DataMember]
        public String TelefonoCelular { get; set; }

        /// <summary>
        /// Campo que representa la direccion del funcionario.
        /// </summary>
        [DataMember]
        public String Direccion { get; set; }

        /// <summary>
        /// Indica si el funcionario tiene Licencia de Conducir
        /// </summary>
        [DataMember]
        public bool? IndicadorLicenciaConducir { get; set; }

        /// <summary>
        /// Separate from IndicadorRol and the other flags; null means the state was not loaded, not
        /// that the person is inactive.
        /// </summary>
        [DataMember]
        public bool? IndicadorActivo { get; set; }

        /// <summary>
        /// Indica el rol Jefe de Dependencia - Giro de Instruccion.
        /// </summary>
        public Boolean IndicadorRol { get; set; }

        /// <summary>
        /// Indicador de Auditoria.
        /// </summary>
        [DataMember]
        public Boolean? IndicadorAuditoria { get; set; }

        /// <summary>
        /// Indicador para determinar el orden del nombre de un funcionario.
        /// </summary>
        [DataMember]
        public Boolean? IndicadorOrdenNombre { get; set; }

        /// <summary>
        /// Indica si esta seleccionado como destinatario.
        /// </summary>
        [DataMember]
        public Int32? IndicadorSeleccionadoDestinatario { get; set; }

        /// <summary>
        /// Indica si estaba seleccionado anteriormente como destinatario.
        /// </summary>
        [DataMember]
        public Int32? IndicadorSeleccionadoDestinatarioAnterior { get; set; }

        /// <summary>
        /// Indica la fecha de ingreso a la entidad
        /// </summary>
        [DataMember]
        public DateTime? FechaIngresoEntidad { get; set; }

        /// <summary>
        /// Indica el fecha de ingreso a la auditoria
        /// </summary>
        [DataMember]
        public DateTime? FechaIngresoAuditoria { get; set; }

        /// <summary>
        /// Indica el puesto del funcionario.
        /// </summary>
        [DataMember]
        public String DescripcionPuesto { get; set; }

        /// <summary>
        /// Indica la dependencia del funcionario.
        /// </summary>
        [DataMember]
        public String DescripcionDependencia { get; set; }

        /// <summary>
        /// Fecha inicio de vigencia.
        /// </summary>
        [DataMember]
        public DateTime? FechaInicioVigencia { get; set; }

        /// <summary>
        /// Fecha fin de vigencia.
        /// </summary>
        [DataMember]
        public DateTime? FechaFinVigencia { get; set; }

        /// <summary>
        /// Estado de la recomendacion.
        /// </summary>
        [DataMember]
        public IDetalleCampoCodificado Estado { get; set; }

        /// <summary>
        /// A plain bool, so it always serializes and defaults to false when the sender never set
        /// it.
        /// </summary>
        [DataMember]
        public bool IndicadorCalificado { get; set; }

        /// <summary>
        /// Usuario destinatario de la recomendacion.
        /// </summary>
        [DataMember]
        public int? UsuarioDestinatario { get; set; }

        /// <summary>
        /// The four audit fields mirror those in the other records in this namespace, so every
        /// entity carries the same creation and change trail.
        /// </summary>
        [DataMember]
        public int? UsuarioAdicion { get; set; }
        [DataMember]
        public DateTime? FechaAdicion { get; set; }
        [DataMember]
        public int? UsuarioModificacion { get; set; }
        [DataMember]
        public DateTime? FechaModificacion { get; set; }

        /// <summary>
        /// A plain bool, so false is indistinguishable from never assigned once the record is
        /// deserialized.
        /// </summary>
        [DataMember]
        public Boolean IndicadorRespuestaNula { get; set; }

        /// <summary>
        /// Nivel Auditor, SubAditor y Asisteste.
        /// </summary>
        [DataMember]
        public Boolean? NivelAuditorSubAuditorAsistente { get; set; }

        /// <summary>
        /// Nivel de Director, Jefe y Inspector.
        /// </summary>
        [DataMember]
        public Boolean? NivelDirectorJefeInspector { get; set; }

        /// <summary>
        /// Descripcion de estado de recomendacion.
        /// </summary>
        [DataMember]
        public String DescripcionEstadoRecomendacion { get; set; }

        /// <summary>
        /// Fecha de Nacimiento del Funcionario
        /// </summary>
        [DataMember]
        public DateTime? FechaNacimiento { get; set; }

        /// <summary>
        /// Dias Habiles por Anual del Funcionario
        /// </summary>
        [DataMember]
        public int? DiasHabilesAnuales { get; set; }

        /// <summary>
        /// Dias Habiles Asignados del Funcionario
        /// </summary>
        [DataMember]
        public int? DiasAsignados { get; set; }

        /// <summary>
        /// Dias Habiles Execidos del Funcionario
        /// </summary>
        [DataMember]
        public int? DiasExcedidos { get; set; }

        /// <summary>
        /// Horas registradas del funcionario
        /// </summary>
        [DataMember]
        public Decimal? HorasRegistradas { get; set; }

        /// <summary>
        /// Horas Laborales
        /// </summary>
        [DataMember]
        public decimal? HorasLaboralesDiarias { get; set; }

        /// <summary>
        /// Lista de funcionarios asociados en consultas.
        /// </summary>
        [DataMember]
        public string FuncionariosXML { get; set; }

        /// <summary>
        /// Funcionario de seguridad
        /// </summary>
        [DataMember]
        public bool IndicadorSeguridad { get; set; }

        /// <summary>
        /// Indicador de funcionario , permite o no firmar DOCUMENTOS DE INDAGACION
        /// </summary>
        [DataMember]
        public bool IndicadorFirma
        {
            // Non-nullable like the other flags below, so a record built without these values
            // arrives with every permission false.
            get;
            set;
        }

        /// <summary>
        /// Defaults to false, like IndicadorFirma.
        /// </summary>
        [DataMember]
        public bool IndicadorParticipacion
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults to false, like IndicadorFirma.
        /// </summary>
        [DataMember]
        public bool IndicadorNotificar
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults to false, like IndicadorFirma.
        /// </summary>
        [DataMember]
        public bool IndicadorAdjuntarArchivo
        {
            get;
            set;
        }
    }
}
