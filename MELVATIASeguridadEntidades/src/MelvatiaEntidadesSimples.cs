/*
 * Small data contract classes built on MelvatiaEntidad, each inheriting Bitacora, Recurso and the
 * XML helpers: an entity with code and name, a password policy, an authentication group, a file
 * attachment, and five classes that add no members. Richer classes such as MelvatiaUsuario and
 * MelvatiaSistema hold them through interface-typed properties and name them as known types so the
 * serializer can carry them.
 */
using System;
using System.Runtime.Serialization;
using MELVATIA.Seguridad.Entidades.Interfaces;

namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
    /// MelvatiaSistema reads Nombre from this class to fill its NombreEntidad.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MelvatiaEntidades : MelvatiaEntidad, IEntidades
    {
        [DataMember]
        public int? CodigoEntidad { get; set; }

        [DataMember]
        public string Nombre { get; set; }
    }

    /// <summary>
    /// Every limit is nullable, so a rule that is not set stays null instead of turning into 0 or
    /// false.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MelvatiaParametrosAutenticacion : MelvatiaEntidad, IParametrosAutenticacion
    {
        [DataMember]
        public int? NumLongitudMinimaClave { get; set; }

        [DataMember]
        public int? NumLongitudMaximaClave { get; set; }

        [DataMember]
        public int? NumMaximoClavesEnHistorico { get; set; }

        [DataMember]
        public bool? IndPermitirVocalesEnClave { get; set; }

        [DataMember]
        public bool? IndPermitirNumerosEnClave { get; set; }
    }

    /// <summary>
    /// MelvatiaUsuario creates one of these in its constructor.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MelvatiaGrupoAutenticacion : MelvatiaEntidad, IGrupoAutenticacion
    {
        [DataMember]
        public int? CodGrupoAutenticacion { get; set; }

        [DataMember]
        public int? CodTipoAutenticacion { get; set; }
    }

    [Serializable]
    [DataContract]
    public class MelvatiaAdjunto : MelvatiaEntidad, IAdjunto
    {
        [DataMember]
        public byte[] ImagenAdjunto { get; set; }

        [DataMember]
        public string NombreAdjunto { get; set; }
    }

    // Clases que solo viajan como tipos conocidos de los servicios.
    [Serializable]
    [DataContract]
    public class MelvatiaMensajePendienteEnviar : MelvatiaEntidad, IMensajePendienteEnviar { }

    /// <summary>
    /// Like MelvatiaMensajePendienteEnviar, these hold only the inherited Bitacora and Recurso.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MelvatiaPerfil : MelvatiaEntidad, IPerfil { }

    [Serializable]
    [DataContract]
    public class MelvatiaRecursoPerfil : MelvatiaEntidad, IRecursoPerfil { }

    [Serializable]
    [DataContract]
    public class MelvatiaRol : MelvatiaEntidad, IRol { }

    [Serializable]
    [DataContract]
    public class MelvatiaServicioMensajeria : MelvatiaEntidad, IServicioMensajeria { }
}
