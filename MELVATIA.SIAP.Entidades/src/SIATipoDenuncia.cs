using MELVATIA.Seguridad.Entidades;
using MELVATIA.SIAP.Entidades.Interfaces;
using System;
using System.Runtime.Serialization;

namespace MELVATIA.SIAP.Entidades
{
    /// <summary>
    /// Entidad TipoDenuncia.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(MelvatiaEntidad))]
    public class SIATipoDenuncia : MelvatiaEntidad, ITipoDenuncia
    {
        /// <summary>
        /// C鏚igo del tipo de denuncia.
        /// </summary>
        [DataMember]
        public int? CodigoTipoDenuncia { get; set; }

        /// <summary>
        /// Nombre.
        /// </summary>
        [DataMember]
        public string Nombre { get; set; }

        /// <summary>
        /// Descripci鏮.
        /// </summary>
        [DataMember]
        public string Descripcion { get; set; }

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
