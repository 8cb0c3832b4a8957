/*
 * A value from a named catalog, optionally under a parent value; several classes reach it through
 * IValorCatalogo properties.
 */
using System;
using System.Runtime.Serialization;
using MELVATIA.Seguridad.Entidades.Interfaces;

namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
    /// Listing itself as a known type lets ValorPadre, typed as IValorCatalogo, carry a
    /// MelvatiaValorCatalogo through serialization.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(MelvatiaValorCatalogo))]
    public class MelvatiaValorCatalogo : MelvatiaEntidad, IValorCatalogo
    {
        /// <summary>
        /// Codigos del catalogo de tipos de consecutivo (6 errores, 7 transacciones).
        /// </summary>
        public enum MelvatiaTiposConsecutivo
        {
            Alertas = 8
        }

        [DataMember]
        public int? CodigoValor { get; set; }

        [DataMember]
        public string NombreCatalogo { get; set; }

        [DataMember]
        public string Valor { get; set; }

        [DataMember]
        public int? CodigoValorPadre { get; set; }

        [DataMember]
        public IValorCatalogo ValorPadre { get; set; }
    }
}
