/*
 * A notification from a system to a user: subject, body, a mobile text, recipients and copy, flags
 * for whether it was sent and whether it goes to mobile, the error text of a failed send, and
 * attachments as one inline file or as a list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using MELVATIA.Seguridad.Entidades.Interfaces;

namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
    /// The known types let the serializer carry the concrete classes behind the interface-typed
    /// Sistema, Usuario, TipoNotificacion and Adjuntos; another implementation of those interfaces
    /// would fail to serialize.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(MelvatiaSistema))]
    [KnownType(typeof(MelvatiaUsuario))]
    [KnownType(typeof(MelvatiaValorCatalogo))]
    [KnownType(typeof(MelvatiaAdjunto))]
    public class MelvatiaNotificacion : MelvatiaEntidad, INotificacion
    {
        [DataMember]
        public int? CodigoNotificacion { get; set; }

        [DataMember]
        public ISistema Sistema { get; set; }

        [DataMember]
        public IUsuario Usuario { get; set; }

        [DataMember]
        public IValorCatalogo TipoNotificacion { get; set; }

        [DataMember]
        public string Asunto { get; set; }

        [DataMember]
        public string Mensaje { get; set; }

        [DataMember]
        public string MensajeError { get; set; }

        [DataMember]
        public string MensajeMovil { get; set; }

        [DataMember]
        public string Destinatario { get; set; }

        [DataMember]
        public string DestinatarioCC { get; set; }

        [DataMember]
        public bool? IndicadorEnvio { get; set; }

        [DataMember]
        public bool? IndicadorMovil { get; set; }

        [DataMember]
        public byte[] ImagenAdjunto { get; set; }

        [DataMember]
        public string NombreAdjunto { get; set; }

        [DataMember]
        public List<IAdjunto> Adjuntos { get; set; }
    }
}
