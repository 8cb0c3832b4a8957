using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.SIAP.Entidades.Interfaces;
using System;
using System.Runtime.Serialization;

namespace MELVATIA.SIAP.Entidades
{
    /// <summary>
    /// Entidad TipoResolución.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(MelvatiaEntidad))]
    public class SIATipoResolucion : MelvatiaEntidad, ITipoResolucion
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public SIATipoResolucion()
        {
            // Constructors are not run when the DataContract serializer deserializes an object, so
            // TipoDetalle can still be null after deserialization. The getters below guard against
            // that.
            TipoDetalle = ContenedorTipos.ObtenerInstancia<IDetalleCampoCodificado>();
        }

        /// <summary>
        /// C鏚igo del tipo de resolución.
        /// </summary>
        [DataMember]
        public int? CodigoTipoResolucion { get; set; }

        /// <summary>
        /// Nombre.
        /// </summary>
        [DataMember]
        public string Nombre { get; set; }

        /// <summary>
        /// Descripción.
        /// </summary>
        [DataMember]
        public string Descripcion { get; set; }

        /// <summary>
        /// Tipo de decision.
        /// </summary>
        [DataMember]
        public IDetalleCampoCodificado TipoDetalle { get; set; }

        /// <summary>
        /// C鏚ido del tipo de detalle.
        /// </summary>
        public int? CodigoTipoDetalle
        {
            get
            {
                // The type detail code is null when there is no detail.
                return (TipoDetalle != null) ? TipoDetalle.Codigo : null;
            }
        }

        /// <summary>
        /// Descripción del tipo de detalle..
        /// </summary>
        public string DescripcionTipoDetalle
        {
            get
            {
                // When there is no detail, the description is empty instead of null.
                return (TipoDetalle != null) ? TipoDetalle.DescripcionCampoCodificado : string.Empty;
            }
        }

        /// <summary>
        /// Activo.
        /// </summary>
        [DataMember]
        public bool? IndicadorActivo { get; set; }

        /// <summary>
        /// Usuario de adici髇.
        /// </summary>
        [DataMember]
        public int? UsuarioAdicion { get; set; }

        /// <summary>
        /// Fecha de adici髇.
        /// </summary>
        [DataMember]
        public DateTime? FechaAdicion { get; set; }

        /// <summary>
        /// Usuario de modificaci髇.
        /// </summary>
        [DataMember]
        public int? UsuarioModificacion { get; set; }

        /// <summary>
        /// Fecha de modificaci髇.
        /// </summary>
        [DataMember]
        public DateTime? FechaModificacion { get; set; }
    }
}
