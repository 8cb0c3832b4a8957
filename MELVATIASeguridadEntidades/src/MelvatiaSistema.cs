/*
 * A registered system with its identity, people in charge, SMTP settings for its mail, type from a
 * catalog and owning entity; NombreEntidad is derived from that entity rather than stored.
 */
using System;
using System.Runtime.Serialization;
using MELVATIA.Seguridad.Entidades.Interfaces;

namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
    /// Known types let TipoSistema and Entidad, declared by interface, carry MelvatiaValorCatalogo
    /// and MelvatiaEntidades.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(MelvatiaValorCatalogo))]
    [KnownType(typeof(MelvatiaEntidades))]
    public class MelvatiaSistema : MelvatiaEntidad, ISistema
    {
        [DataMember]
        public int? CodigoSistema { get; set; }

        [DataMember]
        public string ConsecutivoSistema { get; set; }

        [DataMember]
        public string NombreSistema { get; set; }

        [DataMember]
        public string Descripcion { get; set; }

        [DataMember]
        public DateTime? FechaImplementacion { get; set; }

        [DataMember]
        public bool? IndicadorActivo { get; set; }

        [DataMember]
        public string UrlSistema { get; set; }

        [DataMember]
        public string Encargado { get; set; }

        [DataMember]
        public string Telefono_Encargado { get; set; }

        [DataMember]
        public string Correo_Encargado { get; set; }

        [DataMember]
        public string Correo_Sistema { get; set; }

        [DataMember]
        public string Ip_Smtp { get; set; }

        [DataMember]
        public int? PuertoSmtp { get; set; }

        /// <summary>
        /// Non-nullable, so it reads false until set, and an element missing from received XML also
        /// leaves it false.
        /// </summary>
        [DataMember]
        public bool IndicadorSSL { get; set; }

        [DataMember]
        public string Usuario_Servidor { get; set; }

        [DataMember]
        public string Pass_Servidor { get; set; }

        [DataMember]
        public IValorCatalogo TipoSistema { get; set; }

        [DataMember]
        public IEntidades Entidad { get; set; }

        /// <summary>
        /// The getter reads Entidad.Nombre, giving null when Entidad is null, and the setter
        /// discards its value; a NombreEntidad received in XML is ignored and the name follows
        /// Entidad.
        /// </summary>
        [DataMember]
        public string NombreEntidad { get { return Entidad?.Nombre; } set { } }
    }
}
