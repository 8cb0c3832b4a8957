using System;

namespace MELVATIA.SIAP.Entidades.Interfaces
{
    /// <summary>
    /// Entidad Configuraci髇 de las alertas del sistema SIAP
    /// </summary>
    public interface IConfiguracionAlerta : MELVATIA.Seguridad.Entidades.Interfaces.IEntidad
    {
        /// <summary>
        /// C鏚igo de la alerta
        /// </summary>
        int? CodigoAlerta { get; set; }

        /// <summary>
        /// Asusnto de la alerta
        /// </summary>
        string Asunto { get; set; }
        /// <summary>
        /// Mensaje enviado en la alerta
        /// </summary>
        string MensajeAlerta { get; set; }

        /// <summary>
        /// Detalle del HTML usado para el envio de correo
        /// </summary>
        string DetalleAlerta { get; set; }


        /// <summary>
        /// Contiene la cantidad de Dias
        /// </summary>
        int? CantidadDias { get; set; }


        /// <summary>
        /// Contiene el indicador de Emision 
        /// </summary>
        ICampoCodificado IndicadorEmision { get; set; }

        /// <summary>
        /// Descripici髇 del Indicador de Emsi髇.
        /// </summary>
        string DecripcionIndicadorEmision { get; set; }

        /// <summary>
        /// Nombre del proceso para cuando se usa la opci髇 de agregar alerta.
        /// </summary>
        string Proceso { get; set; }

        /// <summary>
        /// Nombre de la acci髇 para cuando se usa la opci髇 de agregar alerta.
        /// </summary>
        string Accion { get; set; }

        /// <summary>
        /// Indicador de si la alerta esta activa.
        /// </summary>
        bool? IndicadorActivo { get; set; }

        /// <summary>
        /// Indicador de si el mensaje se envia al encargado del trabajo o al flujo 
        /// </summary>
        bool? EnviarEncargado { get; set; }

        /// <summary>
        /// Indicador de si se envia mensaje de texto SMS
        /// </summary>
        bool? IndicadorSMS { get; set; }

        /// <summary>
        /// Mensaje a enviar por SMS
        /// </summary>
        string MensajeSMS { get; set; }

        /// <summary>
        /// C鏚igo del usuario que ingresa la configuraci髇 de la alerta.
        /// </summary>
        int? UsuarioAdicion { get; set; }

        /// <summary>
        /// Fecha de adici髇.
        /// </summary>
        DateTime? FechaAdicion { get; set; }

        /// <summary>
        /// C鏚igo del usuario que realiza la modificaci髇.
        /// </summary>
        int? UsuarioModificacion { get; set; }

        /// <summary>
        /// Fecha de modificaci髇.
        /// </summary>
        DateTime? FechaModificacion { get; set; }

        /// <summary>
        /// Indicador de comunicar la configuraci髇 a todos los dem醩 servicios.
        /// </summary>
        bool ComunicarConfiguracion { get; set; }
    }
}
