/*
 * Contract for a registered system: its code, name, state and address, the people in charge, the
 * SMTP host, port, SSL flag and account used for its mail, a catalog value for its type and the
 * owning entity. IndicadorSSL is the one plain bool, so it has no unset state.
 */
using System;

namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface ISistema : IEntidad
    {
        int? CodigoSistema { get; set; }
        string ConsecutivoSistema { get; set; }
        string NombreSistema { get; set; }
        string Descripcion { get; set; }
        DateTime? FechaImplementacion { get; set; }
        bool? IndicadorActivo { get; set; }
        string UrlSistema { get; set; }
        string Encargado { get; set; }
        string Telefono_Encargado { get; set; }
        string Correo_Encargado { get; set; }
        string Correo_Sistema { get; set; }
        string Ip_Smtp { get; set; }
        int? PuertoSmtp { get; set; }
        bool IndicadorSSL { get; set; }
        string Usuario_Servidor { get; set; }
        string Pass_Servidor { get; set; }
        IValorCatalogo TipoSistema { get; set; }
        IEntidades Entidad { get; set; }
        string NombreEntidad { get; set; }
    }
}
