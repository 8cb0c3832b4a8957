/*
 * Describes one file format entry, with its code, description, extension, maximum size and active
 * flag, plus audit user and date fields, exchanged as a WCF data contract with MelvatiaEntidad as
 * a known type.
 */
using System;
using System.Runtime.Serialization;
using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades;

namespace MELVATIA.SIAP.Entidades
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(MelvatiaEntidad))]
    public class SIAFormatos : MelvatiaEntidad, IFormatos
    {
        [DataMember]
        public int? CodigoFormato
        {
            get;
            set;
        }

        [DataMember]
        public string Descripcion
        {
            get;
            set;
        }

        [DataMember]
        public string Extension
        {
            get;
            set;
        }

        /// <summary>
        /// The only non-nullable value member, so it reads 0 when never set or when a deserialized
        /// payload omits it.
        /// </summary>
        [DataMember]
        public int TamannoMaximo
        {
            get;
            set;
        }

        [DataMember]
        public bool? IndicadorActivo
        {
            get;
            set;
        }

        [DataMember]
        public int? UsuarioAdicion
        {
            get;
            set;
        }
        [DataMember]
        public DateTime? FechaAdicion
        {
            get;
            set;
        }
        [DataMember]
        public int? UsuarioModificacion
        {
            get;
            set;
        }
        [DataMember]
        public DateTime? FechaModificacion
        {
            get;
            set;
        }
    }
}
