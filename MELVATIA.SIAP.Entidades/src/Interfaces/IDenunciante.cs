using System;

namespace MELVATIA.SIAP.Entidades.Interfaces
{
    /// <summary>
    /// Tipo de entidad de la denuncia.
    /// </summary>
    public interface IDenunciante : MELVATIA.Seguridad.Entidades.Interfaces.IEntidad
    {
        /// <summary>
        /// C鏚igo del denunciante.
        /// </summary>
        int? CodigoDenunciante { get; set; }

        /// <summary>
        /// C鏚igo de la denuncia asociada.
        /// </summary>
        int? CodigoDenuncia { get; set; }

        /// <summary>
        /// Tipo de identificaci髇.
        /// </summary>
        IDetalleCampoCodificado TipoIdentificacion { get; set; }

        /// <summary>
        /// C鏚igo del tipo de identificaci髇.
        /// </summary>
        int? CodigoTipoIdentificacion { get; }

        /// <summary>
        /// Descripci鏮 del tipo de identificaci髇.
        /// </summary>
        string DescripcionTipoIdentificacion { get; }

        /// <summary>
        /// Identificaci髇.
        /// </summary>
        string Identificacion { get; set; }

        /// <summary>
        /// Nombre.
        /// </summary>
        string Nombre { get; set; }

        /// <summary>
        /// Apellidos.
        /// </summary>
        string Apellidos { get; set; }

        /// <summary>
        /// Direcci髇.
        /// </summary>
        string Direccion { get; set; }

        /// <summary>
        /// Correo.
        /// </summary>
        string Correo { get; set; }

        /// <summary>
        /// Tel閒ono.
        /// </summary>
        string Telefono { get; set; }

        /// <summary>
        /// Usuario de adici髇.
        /// </summary>
        int? UsuarioAdicion { get; set; }

        /// <summary>
        /// Fecha de adici髇.
        /// </summary>
        DateTime? FechaAdicion { get; set; }

        /// <summary>
        /// Usuario de modificaci髇.
        /// </summary>
        int? UsuarioModificacion { get; set; }

        /// <summary>
        /// Fecha de modificaci髇.
        /// </summary>
        DateTime? FechaModificacion { get; set; }
    }
}
