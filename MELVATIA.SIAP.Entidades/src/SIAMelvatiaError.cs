/*
 * Bundles an error report: a MelvatiaErrorEnvio payload, the system name, an entity number,
 * optional resource and user ids, class and method names, and a TiposMensaje kind. Entidad is a
 * non-nullable int and stays 0 when unset.
 */
using MELVATIA.SIAP.Entidades.Interfaces;
using System.Runtime.Serialization;
using MELVATIA.Seguridad.Entidades;

namespace MELVATIA.SIAP.Entidades
{
    public class SIAMelvatiaError:MelvatiaEntidad,IMelvatiaError
    {
        [DataMember]
        public MelvatiaErrorEnvio Error { get; set; }

        [DataMember]
        public string Sistema { get; set; }

        [DataMember]
        public int Entidad { get; set; }

        [DataMember]
        public int? Recurso { get; set; }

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
