/*
 * The audit data held in MelvatiaEntidad's Bitacora property, which names this class as a known
 * type: application, entity, machine, module and an optional user.
 */
using System;
using System.Runtime.Serialization;
using MELVATIA.Seguridad.Entidades.Interfaces;

namespace MELVATIA.Seguridad.Entidades
{
    [Serializable]
    [DataContract]
    public class MelvatiaBitacora : IBitacora
    {
        [DataMember]
        public string Aplicacion { get; set; }

        [DataMember]
        public int Entidad { get; set; }

        [DataMember]
        public string Maquina { get; set; }

        [DataMember]
        public int? Usuario { get; set; }

        [DataMember]
        public string Modulo { get; set; }
    }
}
