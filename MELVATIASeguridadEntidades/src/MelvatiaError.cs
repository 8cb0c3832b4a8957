/*
 * Error report: the exception data in Error, the system, entity, optional user, class and method
 * where it occurred, and a TiposMensaje code for its kind.
 */
using System;
using System.Runtime.Serialization;
using MELVATIA.Seguridad.Entidades.Interfaces;

namespace MELVATIA.Seguridad.Entidades
{
    [Serializable]
    [DataContract]
    public class MelvatiaError : MelvatiaEntidad, IError
    {
        [DataMember]
        public MelvatiaErrorEnvio Error { get; set; }

        [DataMember]
        public string Sistema { get; set; }

        [DataMember]
        public int Entidad { get; set; }

        [DataMember]
        public int? Usuario { get; set; }

        [DataMember]
        public string NombreClase { get; set; }

        [DataMember]
        public string NombreMetodo { get; set; }

        [DataMember]
        public TiposMensaje TipoError { get; set; }
    }
}
