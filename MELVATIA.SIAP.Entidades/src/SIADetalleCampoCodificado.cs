/*
 * Describes one detail entry of a coded field: its Codigo, the CodigoCampoCodificado and
 * CodigoDetalle identifiers, two descriptions, an Estado flag and audit fields. SIADenuncia and
 * SIADenunciante read its Codigo and DescripcionCampoCodificado for state and identification type.
 */
using MELVATIA.SIAP.Entidades.Interfaces;
using System;
using System.Runtime.Serialization;

namespace MELVATIA.SIAP.Entidades
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
    public class SIADetalleCampoCodificado : MELVATIA.Seguridad.Entidades.MelvatiaEntidad, IDetalleCampoCodificado
    {
        [DataMember]
        public int? Codigo { get; set; }

        [DataMember]
        public int? IndicadorSeleccionado { get; set; }

        [DataMember]
        public int? CodigoCampoCodificado { get; set; }

        [DataMember]
        public int? CodigoDetalle { get; set; }

        [DataMember]
        public string Descripcion { get; set; }

        [DataMember]
        public int? UsuarioAdicion { get; set; }

        [DataMember]
        public DateTime? FechaAdicion { get; set; }

        [DataMember]
        public int? UsuarioModificacion { get; set; }

        [DataMember]
        public DateTime? FechaModificacion { get; set; }

        [DataMember]
        public string DescripcionCampoCodificado { get; set; }
        /// <summary>
        /// Estado is a non-nullable bool, so it is false whenever the serialized data does not set
        /// it.
        /// </summary>
        [DataMember]
        public bool Estado { get; set; }

        [DataMember]
        public bool? IndicadorTipoInforme { get; set; }

        /// <summary>
        /// Joins Codigo and IndicadorTipoInforme with '%'. Codigo 7 with IndicadorTipoInforme true
        /// gives "7%True", because a bool? concatenates as True or False. It returns null if either
        /// part has no value.
        /// </summary>
        public string CodigoClaseTrabajo
        {
            get
            {
                if (Codigo.HasValue && IndicadorTipoInforme.HasValue)
                {
                    return Codigo.ToString() + "%" + IndicadorTipoInforme;
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
