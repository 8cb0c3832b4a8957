using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades;
using System;
using System.Runtime.Serialization;

namespace MELVATIA.SIAP.Entidades
{
    /// <summary>
    /// Entidad que representa un Campo Codificado en el Sistema.
    /// </summary>
    [Serializable, DataContract]
    public class SIACampoCodificado : MelvatiaEntidad, ICampoCodificado
    {
        /// <summary>
        /// Codigo que identifica el campo codificado
        /// </summary>
        [DataMember]
        public Nullable<int> CodigoCampoCodificado { get; set; }

        /// <summary>
        /// Descripción del campo codifiado
        /// </summary>
        [DataMember]
        public string Descripcion { get; set; }

        /// <summary>
        /// Usuario que adiciona el campo codificado
        /// </summary>
        [DataMember]
        public Nullable<int> UsuarioAdicion { get; set; }

        /// <summary>
        /// Fecha en que se realizó la adición del campo codificado
        /// </summary>
        [DataMember]
        public Nullable<DateTime> FechaAdicion { get; set; }

        /// <summary>
        /// Usuario que modifica el campo codificado
        /// </summary>
        [DataMember]
        public Nullable<int> UsuarioModificacion { get; set; }

        /// <summary>
        /// Fecha en que se realizó la modificación
        /// </summary>
        [DataMember]
        public Nullable<DateTime> FechaModificacion { get; set; }
    }
}
