/*
 * Notification contract extending IEntidad with system, user, type catalog value, subject and
 * message texts for email and mobile, recipients, send flags and attachments.
 */
using System.Collections.Generic;

namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface INotificacion : IEntidad
    {
        int? CodigoNotificacion { get; set; }
        ISistema Sistema { get; set; }
        IUsuario Usuario { get; set; }
        IValorCatalogo TipoNotificacion { get; set; }
        string Asunto { get; set; }
        string Mensaje { get; set; }
        string MensajeError { get; set; }
        string MensajeMovil { get; set; }
        string Destinatario { get; set; }
        string DestinatarioCC { get; set; }
        bool? IndicadorEnvio { get; set; }
        bool? IndicadorMovil { get; set; }
        /// <summary>
        /// A single attachment held alongside the Adjuntos list.
        /// </summary>
        byte[] ImagenAdjunto { get; set; }
        string NombreAdjunto { get; set; }
        List<IAdjunto> Adjuntos { get; set; }
    }
}
