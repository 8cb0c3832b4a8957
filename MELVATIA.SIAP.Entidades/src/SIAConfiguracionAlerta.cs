using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades;
using System;
using System.Runtime.Serialization;

namespace MELVATIA.SIAP.Entidades
{
    /// <summary>
    /// Entidad que representa la configuración del Sistema de Alerta
    /// </summary>
    [Serializable, DataContract]
    [KnownType(typeof(MelvatiaEntidad))]
    [KnownType(typeof(SIACampoCodificado))]
    public class SIAConfiguracionAlerta : MelvatiaEntidad, IConfiguracionAlerta
    {
        /// <summary>
        /// Código de la configuración de alerta
        /// </summary>
        [DataMember]
        public Nullable<int> CodigoAlerta { get; set; }

        /// <summary>
        /// Asunto de la configuración de Alerta
        /// </summary>
        [DataMember]
        public string Asunto { get; set; }

        /// <summary>
        /// Mensaje de la alerta que se le enviará al usuario
        /// </summary>        
        [DataMember]
        public string MensajeAlerta { get; set; }

        /// <summary>
        /// Detalle que se le enviará al usuario.
        /// </summary>
        [DataMember]
        public string DetalleAlerta { get; set; }

        /// <summary>
        /// Cantidad de días en los que se debe activar la alerta
        /// </summary>
        [DataMember]
        public Nullable<int> CantidadDias { get; set; }

        /// <summary>
        /// Indicador de si se debe realizar o no la activación de la alerta según los días
        /// </summary>
        [DataMember]
        public ICampoCodificado IndicadorEmision { get; set; }

        /// <summary>
        /// Descripción de la alerta en cuanto a la activación de la alerta según los días
        /// </summary>
        [DataMember]
        public string DecripcionIndicadorEmision
        {
            get
            {
                // Returns an empty string rather than null when there is no emission indicator, so
                // readers and the serialized payload never get null for this field.
                return IndicadorEmision != null ? IndicadorEmision.Descripcion : string.Empty;
            }
            set
            {
                // The description is written into the referenced ICampoCodificado itself, so any
                // other holder of that same object sees the new text.
                if (IndicadorEmision != null)
                {
                    IndicadorEmision.Descripcion = value;
                }
                else
                {
                    // Setting the description with no IndicadorEmision yet creates one from the
                    // dependency container, so a description alone yields a coded field whose code
                    // stays null. Passing null here still creates that instance. The contract also
                    // serializes this member, and the DataContractSerializer orders members
                    // alphabetically by default, so DecripcionIndicadorEmision is read before
                    // IndicadorEmision. The IndicadorEmision read afterwards replaces the instance
                    // made here, even when its incoming value is null.
                    IndicadorEmision = MELVATIA.Seguridad.ManejadorDependencias.ContenedorTipos.ObtenerInstancia<ICampoCodificado>();
                    IndicadorEmision.Descripcion = value;
                }
            }
        }

        /// <summary>
        /// Proceso que activará la alerta
        /// </summary>
        [DataMember]
        public string Proceso { get; set; }

        /// <summary>
        /// Acción que realizará en el sistema el proceso que activó la alerta
        /// </summary>
        [DataMember]
        public string Accion { get; set; }        

        /// <summary>
        /// Indicador de si la alerta debe ser activada o no
        /// </summary>
        [DataMember]
        public Nullable<bool> IndicadorActivo { get; set; }

        /// <summary>
        /// Indicador de si el mensaje se le debe enviar al encargado
        /// </summary>
        [DataMember]
        public Nullable<bool> EnviarEncargado { get; set; }

        /// <summary>
        /// Indicador de si el mensaje se debe enviar por mensaje de texto
        /// </summary>
        [DataMember]
        public Nullable<bool> IndicadorSMS { get; set; }

        /// <summary>
        /// Mensaje de alerta para mensaje de texto
        /// </summary>
        [DataMember]
        public string MensajeSMS { get; set; }

        /// <summary>
        /// Usuario que agrega la alerta
        /// </summary>
        [DataMember]
        public Nullable<int> UsuarioAdicion { get; set; }

        /// <summary>
        /// Fecha de adición de la alerta
        /// </summary>
        [DataMember]
        public Nullable<DateTime> FechaAdicion { get; set; }

        /// <summary>
        /// Usuario que realiza la modificación de la alerta en el sistema
        /// </summary>
        [DataMember]
        public Nullable<int> UsuarioModificacion { get; set; }

        /// <summary>
        /// Fecha de modificación de la alerta
        /// </summary>
        [DataMember]
        public Nullable<DateTime> FechaModificacion { get; set; }

        /// <summary>
        /// Indicador que permite determinar si la configuración debe ser comunicada a los funcionarios.
        /// </summary>
        [DataMember]
        public bool ComunicarConfiguracion { get; set; }
    }
}
