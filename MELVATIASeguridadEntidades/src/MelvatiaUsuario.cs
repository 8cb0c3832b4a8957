/*
 * A user account as a data contract: identity and contact fields, state flags, current and new
 * password, key dates, catalog types, the authentication group and password policy, and the
 * systems the user belongs to. The constructor gives each new user an empty authentication group,
 * and UsuarioUserName writes the login name into IdentificacionUsuario.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using MELVATIA.Seguridad.Entidades.Interfaces;

namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
    /// The two authentication classes are listed because GrupoAutenticacion and ParametrosSeguridad
    /// are typed by interface; Sistemas needs no entry since it is already a list of
    /// MelvatiaSistema.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(MelvatiaValorCatalogo))]
    [KnownType(typeof(MelvatiaGrupoAutenticacion))]
    [KnownType(typeof(MelvatiaParametrosAutenticacion))]
    public class MelvatiaUsuario : MelvatiaEntidad, IUsuario
    {
        /// <summary>
        /// El grupo de autenticacion nunca empieza nulo: los proveedores fijan su codigo directamente.
        /// </summary>
        public MelvatiaUsuario()
        {
            // The data contract serializer does not run this constructor when reading XML, so a
            // received user has a group only if the XML carries one.
            GrupoAutenticacion = new MelvatiaGrupoAutenticacion();
        }

        [DataMember]
        public int? CodigoUsuario { get; set; }

        [DataMember]
        public string ConsecutivoUsuario { get; set; }

        [DataMember]
        public string Identificacion { get; set; }

        [DataMember]
        public string IdentificacionUsuario { get; set; }

        [DataMember]
        public string NombreUsuario { get; set; }

        [DataMember]
        public string ApellidosUsuario { get; set; }

        [DataMember]
        public string NombreCompletoUsuario { get; set; }

        [DataMember]
        public string FechaNacimiento { get; set; }

        [DataMember]
        public string CorreoUsuario { get; set; }

        [DataMember]
        public string CorreoExternoUsuario { get; set; }

        [DataMember]
        public string TelefonoUsuario { get; set; }

        /// <summary>
        /// A string here, while MelvatiaSistema and MelvatiaRecurso hold CodigoSistema as int?;
        /// moving a code between them needs a conversion.
        /// </summary>
        [DataMember]
        public string CodigoSistema { get; set; }

        [DataMember]
        public string ListaRoles { get; set; }

        [DataMember]
        public int? EntidadUsuario { get; set; }

        [DataMember]
        public bool? IndicadorActivo { get; set; }

        [DataMember]
        public bool? IndBloqueado { get; set; }

        [DataMember]
        public bool? IndEnLinea { get; set; }

        [DataMember]
        public bool? IndClaveBloqueada { get; set; }

        [DataMember]
        public bool? IndClaveCodificada { get; set; }

        [DataMember]
        public bool? IndClaveActualCodificada { get; set; }

        [DataMember]
        public string Clave { get; set; }

        [DataMember]
        public string ClaveActual { get; set; }

        /// <summary>
        /// A plain int, so it is 0 when unset, unlike the nullable limit in ParametrosSeguridad.
        /// </summary>
        [DataMember]
        public int NumMaximoClavesEnHistorico { get; set; }

        [DataMember]
        public DateTime? FechaRegistro { get; set; }

        [DataMember]
        public DateTime? FechaCambioClave { get; set; }

        [DataMember]
        public DateTime? FecUltimoBloqueo { get; set; }

        [DataMember]
        public DateTime? FechaUltimoInicioSesion { get; set; }

        [DataMember]
        public IValorCatalogo TipoUsuario { get; set; }

        [DataMember]
        public IValorCatalogo TipoIdentificacion { get; set; }

        [DataMember]
        public string NombreTipoIdentificacion { get; set; }

        [DataMember]
        public IGrupoAutenticacion GrupoAutenticacion { get; set; }

        [DataMember]
        public IParametrosAutenticacion ParametrosSeguridad { get; set; }

        [DataMember]
        public List<MelvatiaSistema> Sistemas { get; set; }

        /// <summary>
        /// El nombre de inicio de sesion es la identificacion del usuario.
        /// </summary>
        public void UsuarioUserName(string nombreUsuario)
        {
            // Identificacion is a separate field and is left unchanged.
            IdentificacionUsuario = nombreUsuario;
        }
    }
}
