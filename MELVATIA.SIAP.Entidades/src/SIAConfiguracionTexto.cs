/*
 * Holds one configured text entry: a code, a name, the Texto and TextoPlano strings, a Proceso
 * string, an active flag and audit user and date fields. Every property is a nullable or
 * reference-typed DataMember, so any of them may be null after deserialization.
 */
using MELVATIA.SIAP.Entidades.Interfaces;
using System;
using System.Runtime.Serialization;

namespace MELVATIA.SIAP.Entidades
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
    public class SIAConfiguracionTexto : MELVATIA.Seguridad.Entidades.MelvatiaEntidad, IConfiguracionTexto
    {
        [DataMember]
        public int? CodigoTexto { get; set; }

        [DataMember]
        public string NombreTexto { get; set; }

        [DataMember]
        public string Texto { get; set; }

        [DataMember]
        public string TextoPlano { get; set; }

        [DataMember]
        public string Proceso { get; set; }

        [DataMember]
        public bool? IndicadorActivo { get; set; }

        [DataMember]
        public int? UsuarioAdicion { get; set; }

        [DataMember]
        public DateTime? FechaAdicion { get; set; }

        [DataMember]
        public int? UsuarioModificacion { get; set; }

        [DataMember]
        public DateTime? FechaModificacion { get; set; }
    }
}
