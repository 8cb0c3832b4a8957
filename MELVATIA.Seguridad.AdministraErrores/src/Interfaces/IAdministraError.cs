using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades;

namespace MELVATIA.Seguridad.AdministraErrores.Interfaces
{
    /// <summary>
    /// Error administration contract. Both members take the same context, and one returns a message
    /// while the other returns nothing.
    /// </summary>
    interface IAdministraError
    {
        /// <summary>
        /// Unlike MelvatiaAdministradorErrores, the user is a string here, and an IP and an int
        /// error type are added.
        /// </summary>
        IMensaje Administrar(MelvatiaErrorEnvio melvatiaError, string melvatiaSistema, int melvatiaEntidad, int melvatiaRecurso,
            string melvatiaUsuario, string melvatiaIp, string melvatiaNombreClase, string melvatiaNombreMetodo, int melvatiaTipoError);
         void AdministrarSinRetorno(MelvatiaErrorEnvio melvatiaError, string melvatiaSistema, int melvatiaEntidad, int melvatiaRecurso,
            string melvatiaUsuario, string melvatiaIp, string melvatiaNombreClase, string melvatiaNombreMetodo, int melvatiaTipoError);
    }
}
