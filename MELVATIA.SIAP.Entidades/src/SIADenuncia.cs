/*
 * Carries one denuncia record: identifiers, dates, free text, resolution data, XML payload
 * strings, flags, and nested objects for the denunciante, state, type, reviewer and registering
 * official. The constructor fills the nested interface members from ContenedorTipos. The read-only
 * properties without DataMember flatten those nested objects, or reduce dates to the day, for
 * display. They are not serialized and are recomputed on every read. Their null checks matter
 * because DataContractSerializer does not run constructors, so nested members missing from the
 * data arrive as null.
 */
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.SIAP.Entidades.Utilitario;
using System;
using System.Runtime.Serialization;

namespace MELVATIA.SIAP.Entidades
{
    /// <summary>
    /// Each KnownType names a concrete class the serializer may meet behind an interface-typed
    /// member such as Denunciante or Revisor. Without the matching entry, serializing or
    /// deserializing that concrete type fails.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
    [KnownType(typeof(SIAExpedienteFuncionario))]
    [KnownType(typeof(SIADenuncia))]
    [KnownType(typeof(SIATipoDenuncia))]
    [KnownType(typeof(SIATipoResolucion))]
    [KnownType(typeof(SIADenunciante))]
    [KnownType(typeof(SIADetalleCampoCodificado))]
    [KnownType(typeof(SIAEncargadoRevisionDenuncia))]
    public class SIADenuncia : MELVATIA.Seguridad.Entidades.MelvatiaEntidad, IDenuncia
    {
        /// <summary>
        /// Asks ContenedorTipos for an implementation of each nested interface so a new denuncia
        /// has objects ready to fill; the concrete classes are chosen by ContenedorTipos, not here.
        /// TipoResolucion is the one interface member not set, so it starts null.
        /// </summary>
        public SIADenuncia()
        {
            Denunciante = ContenedorTipos.ObtenerInstancia<IDenunciante>();
            EstadoDenuncia = ContenedorTipos.ObtenerInstancia<IDetalleCampoCodificado>();
            Revisor = ContenedorTipos.ObtenerInstancia<IEncargadoRevisionDenuncia>();
            RegistradoPor = ContenedorTipos.ObtenerInstancia<IExpedienteFuncionario>();
            TipoDenuncia = ContenedorTipos.ObtenerInstancia<ITipoDenuncia>();
        }

        [DataMember]
        public int? CodigoDenuncia { get; set; }

        [DataMember]
        public string NumeroDenuncia { get; set; }

        [DataMember]
        public bool? IndicadorAnonima { get; set; }

        /// <summary>
        /// Here RegistradoPor is an IExpedienteFuncionario object, whereas
        /// SIADocumentoDenuncia.RegistradoPor is a plain string.
        /// </summary>
        [DataMember]
        public IExpedienteFuncionario RegistradoPor { get; set; }

        [DataMember]
        public IDetalleCampoCodificado EstadoDenuncia { get; set; }

        public int? EstadoDenunciaCodigo
        {
            get
            {
                if (EstadoDenuncia != null)
                {
                    // Takes the detail's own Codigo, the code of this state.
                    return EstadoDenuncia.Codigo;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Reads DescripcionCampoCodificado rather than Descripcion. It gives an empty string when
        /// there is no state object, while EstadoDenunciaCodigo gives null in the same case.
        /// </summary>
        public string EstadoDenunciaDsc
        {
            get
            {
                if (EstadoDenuncia != null)
                {
                    return EstadoDenuncia.DescripcionCampoCodificado;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        [DataMember]
        public ITipoDenuncia TipoDenuncia { get; set; }

        [DataMember]
        public ITipoResolucion TipoResolucion { get; set; }

        [DataMember]
        public string Decision { get; set; }

        [DataMember]
        public DateTime? FechaResolucion { get; set; }

        [DataMember]
        public bool? IndComunicadoResolucion { get; set; }

        /// <summary>
        /// Rebuilds the value from year, month and day only, so a resolution at 14:30 becomes
        /// midnight of that same day. The result has DateTimeKind.Unspecified whatever Kind
        /// FechaResolucion had, and null stays null.
        /// </summary>
        public DateTime? FechaResolucionPresentacion
        {
            get
            {
                if (FechaResolucion.HasValue)
                {
                    return new DateTime(FechaResolucion.Value.Year, FechaResolucion.Value.Month, FechaResolucion.Value.Day);
                }
                else
                {
                    return null;
                }
            }
        }


        [DataMember]
        public DateTime? FechaDenuncia { get; set; }

        /// <summary>
        /// Same day-only truncation as FechaResolucionPresentacion, applied to FechaDenuncia.
        /// </summary>
        public DateTime? FechaDenunciaPresentacion
        {
            get
            {
                if (FechaDenuncia.HasValue)
                {
                    return new DateTime(FechaDenuncia.Value.Year, FechaDenuncia.Value.Month, FechaDenuncia.Value.Day);
                }
                else
                {
                    return null;
                }
            }
        }

        [DataMember]
        public string Referencia { get; set; }

        /// <summary>
        /// Only non-null text is passed to ObtenerTextoPresentacion; a null Referencia yields an
        /// empty string without calling it.
        /// </summary>
        public string ReferenciaPresentacion
        {
            get
            {
                if (Referencia != null)
                {
                    return Utilitario.Utilitario.ObtenerTextoPresentacion(Referencia);
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        [DataMember]
        public string Detalle { get; set; }

        [DataMember]
        public string LugarIncidente { get; set; }

        /// <summary>
        /// Same guard as ReferenciaPresentacion: null LugarIncidente gives an empty string, and any
        /// other value goes through ObtenerTextoPresentacion.
        /// </summary>
        public string LugarIncidentePresentacion
        {
            get
            {
                if (LugarIncidente != null)
                {
                    return Utilitario.Utilitario.ObtenerTextoPresentacion(LugarIncidente);
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        [DataMember]
        public string CorreoResolucion { get; set; }

        [DataMember]
        public bool? IndRecepcionDenuncia { get; set; }

        [DataMember]
        public bool? IndComunicadoResDen { get; set; }

        [DataMember]
        public bool? IndComunicadoResFun { get; set; }

        [DataMember]
        public int? UsuarioAdicion { get; set; }

        [DataMember]
        public DateTime? FechaAdicion { get; set; }

        /// <summary>
        /// Same day-only truncation for the added date;
        /// SIADocumentoDenuncia.FechaAdicionPresentacion applies the identical rule to documents.
        /// </summary>
        public DateTime? FechaAdicionPresentacion
        {
            get
            {
                if (FechaAdicion.HasValue)
                {
                    return new DateTime(FechaAdicion.Value.Year, FechaAdicion.Value.Month, FechaAdicion.Value.Day);
                }
                else
                {
                    return null;
                }
            }
        }


        [DataMember]
        public int? UsuarioModificacion { get; set; }

        [DataMember]
        public DateTime? FechaModificacion { get; set; }

        [DataMember]
        public int? CantidadDocumentos { get; set; }

        /// <summary>
        /// The three XML members are kept as raw strings; this class neither parses nor checks
        /// them.
        /// </summary>
        [DataMember]
        public string DatosReporteXML { get; set; }

        [DataMember]
        public string EsquemaRevisionXML { get; set; }

        [DataMember]
        public string GuiasRevisionXML { get; set; }

        [DataMember]
        public int? CodigoGuiaRevision { get; set; }

        [DataMember]
        public IEncargadoRevisionDenuncia Revisor { get; set; }

        [DataMember]
        public IDenunciante Denunciante { get; set; }

        [DataMember]
        public bool? IndEnteExterno { get; set; }

        /// <summary>
        /// This and the following Denunciante* properties expose the denunciante's fields directly
        /// on the denuncia, for consumers that read only top-level properties. Numeric ones return
        /// null and text ones string.Empty when Denunciante is null. When Denunciante exists, its
        /// value is passed through unchanged, so a text property can still be null.
        /// </summary>
        public int? DenuncianteCodigo
        {
            get
            {
                if (Denunciante != null)
                {
                    return Denunciante.CodigoDenunciante;
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// When Denunciante is an SIADenunciante, its getter reads TipoIdentificacion.Codigo. The
        /// result is then null if either the denunciante or its identification type is missing.
        /// </summary>
        public int? DenuncianteCodigoTipoIdentificacion
        {
            get
            {
                if (Denunciante != null)
                {
                    return Denunciante.CodigoTipoIdentificacion;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Empty here only when Denunciante is missing; an SIADenunciante with no
        /// TipoIdentificacion also gives empty through its own getter.
        /// </summary>
        public string DenuncianteDescripcionTipoIdentificacion
        {
            get
            {
                if (Denunciante != null)
                {
                    return Denunciante.DescripcionTipoIdentificacion;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public string DenuncianteIdentificacion
        {
            get
            {
                if (Denunciante != null)
                {
                    return Denunciante.Identificacion;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public string DenuncianteNombre
        {
            get
            {
                if (Denunciante != null)
                {
                    return Denunciante.Nombre;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public string DenuncianteApellidos
        {
            get
            {
                if (Denunciante != null)
                {
                    return Denunciante.Apellidos;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public string DenuncianteDireccion
        {
            get
            {
                if (Denunciante != null)
                {
                    return Denunciante.Direccion;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public string DenuncianteCorreo
        {
            get
            {
                if (Denunciante != null)
                {
                    return Denunciante.Correo;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public string DenuncianteTelefono
        {
            get
            {
                if (Denunciante != null)
                {
                    return Denunciante.Telefono;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// IndPermisoVerTodos through RolTramitadorDenuncias are plain DataMembers. Nothing in this
        /// class derives values from them or enforces an order between FechaInicio and FechaFin.
        /// </summary>
        [DataMember]
        public bool? IndPermisoVerTodos { get; set; }

        [DataMember]
        public bool? IndFecDen { get; set; }

        [DataMember]
        public bool? IndFecReg { get; set; }

        [DataMember]
        public DateTime? FechaInicio { get; set; }

        [DataMember]
        public DateTime? FechaFin { get; set; }

        [DataMember]
        public bool? RolAuditor { get; set; }

        [DataMember]
        public bool? RolEmisorDenuncias { get; set; }

        [DataMember]
        public bool? RolSupervisorDenuncias { get; set; }

        [DataMember]
        public bool? RolTramitadorDenuncias { get; set; }
    }
}
