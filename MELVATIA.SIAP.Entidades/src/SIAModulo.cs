using MELVATIA.Seguridad.Entidades;
using MELVATIA.SIAP.Entidades.Interfaces;
using System;
using System.Runtime.Serialization;

namespace MELVATIA.SIAP.Entidades
{
    /// <summary>
    /// Tabla de m貴ulos.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(MelvatiaEntidad))]
    public class SIAModulo : MelvatiaEntidad, IModulo
    {
        /// <summary>
        /// C鏚igo del m貴ulo.
        /// </summary>
        [DataMember]
        public int? CodigoModulo { get; set; }

        /// <summary>
        /// Descripci鏮 del m貴ulo.
        /// </summary>
        [DataMember]
        public string Descripcion { get; set; }


        /// <summary>
        /// Siglas del m貴ulo
        /// </summary>
        [DataMember]
        public string Siglas { get; set; }

        /// <summary>
        /// Indicador de m貴ulo activo.
        /// </summary>
        [DataMember]
        public bool? IndicadorActivo { get; set; }

        /// <summary>
        /// Usuario que ingresa el registro del m貴ulo.
        /// </summary>
        [DataMember]
        public int? UsuarioAdicion { get; set; }

        /// <summary>
        /// Fecha en la que se ingresa el registro del m貴ulo.
        /// </summary>
        [DataMember]
        public DateTime? FechaAdicion { get; set; }

        /// <summary>
        /// Usuario que modifica el registro del m貴ulo.
        /// </summary>
        [DataMember]
        public int? UsuarioModificacion { get; set; }

        /// <summary>
        /// Fecha en la que se modifica el registro del m貴ulo.
        /// </summary>
        [DataMember]
        public DateTime? FechaModificacion { get; set; }
    }
}
