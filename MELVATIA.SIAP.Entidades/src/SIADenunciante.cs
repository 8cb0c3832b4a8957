/*
 * Represents the person behind a denuncia: identification, name, address and contact fields, audit
 * fields, and CodigoDenuncia linking to the denuncia. The identification type is a nested
 * IDetalleCampoCodificado, and two read-only properties expose its code and description.
 * SIADenuncia reads those two properties through its Denunciante member.
 */
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.SIAP.Entidades.Interfaces;
using System;
using System.Runtime.Serialization;

namespace MELVATIA.SIAP.Entidades
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
    [KnownType(typeof(SIADetalleCampoCodificado))]
    public class SIADenunciante : MELVATIA.Seguridad.Entidades.MelvatiaEntidad, IDenunciante
    {
        /// <summary>
        /// Fills TipoIdentificacion from ContenedorTipos so a new object can be populated directly.
        /// Deserialization skips constructors, so the getters below still guard against null.
        /// </summary>
        public SIADenunciante() {
            TipoIdentificacion = ContenedorTipos.ObtenerInstancia<IDetalleCampoCodificado>();
        }
        [DataMember]
        public int? CodigoDenunciante { get; set; }

        [DataMember]
        public int? CodigoDenuncia { get; set; }

        [DataMember]
        public IDetalleCampoCodificado TipoIdentificacion { get; set; }

        /// <summary>
        /// Uses the detail's own Codigo, as SIADenuncia.EstadoDenunciaCodigo does.
        /// </summary>
        public int? CodigoTipoIdentificacion
        {
            get
            {
                if (TipoIdentificacion != null)
                {
                    return TipoIdentificacion.Codigo;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Reads DescripcionCampoCodificado, not Descripcion, and returns string.Empty instead of
        /// null when no type is set. SIADenuncia.DenuncianteDescripcionTipoIdentificacion passes
        /// this value on.
        /// </summary>
        public string DescripcionTipoIdentificacion
        {
            get
            {
                if (TipoIdentificacion != null)
                {
                    return TipoIdentificacion.DescripcionCampoCodificado;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        [DataMember]
        public string Identificacion { get; set; }

        [DataMember]
        public string Nombre { get; set; }

        [DataMember]
        public string Apellidos { get; set; }

        [DataMember]
        public string Direccion { get; set; }

        [DataMember]
        public string Correo { get; set; }

        [DataMember]
        public string Telefono { get; set; }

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
