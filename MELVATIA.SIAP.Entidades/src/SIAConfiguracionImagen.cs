/*
 * Describes one configured image record: identifiers, file name, path and description, the raw
 * bytes in Archivo, an active flag and audit user and date fields, all marked for DataContract
 * serialization. The format travels as the IFormatos member Formato, and DescripcionFormato reads
 * its text through that member.
 */
using MELVATIA.SIAP.Entidades.Interfaces;
using System;
using System.Runtime.Serialization;

namespace MELVATIA.SIAP.Entidades
{
    /// <summary>
    /// The KnownType on SIAFormatos lets DataContractSerializer accept that concrete class behind
    /// the interface-typed Formato member.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
    [KnownType(typeof(SIAFormatos))]
    public class SIAConfiguracionImagen : MELVATIA.Seguridad.Entidades.MelvatiaEntidad, IConfiguracionImagenes
    {
        [DataMember]
        public int? CodigoImagen { get; set; }

        [DataMember]
        public int? CodigoFormato { get; set; }

        [DataMember]
        public IFormatos Formato { get; set; }

        /// <summary>
        /// Not a DataMember, so it is never serialized and is recomputed from Formato on each read.
        /// It returns an empty string rather than null when Formato is absent.
        /// </summary>
        public string DescripcionFormato
        {
            get
            {
                if (Formato != null)
                {
                    return Formato.Descripcion;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        [DataMember]
        public string NombreArchivo { get; set; }

        [DataMember]
        public string RutaArchivo { get; set; }

        [DataMember]
        public string DescripcionArchivo { get; set; }

        [DataMember]
        public bool? IndicadorActivo { get; set; }

        [DataMember]
        public byte[] Archivo { get; set; }

        [DataMember]
        public DateTime? FechaCarga { get; set; }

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
