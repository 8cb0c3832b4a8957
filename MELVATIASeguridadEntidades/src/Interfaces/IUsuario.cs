/*
 * Contract for a user account: identity and contact data, state flags, a current and a new
 * password with a flag each for whether it is encoded, dates of registration, password change,
 * lock and last login, catalog values for user and identification type, the authentication group
 * with its password policy, and the systems the user belongs to. The login name and the
 * identification are kept in separate fields.
 */
using System;
using System.Collections.Generic;

namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IUsuario : IEntidad
    {
        int? CodigoUsuario { get; set; }
        string ConsecutivoUsuario { get; set; }
        string Identificacion { get; set; }
        string IdentificacionUsuario { get; set; }
        string NombreUsuario { get; set; }
        string ApellidosUsuario { get; set; }
        string NombreCompletoUsuario { get; set; }
        string FechaNacimiento { get; set; }
        string CorreoUsuario { get; set; }
        string CorreoExternoUsuario { get; set; }
        string TelefonoUsuario { get; set; }
        string CodigoSistema { get; set; }
        string ListaRoles { get; set; }
        int? EntidadUsuario { get; set; }
        bool? IndicadorActivo { get; set; }
        bool? IndBloqueado { get; set; }
        bool? IndEnLinea { get; set; }
        bool? IndClaveBloqueada { get; set; }
        bool? IndClaveCodificada { get; set; }
        bool? IndClaveActualCodificada { get; set; }
        string Clave { get; set; }
        string ClaveActual { get; set; }
        /// <summary>
        /// A plain int, unlike the nullable limit in IParametrosAutenticacion, so an unset value
        /// reads as 0.
        /// </summary>
        int NumMaximoClavesEnHistorico { get; set; }
        DateTime? FechaRegistro { get; set; }
        DateTime? FechaCambioClave { get; set; }
        DateTime? FecUltimoBloqueo { get; set; }
        DateTime? FechaUltimoInicioSesion { get; set; }
        IValorCatalogo TipoUsuario { get; set; }
        IValorCatalogo TipoIdentificacion { get; set; }
        string NombreTipoIdentificacion { get; set; }
        IGrupoAutenticacion GrupoAutenticacion { get; set; }
        IParametrosAutenticacion ParametrosSeguridad { get; set; }
        List<MelvatiaSistema> Sistemas { get; set; }
        void UsuarioUserName(string nombreUsuario);
    }
}
