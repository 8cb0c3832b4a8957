/*
 * Describes a document attached to a denuncia: who registered it, file name, location and
 * description, the raw bytes, a format object, related codes and signer XML. The constructor fills
 * Formato from ContenedorTipos. Non-DataMember getters derive the format code and description, a
 * day-only added date and a Base64 form of Archivo. Those getters are recomputed on every read and
 * are not serialized.
 */
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.SIAP.Entidades.Interfaces;
using System.Runtime.Serialization;
using System;

namespace MELVATIA.SIAP.Entidades
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
    [KnownType(typeof(SIAFormatos))]
    public class SIADocumentoDenuncia : MELVATIA.Seguridad.Entidades.MelvatiaEntidad, IDocumentoDenuncia
    {

        /// <summary>
        /// Only Formato is created here; Usuario starts null, and so does Formato after
        /// deserialization when the data lacks it.
        /// </summary>
        public SIADocumentoDenuncia() {
            Formato = ContenedorTipos.ObtenerInstancia<IFormatos>();
        }
        [DataMember]
        public IUsuario Usuario { get; set; }

        [DataMember]
        public int? CodigoDocumentoDenuncia { get; set; }

        [DataMember]
        public string RegistradoPor { get; set; }

        [DataMember]
        public string DescripcionArchivo { get; set; }

        [DataMember]
        public string NombreArchivo { get; set; }

        [DataMember]
        public string UbicacionArchivo { get; set; }

        [DataMember]
        public IFormatos Formato { get; set; }

        /// <summary>
        /// Nothing stores CodigoFormato on its own; it is read from the Formato object, and it is
        /// null when Formato is null.
        /// </summary>
        public int? CodigoFormato
        {
            get
            {
                if (Formato != null)
                {
                    return Formato.CodigoFormato;
                }
                else
                {
                    return null;
                }
            }
        }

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
        public bool? IndicadorActivo { get; set; }

        [DataMember]
        public int? UsuarioAdicion { get; set; }

        [DataMember]
        public DateTime? FechaAdicion { get; set; }

        [DataMember]
        public int? UsuarioModificacion { get; set; }

        [DataMember]
        public DateTime? FechaModificacion { get; set; }

        /// <summary>
        /// Drops the time of day, as in SIADenuncia: a value at 14:30 becomes midnight of that day
        /// with DateTimeKind.Unspecified.
        /// </summary>
        public DateTime? FechaAdicionPresentacion
        {
            get
            {
                if (FechaAdicion.HasValue)
                {
                    return new DateTime(FechaAdicion.Value.Year, FechaAdicion.Value.Month, FechaAdicion.Value.Day);
                }
                else
                {
                    return null;
                }
            }
        }

        [DataMember]
        public int? CodigoDenuncia { get; set; }
       
        [DataMember]
        public int? NumeroDocumento { get; set; }

        [DataMember]
        public byte[] Archivo { get; set; }

        /// <summary>
        /// A serialized string kept apart from Archivo; no code in this class fills it from
        /// Archivo, unlike ArchivoBase64.
        /// </summary>
        [DataMember]
        public string ArchivoBase64Descarga { get; set; }

        /// <summary>
        /// Encodes Archivo again on every read. Bytes {1, 2, 3} give "AQID", an empty array gives
        /// an empty string, and a null Archivo gives string.Empty.
        /// </summary>
        public string ArchivoBase64
        {
            get
            {
                if (Archivo != null)
                {
                    return Convert.ToBase64String(Archivo);
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        [DataMember]
        public int? CodigoDocumentoRecepcion { get; set; }

        [DataMember]
        public string FirmantesXML { get; set; }

        [DataMember]
        public bool? IndicadorFinalizado { get; set; }

        /// <summary>
        /// These two codes have no DataMember, so DataContractSerializer does not carry them; they
        /// hold values only in the local object.
        /// </summary>
        public int? CodigoDocumentoResolucionDenunciante { get; set; }

        public int? CodigoDocumentoResolucionFuncionarios { get; set; }

    }
}
