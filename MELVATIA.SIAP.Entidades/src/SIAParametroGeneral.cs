using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.SIAP.Entidades.Interfaces;
using System;
using System.Runtime.Serialization;

namespace MELVATIA.SIAP.Entidades
{
    /// <summary>
    /// Tabla que resume los par璥etros que se utilizar醤 por cada uno de los m骴ulos del sistema.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(SIAModulo))]
    [KnownType(typeof(SIADetalleCampoCodificado))]
    [KnownType(typeof(MelvatiaEntidad))]
    public class SIAParametroGeneral : MelvatiaEntidad, IParametroGeneral
    {
        /// <summary>
        /// C鏚igo del par醡etro general.
        /// </summary>
        [DataMember]
        public int? CodigoParametroGeneral { get; set; }

        /// <summary>
        /// Entidad enlace con el m骴ulo.
        /// </summary>
        [DataMember]
        public IModulo Modulo { get; set; }

        /// <summary>
        /// Tipo de Par醡etro
        /// </summary>
        [DataMember]
        public IDetalleCampoCodificado TipoParametro { get; set; }

        /// <summary>
        /// Descripci鏮 del par醡etro general.
        /// </summary>
        [DataMember]
        public string Descripcion { get; set; }

        /// <summary>
        /// Nombre del par醡etro general.
        /// </summary>
        [DataMember]
        public string Nombre { get; set; }

        /// <summary>
        /// Valor del par醡etro general.
        /// </summary>
        [DataMember]
        public string Valor { get; set; }

        /// <summary>
        /// Fecha de inicio de vigencia.
        /// </summary>
        [DataMember]
        public DateTime? FechaInicioVigencia { get; set; }

        /// <summary>
        /// Fecha de fin de vigencia.
        /// </summary>
        [DataMember]
        public DateTime? FechaFinVigencia { get; set; }

        /// <summary>
        /// Indica si es un par醡etro de consulta.
        /// </summary>
        [DataMember]
        public bool IndicadorConsulta { get; set; }

        /// <summary>
        /// Usuario que ingresa el registro del par醡etro general.
        /// </summary>
        [DataMember]
        public int? UsuarioAdicion { get; set; }

        /// <summary>
        /// Fecha en la que se ingresa el registro del par醡etro general.
        /// </summary>
        [DataMember]
        public DateTime? FechaAdicion { get; set; }

        /// <summary>
        /// Usuario que modifica el registro del par醡etro general.
        /// </summary>
        [DataMember]
        public int? UsuarioModificacion { get; set; }

        /// <summary>
        /// Fecha en la que se modifica el registro del par醡etro general.
        /// </summary>
        [DataMember]
        public DateTime? FechaModificacion { get; set; }

        /// <summary>
        /// Descripci鏮 del modulo.
        /// </summary>
        [DataMember]
        public string DescripcionModulo
        {
            // Reading never creates a module; with no linked module the description reads as an
            // empty string, never null.
            get
            {
                if (Modulo != null)
                    return Modulo.Descripcion;
                else
                    return string.Empty;
            }
            // Writing the description also serves as the way the linked module gets filled when
            // only this flat value arrives.
            set
            {
                if (Modulo != null)
                    Modulo.Descripcion = value;
                else
                {
                    // With no linked module yet, a fresh one is taken from the type container so
                    // the description has somewhere to live. After this, Modulo is no longer null
                    // even though only its description is set.
                    Modulo = ContenedorTipos.ObtenerInstancia<IModulo>();
                    Modulo.Descripcion = value;
                }
            }
        }

        /// <summary>
        /// Descripci鏮 del tipo campo codificado.
        /// </summary>
        [DataMember]
        public string DescripcionTipo
        {
            // Same pattern as DescripcionModulo: the getter returns an empty string when there is
            // no parameter type.
            get
            {
                if (TipoParametro != null)
                    return TipoParametro.Descripcion;
                else
                    return string.Empty;
            }
            // Setting the description creates the parameter type on demand if it is missing.
            set
            {
                if (TipoParametro != null)
                    TipoParametro.Descripcion = value;
                else
                {
                    // The new instance comes from the type container; only its description is set,
                    // so its code stays unset.
                    TipoParametro = ContenedorTipos.ObtenerInstancia<IDetalleCampoCodificado>();
                    TipoParametro.Descripcion = value;
                }
            }
        }

        /// <summary>
        /// Forma compuesta de presentar los datos en la grilla de par醡etros generales.
        /// </summary>
        public string CodigoParametroGeneralGrid
        {
            // This is a composite key for the grid: the code, a "%" separator, then the start date
            // in the current culture's short date format. For example, code 5 starting on the
            // first day of March gives "5%" followed by that date. It is not a data member, so it
            // is never serialized.
            get
            {
                // Both parts must be present; if either is missing the key is null rather than a
                // partial string.
                if (CodigoParametroGeneral.HasValue && FechaInicioVigencia.HasValue)
                    return CodigoParametroGeneral.ToString() + "%" + String.Format("{0:d}", FechaInicioVigencia);
                return null;
            }
        }

        /// <summary>
        /// XML con la lista de par醡etros generales a actualizar.
        /// </summary>
        [DataMember]
        public string ParametrosGeneralesXML { get; set; }
    }
}
